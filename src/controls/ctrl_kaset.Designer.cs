namespace TostOtomatv1.controls
{
    partial class ctrl_kaset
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
            this.lblKaset = new System.Windows.Forms.Label();
            this.cmbUrun = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtStok = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblKaset
            // 
            this.lblKaset.AutoSize = true;
            this.lblKaset.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblKaset.Location = new System.Drawing.Point(3, 4);
            this.lblKaset.Name = "lblKaset";
            this.lblKaset.Size = new System.Drawing.Size(50, 16);
            this.lblKaset.TabIndex = 0;
            this.lblKaset.Text = "Kaset";
            // 
            // cmbUrun
            // 
            this.cmbUrun.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUrun.FormattingEnabled = true;
            this.cmbUrun.Location = new System.Drawing.Point(3, 28);
            this.cmbUrun.Name = "cmbUrun";
            this.cmbUrun.Size = new System.Drawing.Size(97, 21);
            this.cmbUrun.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 58);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Stok";
            // 
            // txtStok
            // 
            this.txtStok.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.txtStok.Location = new System.Drawing.Point(3, 76);
            this.txtStok.Name = "txtStok";
            this.txtStok.Size = new System.Drawing.Size(97, 26);
            this.txtStok.TabIndex = 3;
            // 
            // ctrl_kaset
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtStok);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbUrun);
            this.Controls.Add(this.lblKaset);
            this.Name = "ctrl_kaset";
            this.Size = new System.Drawing.Size(105, 112);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblKaset;
        private System.Windows.Forms.ComboBox cmbUrun;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtStok;
    }
}
