namespace TostOtomatv1.controls
{
    partial class pisirme_ctl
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pctUrun = new System.Windows.Forms.PictureBox();
            this.lblUrunAdi = new System.Windows.Forms.Label();
            this.pnlSecenekler = new System.Windows.Forms.FlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.pctUrun)).BeginInit();
            this.SuspendLayout();
            // 
            // pctUrun
            // 
            this.pctUrun.Dock = System.Windows.Forms.DockStyle.Left;
            this.pctUrun.Location = new System.Drawing.Point(0, 0);
            this.pctUrun.Name = "pctUrun";
            this.pctUrun.Size = new System.Drawing.Size(124, 124);
            this.pctUrun.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pctUrun.TabIndex = 0;
            this.pctUrun.TabStop = false;
            // 
            // lblUrunAdi
            // 
            this.lblUrunAdi.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblUrunAdi.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblUrunAdi.Location = new System.Drawing.Point(124, 0);
            this.lblUrunAdi.Name = "lblUrunAdi";
            this.lblUrunAdi.Size = new System.Drawing.Size(340, 124);
            this.lblUrunAdi.TabIndex = 1;
            this.lblUrunAdi.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlSecenekler
            // 
            this.pnlSecenekler.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSecenekler.Location = new System.Drawing.Point(464, 0);
            this.pnlSecenekler.Name = "pnlSecenekler";
            this.pnlSecenekler.Size = new System.Drawing.Size(603, 124);
            this.pnlSecenekler.TabIndex = 2;
            // 
            // pisirme_ctl
            // 
            this.Controls.Add(this.pnlSecenekler);
            this.Controls.Add(this.lblUrunAdi);
            this.Controls.Add(this.pctUrun);
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Name = "pisirme_ctl";
            this.Size = new System.Drawing.Size(1067, 124);
            ((System.ComponentModel.ISupportInitialize)(this.pctUrun)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox pctUrun;
        private System.Windows.Forms.Label lblUrunAdi;
        private System.Windows.Forms.FlowLayoutPanel pnlSecenekler;
    }
}
