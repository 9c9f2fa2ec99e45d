namespace TostOtomatv1
{
    partial class frmSettings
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
            this.btnServingUnits = new System.Windows.Forms.Button();
            this.btnKasetDolum = new System.Windows.Forms.Button();
            this.btnServiceUnits = new System.Windows.Forms.Button();
            this.btnNayaxTest = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnServingUnits
            // 
            this.btnServingUnits.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnServingUnits.Location = new System.Drawing.Point(20, 20);
            this.btnServingUnits.Name = "btnServingUnits";
            this.btnServingUnits.Size = new System.Drawing.Size(300, 64);
            this.btnServingUnits.TabIndex = 0;
            this.btnServingUnits.Text = "Servis Birimleri";
            this.btnServingUnits.UseVisualStyleBackColor = true;
            this.btnServingUnits.Click += new System.EventHandler(this.btnServingUnits_Click);
            // 
            // btnKasetDolum
            // 
            this.btnKasetDolum.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnKasetDolum.Location = new System.Drawing.Point(20, 100);
            this.btnKasetDolum.Name = "btnKasetDolum";
            this.btnKasetDolum.Size = new System.Drawing.Size(300, 64);
            this.btnKasetDolum.TabIndex = 1;
            this.btnKasetDolum.Text = "Kaset Dolum";
            this.btnKasetDolum.UseVisualStyleBackColor = true;
            this.btnKasetDolum.Click += new System.EventHandler(this.btnKasetDolum_Click);
            // 
            // btnServiceUnits
            // 
            this.btnServiceUnits.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnServiceUnits.Location = new System.Drawing.Point(20, 180);
            this.btnServiceUnits.Name = "btnServiceUnits";
            this.btnServiceUnits.Size = new System.Drawing.Size(300, 64);
            this.btnServiceUnits.TabIndex = 2;
            this.btnServiceUnits.Text = "Birimleri İzle";
            this.btnServiceUnits.UseVisualStyleBackColor = true;
            this.btnServiceUnits.Click += new System.EventHandler(this.btnServiceUnits_Click);
            // 
            // btnNayaxTest
            // 
            this.btnNayaxTest.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnNayaxTest.Location = new System.Drawing.Point(20, 260);
            this.btnNayaxTest.Name = "btnNayaxTest";
            this.btnNayaxTest.Size = new System.Drawing.Size(300, 64);
            this.btnNayaxTest.TabIndex = 3;
            this.btnNayaxTest.Text = "Kart Okuyucu Testi";
            this.btnNayaxTest.UseVisualStyleBackColor = true;
            this.btnNayaxTest.Click += new System.EventHandler(this.btnNayaxTest_Click);
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnClose.Location = new System.Drawing.Point(20, 340);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(300, 64);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "Kapat";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(340, 420);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnNayaxTest);
            this.Controls.Add(this.btnServiceUnits);
            this.Controls.Add(this.btnKasetDolum);
            this.Controls.Add(this.btnServingUnits);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSettings";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ayarlar";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnServingUnits;
        private System.Windows.Forms.Button btnKasetDolum;
        private System.Windows.Forms.Button btnServiceUnits;
        private System.Windows.Forms.Button btnNayaxTest;
        private System.Windows.Forms.Button btnClose;
    }
}
