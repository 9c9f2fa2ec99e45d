namespace TostOtomatv1.controls
{
    partial class ctlServiceUnit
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
            this.lblUnit = new System.Windows.Forms.Label();
            this.lblAdres = new System.Windows.Forms.Label();
            this.lblConnection = new System.Windows.Forms.Label();
            this.lblUst = new System.Windows.Forms.Label();
            this.lblAlt = new System.Windows.Forms.Label();
            this.lblDurum = new System.Windows.Forms.Label();
            this.lblKomut = new System.Windows.Forms.Label();
            this.lblKaset1 = new System.Windows.Forms.Label();
            this.lblKaset2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblUnit
            // 
            this.lblUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblUnit.Location = new System.Drawing.Point(3, 2);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(139, 20);
            this.lblUnit.TabIndex = 0;
            this.lblUnit.Text = "Unit";
            // 
            // lblAdres
            // 
            this.lblAdres.Location = new System.Drawing.Point(3, 22);
            this.lblAdres.Name = "lblAdres";
            this.lblAdres.Size = new System.Drawing.Size(139, 20);
            this.lblAdres.TabIndex = 1;
            this.lblAdres.Text = "Adres";
            // 
            // lblConnection
            // 
            this.lblConnection.Location = new System.Drawing.Point(3, 42);
            this.lblConnection.Name = "lblConnection";
            this.lblConnection.Size = new System.Drawing.Size(139, 20);
            this.lblConnection.TabIndex = 2;
            this.lblConnection.Text = "";
            // 
            // lblUst
            // 
            this.lblUst.Location = new System.Drawing.Point(3, 64);
            this.lblUst.Name = "lblUst";
            this.lblUst.Size = new System.Drawing.Size(139, 20);
            this.lblUst.TabIndex = 3;
            this.lblUst.Text = "Üst";
            // 
            // lblAlt
            // 
            this.lblAlt.Location = new System.Drawing.Point(3, 84);
            this.lblAlt.Name = "lblAlt";
            this.lblAlt.Size = new System.Drawing.Size(139, 20);
            this.lblAlt.TabIndex = 4;
            this.lblAlt.Text = "Alt";
            // 
            // lblDurum
            // 
            this.lblDurum.Location = new System.Drawing.Point(3, 104);
            this.lblDurum.Name = "lblDurum";
            this.lblDurum.Size = new System.Drawing.Size(139, 20);
            this.lblDurum.TabIndex = 5;
            this.lblDurum.Text = "Durum";
            // 
            // lblKomut
            // 
            this.lblKomut.Location = new System.Drawing.Point(3, 124);
            this.lblKomut.Name = "lblKomut";
            this.lblKomut.Size = new System.Drawing.Size(139, 20);
            this.lblKomut.TabIndex = 6;
            this.lblKomut.Text = "Komut";
            // 
            // lblKaset1
            // 
            this.lblKaset1.Location = new System.Drawing.Point(3, 146);
            this.lblKaset1.Name = "lblKaset1";
            this.lblKaset1.Size = new System.Drawing.Size(139, 36);
            this.lblKaset1.TabIndex = 7;
            this.lblKaset1.Text = "";
            // 
            // lblKaset2
            // 
            this.lblKaset2.Location = new System.Drawing.Point(3, 184);
            this.lblKaset2.Name = "lblKaset2";
            this.lblKaset2.Size = new System.Drawing.Size(139, 36);
            this.lblKaset2.TabIndex = 8;
            this.lblKaset2.Text = "";
            // 
            // ctlServiceUnit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblUnit);
            this.Controls.Add(this.lblAdres);
            this.Controls.Add(this.lblConnection);
            this.Controls.Add(this.lblUst);
            this.Controls.Add(this.lblAlt);
            this.Controls.Add(this.lblDurum);
            this.Controls.Add(this.lblKomut);
            this.Controls.Add(this.lblKaset1);
            this.Controls.Add(this.lblKaset2);
            this.Name = "ctlServiceUnit";
            this.Size = new System.Drawing.Size(145, 241);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.Label lblAdres;
        private System.Windows.Forms.Label lblConnection;
        private System.Windows.Forms.Label lblUst;
        private System.Windows.Forms.Label lblAlt;
        private System.Windows.Forms.Label lblDurum;
        private System.Windows.Forms.Label lblKomut;
        private System.Windows.Forms.Label lblKaset1;
        private System.Windows.Forms.Label lblKaset2;
    }
}
