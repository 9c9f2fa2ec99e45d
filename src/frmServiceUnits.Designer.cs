namespace TostOtomatv1
{
    partial class frmServiceUnits
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private TostOtomatv1.controls.ctlServiceUnit ctlServiceUnit4;
        private TostOtomatv1.controls.ctlServiceUnit ctlServiceUnit3;
        private TostOtomatv1.controls.ctlServiceUnit ctlServiceUnit2;
        private TostOtomatv1.controls.ctlServiceUnit ctlServiceUnit1;
        private TostOtomatv1.controls.ctlServiceUnit ctlServiceUnit8;
        private TostOtomatv1.controls.ctlServiceUnit ctlServiceUnit7;
        private TostOtomatv1.controls.ctlServiceUnit ctlServiceUnit6;
        private TostOtomatv1.controls.ctlServiceUnit ctlServiceUnit5;
        private System.Windows.Forms.Timer timer1;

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
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.ctlServiceUnit5 = new TostOtomatv1.controls.ctlServiceUnit();
            this.ctlServiceUnit6 = new TostOtomatv1.controls.ctlServiceUnit();
            this.ctlServiceUnit7 = new TostOtomatv1.controls.ctlServiceUnit();
            this.ctlServiceUnit8 = new TostOtomatv1.controls.ctlServiceUnit();
            this.ctlServiceUnit1 = new TostOtomatv1.controls.ctlServiceUnit();
            this.ctlServiceUnit2 = new TostOtomatv1.controls.ctlServiceUnit();
            this.ctlServiceUnit3 = new TostOtomatv1.controls.ctlServiceUnit();
            this.ctlServiceUnit4 = new TostOtomatv1.controls.ctlServiceUnit();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // ctlServiceUnit5
            // 
            this.ctlServiceUnit5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctlServiceUnit5.Kaset1ID = 9;
            this.ctlServiceUnit5.Kaset2ID = 0;
            this.ctlServiceUnit5.Location = new System.Drawing.Point(471, 261);
            this.ctlServiceUnit5.Name = "ctlServiceUnit5";
            this.ctlServiceUnit5.Size = new System.Drawing.Size(147, 243);
            this.ctlServiceUnit5.TabIndex = 7;
            this.ctlServiceUnit5.UnitID = 5;
            // 
            // ctlServiceUnit6
            // 
            this.ctlServiceUnit6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctlServiceUnit6.Kaset1ID = 10;
            this.ctlServiceUnit6.Kaset2ID = 0;
            this.ctlServiceUnit6.Location = new System.Drawing.Point(318, 261);
            this.ctlServiceUnit6.Name = "ctlServiceUnit6";
            this.ctlServiceUnit6.Size = new System.Drawing.Size(147, 243);
            this.ctlServiceUnit6.TabIndex = 6;
            this.ctlServiceUnit6.UnitID = 6;
            // 
            // ctlServiceUnit7
            // 
            this.ctlServiceUnit7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctlServiceUnit7.Kaset1ID = 11;
            this.ctlServiceUnit7.Kaset2ID = 0;
            this.ctlServiceUnit7.Location = new System.Drawing.Point(165, 261);
            this.ctlServiceUnit7.Name = "ctlServiceUnit7";
            this.ctlServiceUnit7.Size = new System.Drawing.Size(147, 243);
            this.ctlServiceUnit7.TabIndex = 5;
            this.ctlServiceUnit7.UnitID = 7;
            // 
            // ctlServiceUnit8
            // 
            this.ctlServiceUnit8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctlServiceUnit8.Kaset1ID = 12;
            this.ctlServiceUnit8.Kaset2ID = 0;
            this.ctlServiceUnit8.Location = new System.Drawing.Point(12, 261);
            this.ctlServiceUnit8.Name = "ctlServiceUnit8";
            this.ctlServiceUnit8.Size = new System.Drawing.Size(147, 243);
            this.ctlServiceUnit8.TabIndex = 4;
            this.ctlServiceUnit8.UnitID = 8;
            // 
            // ctlServiceUnit1
            // 
            this.ctlServiceUnit1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctlServiceUnit1.Kaset1ID = 1;
            this.ctlServiceUnit1.Kaset2ID = 2;
            this.ctlServiceUnit1.Location = new System.Drawing.Point(471, 12);
            this.ctlServiceUnit1.Name = "ctlServiceUnit1";
            this.ctlServiceUnit1.Size = new System.Drawing.Size(147, 243);
            this.ctlServiceUnit1.TabIndex = 3;
            this.ctlServiceUnit1.UnitID = 1;
            // 
            // ctlServiceUnit2
            // 
            this.ctlServiceUnit2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctlServiceUnit2.Kaset1ID = 3;
            this.ctlServiceUnit2.Kaset2ID = 4;
            this.ctlServiceUnit2.Location = new System.Drawing.Point(318, 12);
            this.ctlServiceUnit2.Name = "ctlServiceUnit2";
            this.ctlServiceUnit2.Size = new System.Drawing.Size(147, 243);
            this.ctlServiceUnit2.TabIndex = 2;
            this.ctlServiceUnit2.UnitID = 2;
            // 
            // ctlServiceUnit3
            // 
            this.ctlServiceUnit3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctlServiceUnit3.Kaset1ID = 5;
            this.ctlServiceUnit3.Kaset2ID = 6;
            this.ctlServiceUnit3.Location = new System.Drawing.Point(165, 12);
            this.ctlServiceUnit3.Name = "ctlServiceUnit3";
            this.ctlServiceUnit3.Size = new System.Drawing.Size(147, 243);
            this.ctlServiceUnit3.TabIndex = 1;
            this.ctlServiceUnit3.UnitID = 3;
            // 
            // ctlServiceUnit4
            // 
            this.ctlServiceUnit4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctlServiceUnit4.Kaset1ID = 7;
            this.ctlServiceUnit4.Kaset2ID = 8;
            this.ctlServiceUnit4.Location = new System.Drawing.Point(12, 12);
            this.ctlServiceUnit4.Name = "ctlServiceUnit4";
            this.ctlServiceUnit4.Size = new System.Drawing.Size(147, 243);
            this.ctlServiceUnit4.TabIndex = 0;
            this.ctlServiceUnit4.UnitID = 4;
            this.ctlServiceUnit4.Load += new System.EventHandler(this.ctlServiceUnit1_Load);
            // 
            // frmServiceUnits
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(627, 521);
            this.Controls.Add(this.ctlServiceUnit5);
            this.Controls.Add(this.ctlServiceUnit6);
            this.Controls.Add(this.ctlServiceUnit7);
            this.Controls.Add(this.ctlServiceUnit8);
            this.Controls.Add(this.ctlServiceUnit1);
            this.Controls.Add(this.ctlServiceUnit2);
            this.Controls.Add(this.ctlServiceUnit3);
            this.Controls.Add(this.ctlServiceUnit4);
            this.Name = "frmServiceUnits";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Uniteler";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmServiceUnits_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
