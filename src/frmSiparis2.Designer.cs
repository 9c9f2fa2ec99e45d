using System;
using System.ComponentModel;
using System.Windows.Forms;
using TostOtomatv1.controls;

namespace TostOtomatv1
{
    partial class frmSiparis2
    {
        private System.ComponentModel.IContainer components = null;

        private Button btnClose;
        private PictureBox pctOdemeYap;
        private PictureBox pictureBox3;
        private PictureBox pictureBox4;
        private PictureBox pictureBox1;
        private PictureBox pctRight;
        private PictureBox pctLeft;
        private TableLayoutPanel tblPanel;
        private Button btnMenu;
        private Label lblTostAdedi;
        private Label lblToplamTutar;
        private System.Windows.Forms.Timer tmrBackProcess;
        private PictureBox pictureBox2;
        private PictureBox pictureBox5;
        private PictureBox pictureBox6;
        private Label lblTutarCaption;
        private Label lblSeciniz;
        public Button btnyeni;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public void btnyeni_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Naber Adamım");
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSiparis2));
            this.btnClose = new System.Windows.Forms.Button();
            btnyeni = new System.Windows.Forms.Button();
            btnyeni.Click += new System.EventHandler(btnyeni_Click);
            btnyeni.Text = "Yeni Buton";
            this.pctOdemeYap = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pctRight = new System.Windows.Forms.PictureBox();
            this.pctLeft = new System.Windows.Forms.PictureBox();
            this.tblPanel = new System.Windows.Forms.TableLayoutPanel();
            this.btnMenu = new System.Windows.Forms.Button();
            this.lblTostAdedi = new System.Windows.Forms.Label();
            this.lblToplamTutar = new System.Windows.Forms.Label();
            this.tmrBackProcess = new System.Windows.Forms.Timer(this.components);
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.lblTutarCaption = new System.Windows.Forms.Label();
            this.lblSeciniz = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pctOdemeYap)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Enabled = false;
            this.btnClose.Location = new System.Drawing.Point(864, 742);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Visible = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // pctOdemeYap
            // 
            this.pctOdemeYap.Image = ((System.Drawing.Image)(resources.GetObject("pctOdemeYap.Image")));
            this.pctOdemeYap.Location = new System.Drawing.Point(907, 25);
            this.pctOdemeYap.Name = "pctOdemeYap";
            this.pctOdemeYap.Size = new System.Drawing.Size(338, 105);
            this.pctOdemeYap.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pctOdemeYap.TabIndex = 2;
            this.pctOdemeYap.TabStop = false;
            this.pctOdemeYap.Click += new System.EventHandler(this.pctOdemeYap_Click);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(49, 18);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(90, 90);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox3.TabIndex = 3;
            this.pictureBox3.TabStop = false;
            this.pictureBox3.Click += new System.EventHandler(this.pictureBox3_Click);
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.Location = new System.Drawing.Point(213, 18);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(100, 99);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox4.TabIndex = 4;
            this.pictureBox4.TabStop = false;
            this.pictureBox4.Click += new System.EventHandler(this.pictureBox4_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(945, 706);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(269, 78);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // pctRight
            // 
            this.pctRight.BackColor = System.Drawing.Color.Transparent;
            this.pctRight.Image = global::TostOtomatv1.Properties.Resources.ok_sag;
            this.pctRight.Location = new System.Drawing.Point(1182, 393);
            this.pctRight.Name = "pctRight";
            this.pctRight.Size = new System.Drawing.Size(48, 89);
            this.pctRight.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pctRight.TabIndex = 6;
            this.pctRight.TabStop = false;
            this.pctRight.Click += new System.EventHandler(this.pctRight_Click);
            // 
            // pctLeft
            // 
            this.pctLeft.BackColor = System.Drawing.Color.Transparent;
            this.pctLeft.Image = global::TostOtomatv1.Properties.Resources.ok_sol;
            this.pctLeft.Location = new System.Drawing.Point(49, 393);
            this.pctLeft.Name = "pctLeft";
            this.pctLeft.Size = new System.Drawing.Size(48, 89);
            this.pctLeft.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pctLeft.TabIndex = 7;
            this.pctLeft.TabStop = false;
            this.pctLeft.Click += new System.EventHandler(this.pctLeft_Click);
            // 
            // tblPanel
            // 
            this.tblPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tblPanel.BackColor = System.Drawing.Color.Transparent;
            this.tblPanel.ColumnCount = 2;
            this.tblPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblPanel.Location = new System.Drawing.Point(103, 181);
            this.tblPanel.Name = "tblPanel";
            this.tblPanel.RowCount = 4;
            this.tblPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tblPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tblPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tblPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tblPanel.Size = new System.Drawing.Size(1073, 543);
            this.tblPanel.TabIndex = 8;
            // 
            // btnMenu
            // 
            this.btnMenu.Enabled = false;
            this.btnMenu.Location = new System.Drawing.Point(864, 713);
            this.btnMenu.Name = "btnMenu";
            this.btnMenu.Size = new System.Drawing.Size(75, 23);
            this.btnMenu.TabIndex = 9;
            this.btnMenu.Text = "Ayarlar";
            this.btnMenu.UseVisualStyleBackColor = true;
            this.btnMenu.Visible = false;
            this.btnMenu.Click += new System.EventHandler(this.btnMenu_Click);
            // 
            // lblTostAdedi
            // 
            this.lblTostAdedi.Font = new System.Drawing.Font("Lucida Console", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblTostAdedi.ForeColor = System.Drawing.Color.Teal;
            this.lblTostAdedi.Location = new System.Drawing.Point(1156, 136);
            this.lblTostAdedi.Name = "lblTostAdedi";
            this.lblTostAdedi.Size = new System.Drawing.Size(99, 35);
            this.lblTostAdedi.TabIndex = 10;
            this.lblTostAdedi.Text = "00:00";
            this.lblTostAdedi.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTostAdedi.Click += new System.EventHandler(this.lblTostAdedi_Click);
            this.lblTostAdedi.DoubleClick += new System.EventHandler(this.lblTostAdedi_Click);
            // 
            // lblToplamTutar
            // 
            this.lblToplamTutar.BackColor = System.Drawing.Color.Transparent;
            this.lblToplamTutar.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblToplamTutar.Location = new System.Drawing.Point(530, 728);
            this.lblToplamTutar.Name = "lblToplamTutar";
            this.lblToplamTutar.Size = new System.Drawing.Size(172, 42);
            this.lblToplamTutar.TabIndex = 11;
            this.lblToplamTutar.Text = "12,50 TL";
            this.lblToplamTutar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tmrBackProcess
            // 
            this.tmrBackProcess.Enabled = true;
            this.tmrBackProcess.Interval = 1000;
            this.tmrBackProcess.Tick += new System.EventHandler(this.tmrBackProcess_Tick);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::TostOtomatv1.Properties.Resources.menuler;
            this.pictureBox2.Location = new System.Drawing.Point(34, 123);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(117, 25);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 12;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox3_Click);
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = global::TostOtomatv1.Properties.Resources.tost_icecek;
            this.pictureBox5.Location = new System.Drawing.Point(174, 123);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(192, 29);
            this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox5.TabIndex = 13;
            this.pictureBox5.TabStop = false;
            this.pictureBox5.Click += new System.EventHandler(this.pictureBox4_Click);
            // 
            // pictureBox6
            // 
            this.pictureBox6.Image = global::TostOtomatv1.Properties.Resources.teslimat_suresi;
            this.pictureBox6.Location = new System.Drawing.Point(907, 136);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(244, 28);
            this.pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox6.TabIndex = 14;
            this.pictureBox6.TabStop = false;
            // 
            // lblTutarCaption
            // 
            this.lblTutarCaption.AutoSize = true;
            this.lblTutarCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblTutarCaption.Font = new System.Drawing.Font("Arial Black", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblTutarCaption.ForeColor = System.Drawing.Color.Red;
            this.lblTutarCaption.Location = new System.Drawing.Point(214, 725);
            this.lblTutarCaption.Name = "lblTutarCaption";
            this.lblTutarCaption.Size = new System.Drawing.Size(322, 45);
            this.lblTutarCaption.TabIndex = 15;
            this.lblTutarCaption.Text = "TOPLAM TUTAR :";
            // 
            // lblSeciniz
            // 
            this.lblSeciniz.AutoSize = true;
            this.lblSeciniz.Font = new System.Drawing.Font("Microsoft Sans Serif", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblSeciniz.ForeColor = System.Drawing.Color.Red;
            this.lblSeciniz.Location = new System.Drawing.Point(384, 63);
            this.lblSeciniz.Name = "lblSeciniz";
            this.lblSeciniz.Size = new System.Drawing.Size(792, 33);
            this.lblSeciniz.TabIndex = 16;
            this.lblSeciniz.Text = "LÜTFEN İSTEDİĞİNİZ ÜRÜN veya ÜRÜNLERİ SEÇİNİZ";
            // 
            // frmSiparis2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1280, 800);
            this.Controls.Add(this.lblSeciniz);
            this.Controls.Add(this.lblTutarCaption);
            this.Controls.Add(this.pictureBox6);
            this.Controls.Add(this.pictureBox5);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.lblToplamTutar);
            this.Controls.Add(this.lblTostAdedi);
            this.Controls.Add(this.btnMenu);
            this.Controls.Add(this.tblPanel);
            this.Controls.Add(this.pctLeft);
            this.Controls.Add(this.pctRight);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.pictureBox4);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.pctOdemeYap);
            this.Controls.Add(this.btnClose);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmSiparis2";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmSiparis";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSiparis_FormClosing);
            this.Load += new System.EventHandler(this.frmSiparis_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pctOdemeYap)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
