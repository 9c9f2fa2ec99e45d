namespace TostOtomatv1
{
    partial class frmTeslimat
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblBaslik = new System.Windows.Forms.Label();
            this.pnlUrunler = new System.Windows.Forms.FlowLayoutPanel();
            this.btnTamam = new System.Windows.Forms.Button();
            this.tmrKapat = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lblBaslik
            // 
            this.lblBaslik.BackColor = System.Drawing.Color.Transparent;
            this.lblBaslik.Font = new System.Drawing.Font("Arial Black", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblBaslik.Location = new System.Drawing.Point(100, 30);
            this.lblBaslik.Name = "lblBaslik";
            this.lblBaslik.Size = new System.Drawing.Size(1080, 60);
            this.lblBaslik.TabIndex = 0;
            this.lblBaslik.Text = "SİPARİŞİNİZ HAZIRLANIYOR";
            this.lblBaslik.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlUrunler
            // 
            this.pnlUrunler.AutoScroll = true;
            this.pnlUrunler.BackColor = System.Drawing.Color.Transparent;
            this.pnlUrunler.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.pnlUrunler.Location = new System.Drawing.Point(100, 110);
            this.pnlUrunler.Name = "pnlUrunler";
            this.pnlUrunler.Size = new System.Drawing.Size(1090, 540);
            this.pnlUrunler.TabIndex = 1;
            this.pnlUrunler.WrapContents = false;
            // 
            // btnTamam
            // 
            this.btnTamam.BackgroundImage = global::TostOtomatv1.Properties.Resources.rapor_tamam_buton;
            this.btnTamam.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnTamam.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnTamam.Location = new System.Drawing.Point(540, 670);
            this.btnTamam.Name = "btnTamam";
            this.btnTamam.Size = new System.Drawing.Size(200, 80);
            this.btnTamam.TabIndex = 2;
            this.btnTamam.Text = "TAMAM";
            this.btnTamam.UseVisualStyleBackColor = true;
            this.btnTamam.Visible = false;
            this.btnTamam.Click += new System.EventHandler(this.btnTamam_Click);
            // 
            // tmrKapat
            // 
            this.tmrKapat.Interval = 5000;
            this.tmrKapat.Tick += new System.EventHandler(this.tmrKapat_Tick);
            // 
            // frmTeslimat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::TostOtomatv1.Properties.Resources.teslimat_background;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1280, 800);
            this.Controls.Add(this.btnTamam);
            this.Controls.Add(this.pnlUrunler);
            this.Controls.Add(this.lblBaslik);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmTeslimat";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmTeslimat";
            this.Load += new System.EventHandler(this.frmTeslimat_Load);
            this.Shown += new System.EventHandler(this.frmTeslimat_Shown);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblBaslik;
        private System.Windows.Forms.FlowLayoutPanel pnlUrunler;
        private System.Windows.Forms.Button btnTamam;
        private System.Windows.Forms.Timer tmrKapat;
    }
}
