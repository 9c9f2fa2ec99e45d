using TostOtomatv1.controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TostOtomatv1
{
    partial class frmKasetDolum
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
            this.btnKaydet = new System.Windows.Forms.Button();
            this.btnKeyboard = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.ctrl_kaset5_2 = new TostOtomatv1.controls.ctrl_kaset();
            this.ctrl_kaset5_1 = new TostOtomatv1.controls.ctrl_kaset();
            this.ctrl_kaset4_2 = new TostOtomatv1.controls.ctrl_kaset();
            this.ctrl_kaset4_1 = new TostOtomatv1.controls.ctrl_kaset();
            this.ctrl_kaset6_2 = new TostOtomatv1.controls.ctrl_kaset();
            this.ctrl_kaset6_1 = new TostOtomatv1.controls.ctrl_kaset();
            this.ctrl_kaset3_2 = new TostOtomatv1.controls.ctrl_kaset();
            this.ctrl_kaset3_1 = new TostOtomatv1.controls.ctrl_kaset();
            this.ctrl_kaset7_2 = new TostOtomatv1.controls.ctrl_kaset();
            this.ctrl_kaset7_1 = new TostOtomatv1.controls.ctrl_kaset();
            this.ctrl_kaset8_2 = new TostOtomatv1.controls.ctrl_kaset();
            this.ctrl_kaset8_1 = new TostOtomatv1.controls.ctrl_kaset();
            this.ctrl_kaset2_2 = new TostOtomatv1.controls.ctrl_kaset();
            this.ctrl_kaset2_1 = new TostOtomatv1.controls.ctrl_kaset();
            this.ctrl_kaset1_2 = new TostOtomatv1.controls.ctrl_kaset();
            this.ctrl_kaset1_1 = new TostOtomatv1.controls.ctrl_kaset();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnKaydet
            // 
            this.btnKaydet.Location = new System.Drawing.Point(1007, 168);
            this.btnKaydet.Name = "btnKaydet";
            this.btnKaydet.Size = new System.Drawing.Size(75, 23);
            this.btnKaydet.TabIndex = 3;
            this.btnKaydet.Text = "Kaydet";
            this.btnKaydet.UseVisualStyleBackColor = true;
            this.btnKaydet.Click += new System.EventHandler(this.btnKaydet_Click);
            // 
            // btnKeyboard
            // 
            this.btnKeyboard.Image = global::TostOtomatv1.Properties.Resources.keyboard;
            this.btnKeyboard.Location = new System.Drawing.Point(1002, 12);
            this.btnKeyboard.Name = "btnKeyboard";
            this.btnKeyboard.Size = new System.Drawing.Size(88, 51);
            this.btnKeyboard.TabIndex = 38;
            this.btnKeyboard.UseVisualStyleBackColor = true;
            this.btnKeyboard.Click += new System.EventHandler(this.btnKeyboard_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ctrl_kaset1_2);
            this.groupBox1.Controls.Add(this.ctrl_kaset1_1);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(118, 262);
            this.groupBox1.TabIndex = 39;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Unit 1 - Drink";
            this.groupBox1.Visible = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.ctrl_kaset2_2);
            this.groupBox2.Controls.Add(this.ctrl_kaset2_1);
            this.groupBox2.Location = new System.Drawing.Point(136, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(118, 262);
            this.groupBox2.TabIndex = 40;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Unit 1 - Drink";
            this.groupBox2.Visible = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.ctrl_kaset3_2);
            this.groupBox3.Controls.Add(this.ctrl_kaset3_1);
            this.groupBox3.Location = new System.Drawing.Point(260, 12);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(118, 262);
            this.groupBox3.TabIndex = 41;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Unit 1 - Drink";
            this.groupBox3.Visible = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.ctrl_kaset4_2);
            this.groupBox4.Controls.Add(this.ctrl_kaset4_1);
            this.groupBox4.Location = new System.Drawing.Point(384, 12);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(118, 262);
            this.groupBox4.TabIndex = 42;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Unit 1 - Drink";
            this.groupBox4.Visible = false;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.ctrl_kaset5_2);
            this.groupBox5.Controls.Add(this.ctrl_kaset5_1);
            this.groupBox5.Location = new System.Drawing.Point(508, 12);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(118, 262);
            this.groupBox5.TabIndex = 46;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Unit 1 - Drink";
            this.groupBox5.Visible = false;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.ctrl_kaset6_2);
            this.groupBox6.Controls.Add(this.ctrl_kaset6_1);
            this.groupBox6.Location = new System.Drawing.Point(632, 12);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(118, 262);
            this.groupBox6.TabIndex = 45;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Unit 1 - Drink";
            this.groupBox6.Visible = false;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.ctrl_kaset7_2);
            this.groupBox7.Controls.Add(this.ctrl_kaset7_1);
            this.groupBox7.Location = new System.Drawing.Point(756, 12);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(118, 262);
            this.groupBox7.TabIndex = 44;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Unit 1 - Drink";
            this.groupBox7.Visible = false;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.ctrl_kaset8_2);
            this.groupBox8.Controls.Add(this.ctrl_kaset8_1);
            this.groupBox8.Location = new System.Drawing.Point(880, 12);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(118, 262);
            this.groupBox8.TabIndex = 43;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Unit 1 - Drink";
            this.groupBox8.Visible = false;
            // 
            // ctrl_kaset5_2
            // 
            this.ctrl_kaset5_2.AutoSize = true;
            this.ctrl_kaset5_2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrl_kaset5_2.Location = new System.Drawing.Point(6, 137);
            this.ctrl_kaset5_2.Name = "ctrl_kaset5_2";
            this.ctrl_kaset5_2.Size = new System.Drawing.Size(105, 112);
            this.ctrl_kaset5_2.TabIndex = 1;
            this.ctrl_kaset5_2.Visible = false;
            // 
            // ctrl_kaset5_1
            // 
            this.ctrl_kaset5_1.AutoSize = true;
            this.ctrl_kaset5_1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrl_kaset5_1.Location = new System.Drawing.Point(6, 19);
            this.ctrl_kaset5_1.Name = "ctrl_kaset5_1";
            this.ctrl_kaset5_1.Size = new System.Drawing.Size(105, 112);
            this.ctrl_kaset5_1.TabIndex = 0;
            this.ctrl_kaset5_1.Visible = false;
            // 
            // ctrl_kaset4_2
            // 
            this.ctrl_kaset4_2.AutoSize = true;
            this.ctrl_kaset4_2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrl_kaset4_2.Location = new System.Drawing.Point(6, 137);
            this.ctrl_kaset4_2.Name = "ctrl_kaset4_2";
            this.ctrl_kaset4_2.Size = new System.Drawing.Size(105, 112);
            this.ctrl_kaset4_2.TabIndex = 1;
            this.ctrl_kaset4_2.Visible = false;
            // 
            // ctrl_kaset4_1
            // 
            this.ctrl_kaset4_1.AutoSize = true;
            this.ctrl_kaset4_1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrl_kaset4_1.Location = new System.Drawing.Point(6, 19);
            this.ctrl_kaset4_1.Name = "ctrl_kaset4_1";
            this.ctrl_kaset4_1.Size = new System.Drawing.Size(105, 112);
            this.ctrl_kaset4_1.TabIndex = 0;
            this.ctrl_kaset4_1.Visible = false;
            // 
            // ctrl_kaset6_2
            // 
            this.ctrl_kaset6_2.AutoSize = true;
            this.ctrl_kaset6_2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrl_kaset6_2.Location = new System.Drawing.Point(6, 137);
            this.ctrl_kaset6_2.Name = "ctrl_kaset6_2";
            this.ctrl_kaset6_2.Size = new System.Drawing.Size(105, 112);
            this.ctrl_kaset6_2.TabIndex = 1;
            this.ctrl_kaset6_2.Visible = false;
            // 
            // ctrl_kaset6_1
            // 
            this.ctrl_kaset6_1.AutoSize = true;
            this.ctrl_kaset6_1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrl_kaset6_1.Location = new System.Drawing.Point(6, 19);
            this.ctrl_kaset6_1.Name = "ctrl_kaset6_1";
            this.ctrl_kaset6_1.Size = new System.Drawing.Size(105, 112);
            this.ctrl_kaset6_1.TabIndex = 0;
            this.ctrl_kaset6_1.Visible = false;
            // 
            // ctrl_kaset3_2
            // 
            this.ctrl_kaset3_2.AutoSize = true;
            this.ctrl_kaset3_2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrl_kaset3_2.Location = new System.Drawing.Point(6, 137);
            this.ctrl_kaset3_2.Name = "ctrl_kaset3_2";
            this.ctrl_kaset3_2.Size = new System.Drawing.Size(105, 112);
            this.ctrl_kaset3_2.TabIndex = 1;
            this.ctrl_kaset3_2.Visible = false;
            // 
            // ctrl_kaset3_1
            // 
            this.ctrl_kaset3_1.AutoSize = true;
            this.ctrl_kaset3_1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrl_kaset3_1.Location = new System.Drawing.Point(6, 19);
            this.ctrl_kaset3_1.Name = "ctrl_kaset3_1";
            this.ctrl_kaset3_1.Size = new System.Drawing.Size(105, 112);
            this.ctrl_kaset3_1.TabIndex = 0;
            this.ctrl_kaset3_1.Visible = false;
            // 
            // ctrl_kaset7_2
            // 
            this.ctrl_kaset7_2.AutoSize = true;
            this.ctrl_kaset7_2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrl_kaset7_2.Location = new System.Drawing.Point(6, 137);
            this.ctrl_kaset7_2.Name = "ctrl_kaset7_2";
            this.ctrl_kaset7_2.Size = new System.Drawing.Size(105, 112);
            this.ctrl_kaset7_2.TabIndex = 1;
            this.ctrl_kaset7_2.Visible = false;
            // 
            // ctrl_kaset7_1
            // 
            this.ctrl_kaset7_1.AutoSize = true;
            this.ctrl_kaset7_1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrl_kaset7_1.Location = new System.Drawing.Point(6, 19);
            this.ctrl_kaset7_1.Name = "ctrl_kaset7_1";
            this.ctrl_kaset7_1.Size = new System.Drawing.Size(105, 112);
            this.ctrl_kaset7_1.TabIndex = 0;
            this.ctrl_kaset7_1.Visible = false;
            // 
            // ctrl_kaset8_2
            // 
            this.ctrl_kaset8_2.AutoSize = true;
            this.ctrl_kaset8_2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrl_kaset8_2.Location = new System.Drawing.Point(6, 137);
            this.ctrl_kaset8_2.Name = "ctrl_kaset8_2";
            this.ctrl_kaset8_2.Size = new System.Drawing.Size(105, 112);
            this.ctrl_kaset8_2.TabIndex = 1;
            this.ctrl_kaset8_2.Visible = false;
            // 
            // ctrl_kaset8_1
            // 
            this.ctrl_kaset8_1.AutoSize = true;
            this.ctrl_kaset8_1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrl_kaset8_1.Location = new System.Drawing.Point(6, 19);
            this.ctrl_kaset8_1.Name = "ctrl_kaset8_1";
            this.ctrl_kaset8_1.Size = new System.Drawing.Size(105, 112);
            this.ctrl_kaset8_1.TabIndex = 0;
            this.ctrl_kaset8_1.Visible = false;
            // 
            // ctrl_kaset2_2
            // 
            this.ctrl_kaset2_2.AutoSize = true;
            this.ctrl_kaset2_2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrl_kaset2_2.Location = new System.Drawing.Point(6, 137);
            this.ctrl_kaset2_2.Name = "ctrl_kaset2_2";
            this.ctrl_kaset2_2.Size = new System.Drawing.Size(105, 112);
            this.ctrl_kaset2_2.TabIndex = 1;
            this.ctrl_kaset2_2.Visible = false;
            // 
            // ctrl_kaset2_1
            // 
            this.ctrl_kaset2_1.AutoSize = true;
            this.ctrl_kaset2_1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrl_kaset2_1.Location = new System.Drawing.Point(6, 19);
            this.ctrl_kaset2_1.Name = "ctrl_kaset2_1";
            this.ctrl_kaset2_1.Size = new System.Drawing.Size(105, 112);
            this.ctrl_kaset2_1.TabIndex = 0;
            this.ctrl_kaset2_1.Visible = false;
            // 
            // ctrl_kaset1_2
            // 
            this.ctrl_kaset1_2.AutoSize = true;
            this.ctrl_kaset1_2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrl_kaset1_2.Location = new System.Drawing.Point(6, 137);
            this.ctrl_kaset1_2.Name = "ctrl_kaset1_2";
            this.ctrl_kaset1_2.Size = new System.Drawing.Size(105, 112);
            this.ctrl_kaset1_2.TabIndex = 1;
            this.ctrl_kaset1_2.Visible = false;
            // 
            // ctrl_kaset1_1
            // 
            this.ctrl_kaset1_1.AutoSize = true;
            this.ctrl_kaset1_1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrl_kaset1_1.Location = new System.Drawing.Point(6, 19);
            this.ctrl_kaset1_1.Name = "ctrl_kaset1_1";
            this.ctrl_kaset1_1.Size = new System.Drawing.Size(105, 112);
            this.ctrl_kaset1_1.TabIndex = 0;
            this.ctrl_kaset1_1.Visible = false;
            // 
            // frmKasetDolum
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1094, 287);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnKeyboard);
            this.Controls.Add(this.btnKaydet);
            this.Name = "frmKasetDolum";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Kasetler";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmKasetDolum_FormClosing);
            this.Load += new System.EventHandler(this.frmKasetDolum_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnKaydet;
        private tostdbEntities tostdb;
        private System.Windows.Forms.Button btnKeyboard;
        private System.Windows.Forms.GroupBox groupBox1;
        private ctrl_kaset ctrl_kaset1_2;
        private ctrl_kaset ctrl_kaset1_1;
        private System.Windows.Forms.GroupBox groupBox2;
        private ctrl_kaset ctrl_kaset2_2;
        private ctrl_kaset ctrl_kaset2_1;
        private System.Windows.Forms.GroupBox groupBox3;
        private ctrl_kaset ctrl_kaset3_2;
        private ctrl_kaset ctrl_kaset3_1;
        private System.Windows.Forms.GroupBox groupBox4;
        private ctrl_kaset ctrl_kaset4_2;
        private ctrl_kaset ctrl_kaset4_1;
        private System.Windows.Forms.GroupBox groupBox5;
        private ctrl_kaset ctrl_kaset5_2;
        private ctrl_kaset ctrl_kaset5_1;
        private System.Windows.Forms.GroupBox groupBox6;
        private ctrl_kaset ctrl_kaset6_2;
        private ctrl_kaset ctrl_kaset6_1;
        private System.Windows.Forms.GroupBox groupBox7;
        private ctrl_kaset ctrl_kaset7_2;
        private ctrl_kaset ctrl_kaset7_1;
        private System.Windows.Forms.GroupBox groupBox8;
        private ctrl_kaset ctrl_kaset8_2;
        private ctrl_kaset ctrl_kaset8_1;
    }
}
