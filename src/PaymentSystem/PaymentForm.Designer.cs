using System.Windows.Forms;
using TostOtomatv1.Controls;
using TostOtomatv1.Properties;

namespace TostOtomatv1.PaymentSystem
{
    partial class PaymentForm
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
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblKalanSure = new System.Windows.Forms.Label();
            this.lblTimeTitle = new System.Windows.Forms.Label();
            this.tmrBlink = new System.Windows.Forms.Timer(this.components);
            this.btnKeyboard = new System.Windows.Forms.Button();
            this.panelManager1 = new TostOtomatv1.Controls.PanelManager();
            this.CashPanel = new TostOtomatv1.Controls.ManagedPanel();
            this.lblCashErrMsg = new System.Windows.Forms.Label();
            this.lbl20tl = new System.Windows.Forms.Label();
            this.lbl10tl = new System.Windows.Forms.Label();
            this.lbl5tl = new System.Windows.Forms.Label();
            this.lbl1tl = new System.Windows.Forms.Label();
            this.lbl50kr = new System.Windows.Forms.Label();
            this.lbl25kr = new System.Windows.Forms.Label();
            this.lblKalan = new System.Windows.Forms.Label();
            this.lblOdenen = new System.Windows.Forms.Label();
            this.lblToplamTutar = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.MetropolPanel = new TostOtomatv1.Controls.ManagedPanel();
            this.lblMetropolTutar = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.pctQrImage = new System.Windows.Forms.PictureBox();
            this.lblQrMessage = new System.Windows.Forms.Label();
            this.CreditPanel = new TostOtomatv1.Controls.ManagedPanel();
            this.pctCreditSpinner = new System.Windows.Forms.PictureBox();
            this.lblCreditMessage = new System.Windows.Forms.Label();
            this.SelectionPanel = new TostOtomatv1.Controls.ManagedPanel();
            this.btnSelectCode = new System.Windows.Forms.Button();
            this.btnSelectRofoods = new System.Windows.Forms.Button();
            this.btnSelectCredit = new System.Windows.Forms.Button();
            this.btnSelectCash = new System.Windows.Forms.Button();
            this.RefundPanel = new TostOtomatv1.Controls.ManagedPanel();
            this.lblRefunded = new System.Windows.Forms.Label();
            this.lblRefundAmount = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.PaymentDonePage = new TostOtomatv1.Controls.ManagedPanel();
            this.label17 = new System.Windows.Forms.Label();
            this.ProgressPanel = new TostOtomatv1.Controls.ManagedPanel();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.MessagePanel = new TostOtomatv1.Controls.ManagedPanel();
            this.lblMesaj = new System.Windows.Forms.Label();
            this.WithCodePanel = new TostOtomatv1.Controls.ManagedPanel();
            this.lblCode = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblGeneratedCode = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblKartInternet = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panelManager1.SuspendLayout();
            this.CashPanel.SuspendLayout();
            this.MetropolPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctQrImage)).BeginInit();
            this.CreditPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctCreditSpinner)).BeginInit();
            this.SelectionPanel.SuspendLayout();
            this.RefundPanel.SuspendLayout();
            this.PaymentDonePage.SuspendLayout();
            this.ProgressPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.MessagePanel.SuspendLayout();
            this.WithCodePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = global::TostOtomatv1.Properties.Resources.logo;
            this.pictureBox1.Location = new System.Drawing.Point(454, 54);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(371, 92);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AutoSize = true;
            this.btnCancel.Image = global::TostOtomatv1.Properties.Resources.iptal_vazgec;
            this.btnCancel.Location = new System.Drawing.Point(907, 25);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(344, 109);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click_1);
            // 
            // lblKalanSure
            // 
            this.lblKalanSure.AutoSize = true;
            this.lblKalanSure.BackColor = System.Drawing.Color.Transparent;
            this.lblKalanSure.Font = new System.Drawing.Font("Arial Black", 22F, System.Drawing.FontStyle.Bold);
            this.lblKalanSure.ForeColor = System.Drawing.Color.Red;
            this.lblKalanSure.Location = new System.Drawing.Point(817, 723);
            this.lblKalanSure.Name = "lblKalanSure";
            this.lblKalanSure.Size = new System.Drawing.Size(108, 42);
            this.lblKalanSure.TabIndex = 14;
            this.lblKalanSure.Text = "00:19";
            // 
            // lblTimeTitle
            // 
            this.lblTimeTitle.AutoSize = true;
            this.lblTimeTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTimeTitle.Font = new System.Drawing.Font("Arial Black", 22F, System.Drawing.FontStyle.Bold);
            this.lblTimeTitle.ForeColor = System.Drawing.Color.Red;
            this.lblTimeTitle.Location = new System.Drawing.Point(357, 723);
            this.lblTimeTitle.Name = "lblTimeTitle";
            this.lblTimeTitle.Size = new System.Drawing.Size(468, 42);
            this.lblTimeTitle.TabIndex = 12;
            this.lblTimeTitle.Text = "ÖDEME İÇİN KALAN SÜRE :";
            this.lblTimeTitle.Click += new System.EventHandler(this.lblTimeTitle_Click);
            // 
            // tmrBlink
            // 
            this.tmrBlink.Interval = 500;
            this.tmrBlink.Tick += new System.EventHandler(this.tmrBlink_Tick);
            // 
            // btnKeyboard
            // 
            this.btnKeyboard.Image = global::TostOtomatv1.Properties.Resources.keyboard;
            this.btnKeyboard.Location = new System.Drawing.Point(46, 83);
            this.btnKeyboard.Name = "btnKeyboard";
            this.btnKeyboard.Size = new System.Drawing.Size(88, 51);
            this.btnKeyboard.TabIndex = 40;
            this.btnKeyboard.UseVisualStyleBackColor = true;
            this.btnKeyboard.Visible = false;
            this.btnKeyboard.Click += new System.EventHandler(this.btnKeyboard_Click);
            // 
            // panelManager1
            // 
            this.panelManager1.BackColor = System.Drawing.Color.Transparent;
            this.panelManager1.Controls.Add(this.CashPanel);
            this.panelManager1.Controls.Add(this.MetropolPanel);
            this.panelManager1.Controls.Add(this.CreditPanel);
            this.panelManager1.Controls.Add(this.SelectionPanel);
            this.panelManager1.Controls.Add(this.RefundPanel);
            this.panelManager1.Controls.Add(this.PaymentDonePage);
            this.panelManager1.Controls.Add(this.ProgressPanel);
            this.panelManager1.Controls.Add(this.MessagePanel);
            this.panelManager1.Controls.Add(this.WithCodePanel);
            this.panelManager1.Location = new System.Drawing.Point(12, 152);
            this.panelManager1.Name = "panelManager1";
            this.panelManager1.SelectedIndex = 3;
            this.panelManager1.SelectedPanel = this.SelectionPanel;
            this.panelManager1.Size = new System.Drawing.Size(1256, 550);
            this.panelManager1.TabIndex = 6;
            // 
            // CashPanel
            // 
            this.CashPanel.BackColor = System.Drawing.Color.Transparent;
            this.CashPanel.Controls.Add(this.lblCashErrMsg);
            this.CashPanel.Controls.Add(this.lbl20tl);
            this.CashPanel.Controls.Add(this.lbl10tl);
            this.CashPanel.Controls.Add(this.lbl5tl);
            this.CashPanel.Controls.Add(this.lbl1tl);
            this.CashPanel.Controls.Add(this.lbl50kr);
            this.CashPanel.Controls.Add(this.lbl25kr);
            this.CashPanel.Controls.Add(this.lblKalan);
            this.CashPanel.Controls.Add(this.lblOdenen);
            this.CashPanel.Controls.Add(this.lblToplamTutar);
            this.CashPanel.Controls.Add(this.label4);
            this.CashPanel.Controls.Add(this.label3);
            this.CashPanel.Controls.Add(this.label2);
            this.CashPanel.Location = new System.Drawing.Point(0, 0);
            this.CashPanel.Name = "CashPanel";
            this.CashPanel.Size = new System.Drawing.Size(0, 0);
            this.CashPanel.Text = "managedPanel1";
            // 
            // lblCashErrMsg
            // 
            this.lblCashErrMsg.BackColor = System.Drawing.Color.Transparent;
            this.lblCashErrMsg.Font = new System.Drawing.Font("Arial Black", 22F, System.Drawing.FontStyle.Bold);
            this.lblCashErrMsg.ForeColor = System.Drawing.Color.OrangeRed;
            this.lblCashErrMsg.Location = new System.Drawing.Point(16, 487);
            this.lblCashErrMsg.Name = "lblCashErrMsg";
            this.lblCashErrMsg.Size = new System.Drawing.Size(1223, 42);
            this.lblCashErrMsg.TabIndex = 23;
            this.lblCashErrMsg.Text = "ÜZGÜNÜM. ŞU ANDA 20TL KABUL EDEMİYORUM.";
            this.lblCashErrMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl20tl
            // 
            this.lbl20tl.AutoSize = true;
            this.lbl20tl.BackColor = System.Drawing.Color.Transparent;
            this.lbl20tl.Font = new System.Drawing.Font("Arial Black", 20F, System.Drawing.FontStyle.Bold);
            this.lbl20tl.ForeColor = System.Drawing.Color.Red;
            this.lbl20tl.Location = new System.Drawing.Point(1058, 370);
            this.lbl20tl.Name = "lbl20tl";
            this.lbl20tl.Size = new System.Drawing.Size(100, 38);
            this.lbl20tl.TabIndex = 22;
            this.lbl20tl.Text = "20 TL";
            // 
            // lbl10tl
            // 
            this.lbl10tl.AutoSize = true;
            this.lbl10tl.BackColor = System.Drawing.Color.Transparent;
            this.lbl10tl.Font = new System.Drawing.Font("Arial Black", 20F, System.Drawing.FontStyle.Bold);
            this.lbl10tl.ForeColor = System.Drawing.Color.Red;
            this.lbl10tl.Location = new System.Drawing.Point(1058, 322);
            this.lbl10tl.Name = "lbl10tl";
            this.lbl10tl.Size = new System.Drawing.Size(100, 38);
            this.lbl10tl.TabIndex = 21;
            this.lbl10tl.Text = "10 TL";
            // 
            // lbl5tl
            // 
            this.lbl5tl.AutoSize = true;
            this.lbl5tl.BackColor = System.Drawing.Color.Transparent;
            this.lbl5tl.Font = new System.Drawing.Font("Arial Black", 20F, System.Drawing.FontStyle.Bold);
            this.lbl5tl.ForeColor = System.Drawing.Color.Red;
            this.lbl5tl.Location = new System.Drawing.Point(1067, 274);
            this.lbl5tl.Name = "lbl5tl";
            this.lbl5tl.Size = new System.Drawing.Size(82, 38);
            this.lbl5tl.TabIndex = 20;
            this.lbl5tl.Text = "5 TL";
            // 
            // lbl1tl
            // 
            this.lbl1tl.AutoSize = true;
            this.lbl1tl.BackColor = System.Drawing.Color.Transparent;
            this.lbl1tl.Font = new System.Drawing.Font("Arial Black", 20F, System.Drawing.FontStyle.Bold);
            this.lbl1tl.ForeColor = System.Drawing.Color.Red;
            this.lbl1tl.Location = new System.Drawing.Point(1067, 226);
            this.lbl1tl.Name = "lbl1tl";
            this.lbl1tl.Size = new System.Drawing.Size(82, 38);
            this.lbl1tl.TabIndex = 19;
            this.lbl1tl.Text = "1 TL";
            // 
            // lbl50kr
            // 
            this.lbl50kr.AutoSize = true;
            this.lbl50kr.BackColor = System.Drawing.Color.Transparent;
            this.lbl50kr.Font = new System.Drawing.Font("Arial Black", 20F, System.Drawing.FontStyle.Bold);
            this.lbl50kr.ForeColor = System.Drawing.Color.Red;
            this.lbl50kr.Location = new System.Drawing.Point(1062, 178);
            this.lbl50kr.Name = "lbl50kr";
            this.lbl50kr.Size = new System.Drawing.Size(92, 38);
            this.lbl50kr.TabIndex = 18;
            this.lbl50kr.Text = "50 kr";
            // 
            // lbl25kr
            // 
            this.lbl25kr.AutoSize = true;
            this.lbl25kr.BackColor = System.Drawing.Color.Transparent;
            this.lbl25kr.Font = new System.Drawing.Font("Arial Black", 20F, System.Drawing.FontStyle.Bold);
            this.lbl25kr.ForeColor = System.Drawing.Color.Red;
            this.lbl25kr.Location = new System.Drawing.Point(1062, 130);
            this.lbl25kr.Name = "lbl25kr";
            this.lbl25kr.Size = new System.Drawing.Size(92, 38);
            this.lbl25kr.TabIndex = 17;
            this.lbl25kr.Text = "25 kr";
            // 
            // lblKalan
            // 
            this.lblKalan.BackColor = System.Drawing.Color.DarkRed;
            this.lblKalan.Font = new System.Drawing.Font("Arial Black", 28F, System.Drawing.FontStyle.Bold);
            this.lblKalan.ForeColor = System.Drawing.Color.White;
            this.lblKalan.Location = new System.Drawing.Point(698, 345);
            this.lblKalan.Name = "lblKalan";
            this.lblKalan.Size = new System.Drawing.Size(182, 112);
            this.lblKalan.TabIndex = 16;
            this.lblKalan.Text = "15 TL";
            this.lblKalan.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblOdenen
            // 
            this.lblOdenen.BackColor = System.Drawing.Color.DimGray;
            this.lblOdenen.Font = new System.Drawing.Font("Arial Black", 28F, System.Drawing.FontStyle.Bold);
            this.lblOdenen.ForeColor = System.Drawing.Color.White;
            this.lblOdenen.Location = new System.Drawing.Point(698, 207);
            this.lblOdenen.Name = "lblOdenen";
            this.lblOdenen.Size = new System.Drawing.Size(182, 112);
            this.lblOdenen.TabIndex = 15;
            this.lblOdenen.Text = "15 TL";
            this.lblOdenen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblToplamTutar
            // 
            this.lblToplamTutar.BackColor = System.Drawing.Color.DimGray;
            this.lblToplamTutar.Font = new System.Drawing.Font("Arial Black", 28F, System.Drawing.FontStyle.Bold);
            this.lblToplamTutar.ForeColor = System.Drawing.Color.White;
            this.lblToplamTutar.Location = new System.Drawing.Point(698, 72);
            this.lblToplamTutar.Name = "lblToplamTutar";
            this.lblToplamTutar.Size = new System.Drawing.Size(182, 112);
            this.lblToplamTutar.TabIndex = 14;
            this.lblToplamTutar.Text = "15 TL";
            this.lblToplamTutar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Arial Black", 20F, System.Drawing.FontStyle.Bold);
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(374, 380);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(250, 38);
            this.label4.TabIndex = 13;
            this.label4.Text = "KALAN TUTAR :";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Arial Black", 20F, System.Drawing.FontStyle.Bold);
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(374, 242);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(273, 38);
            this.label3.TabIndex = 12;
            this.label3.Text = "ÖDENEN TUTAR :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Arial Black", 20F, System.Drawing.FontStyle.Bold);
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(374, 108);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(271, 38);
            this.label2.TabIndex = 11;
            this.label2.Text = "TOPLAM TUTAR :";
            // 
            // MetropolPanel
            // 
            this.MetropolPanel.BackColor = System.Drawing.Color.Transparent;
            this.MetropolPanel.Controls.Add(this.lblMetropolTutar);
            this.MetropolPanel.Controls.Add(this.label8);
            this.MetropolPanel.Controls.Add(this.pctQrImage);
            this.MetropolPanel.Controls.Add(this.lblQrMessage);
            this.MetropolPanel.Location = new System.Drawing.Point(0, 0);
            this.MetropolPanel.Name = "MetropolPanel";
            this.MetropolPanel.Size = new System.Drawing.Size(0, 0);
            this.MetropolPanel.Text = "managedPanel3";
            // 
            // lblMetropolTutar
            // 
            this.lblMetropolTutar.BackColor = System.Drawing.Color.DimGray;
            this.lblMetropolTutar.Font = new System.Drawing.Font("Arial Black", 28F, System.Drawing.FontStyle.Bold);
            this.lblMetropolTutar.ForeColor = System.Drawing.Color.White;
            this.lblMetropolTutar.Location = new System.Drawing.Point(711, 409);
            this.lblMetropolTutar.Name = "lblMetropolTutar";
            this.lblMetropolTutar.Size = new System.Drawing.Size(182, 112);
            this.lblMetropolTutar.TabIndex = 16;
            this.lblMetropolTutar.Text = "15 TL";
            this.lblMetropolTutar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Arial Black", 20F, System.Drawing.FontStyle.Bold);
            this.label8.ForeColor = System.Drawing.Color.Red;
            this.label8.Location = new System.Drawing.Point(356, 450);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(321, 38);
            this.label8.TabIndex = 15;
            this.label8.Text = "ÇEKİLECEK TUTAR :";
            // 
            // pctQrImage
            // 
            this.pctQrImage.Image = global::TostOtomatv1.Properties.Resources.progress;
            this.pctQrImage.Location = new System.Drawing.Point(824, 157);
            this.pctQrImage.Name = "pctQrImage";
            this.pctQrImage.Size = new System.Drawing.Size(200, 200);
            this.pctQrImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pctQrImage.TabIndex = 7;
            this.pctQrImage.TabStop = false;
            // 
            // lblQrMessage
            // 
            this.lblQrMessage.BackColor = System.Drawing.Color.Transparent;
            this.lblQrMessage.Font = new System.Drawing.Font("Arial", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblQrMessage.Location = new System.Drawing.Point(133, 139);
            this.lblQrMessage.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lblQrMessage.Name = "lblQrMessage";
            this.lblQrMessage.Size = new System.Drawing.Size(561, 237);
            this.lblQrMessage.TabIndex = 6;
            this.lblQrMessage.Text = "Bağlantı kuruluyor. Lütfen bekleyin.";
            this.lblQrMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CreditPanel
            // 
            this.CreditPanel.Controls.Add(this.lblKartInternet);
            this.CreditPanel.Controls.Add(this.pctCreditSpinner);
            this.CreditPanel.Controls.Add(this.lblCreditMessage);
            this.CreditPanel.Location = new System.Drawing.Point(0, 0);
            this.CreditPanel.Name = "CreditPanel";
            this.CreditPanel.Size = new System.Drawing.Size(1256, 550);
            this.CreditPanel.Text = "managedPanel2";
            // 
            // pctCreditSpinner
            // 
            this.pctCreditSpinner.Image = global::TostOtomatv1.Properties.Resources.progress;
            this.pctCreditSpinner.Location = new System.Drawing.Point(563, 397);
            this.pctCreditSpinner.Name = "pctCreditSpinner";
            this.pctCreditSpinner.Size = new System.Drawing.Size(140, 140);
            this.pctCreditSpinner.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pctCreditSpinner.TabIndex = 7;
            this.pctCreditSpinner.TabStop = false;
            // 
            // lblCreditMessage
            // 
            this.lblCreditMessage.BackColor = System.Drawing.Color.Transparent;
            this.lblCreditMessage.Font = new System.Drawing.Font("Arial", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblCreditMessage.Location = new System.Drawing.Point(348, 240);
            this.lblCreditMessage.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lblCreditMessage.Name = "lblCreditMessage";
            this.lblCreditMessage.Size = new System.Drawing.Size(561, 154);
            this.lblCreditMessage.TabIndex = 6;
            this.lblCreditMessage.Text = "Lütfen bekleyin ve kartınızı TAKMAYIN. Cihaz hazırlanıyor.";
            this.lblCreditMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SelectionPanel
            // 
            this.SelectionPanel.Controls.Add(this.btnSelectCode);
            this.SelectionPanel.Controls.Add(this.btnSelectRofoods);
            this.SelectionPanel.Controls.Add(this.btnSelectCredit);
            this.SelectionPanel.Controls.Add(this.btnSelectCash);
            this.SelectionPanel.Location = new System.Drawing.Point(0, 0);
            this.SelectionPanel.Name = "SelectionPanel";
            this.SelectionPanel.Size = new System.Drawing.Size(1256, 550);
            this.SelectionPanel.Text = "managedPanel1";
            // 
            // btnSelectCode
            // 
            this.btnSelectCode.BackColor = System.Drawing.Color.DarkRed;
            this.btnSelectCode.Enabled = false;
            this.btnSelectCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnSelectCode.ForeColor = System.Drawing.Color.White;
            this.btnSelectCode.Location = new System.Drawing.Point(687, 232);
            this.btnSelectCode.Name = "btnSelectCode";
            this.btnSelectCode.Size = new System.Drawing.Size(438, 122);
            this.btnSelectCode.TabIndex = 3;
            this.btnSelectCode.Text = "KODLU ÖDEME";
            this.btnSelectCode.UseVisualStyleBackColor = false;
            this.btnSelectCode.Click += new System.EventHandler(this.btnSelectCode_Click);
            // 
            // btnSelectRofoods
            // 
            this.btnSelectRofoods.BackColor = System.Drawing.Color.DarkRed;
            this.btnSelectRofoods.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnSelectRofoods.ForeColor = System.Drawing.Color.White;
            this.btnSelectRofoods.Location = new System.Drawing.Point(687, 57);
            this.btnSelectRofoods.Name = "btnSelectRofoods";
            this.btnSelectRofoods.Size = new System.Drawing.Size(438, 122);
            this.btnSelectRofoods.TabIndex = 2;
            this.btnSelectRofoods.Text = "METROPOL";
            this.btnSelectRofoods.UseVisualStyleBackColor = false;
            this.btnSelectRofoods.Click += new System.EventHandler(this.btnSelectRofoods_Click);
            // 
            // btnSelectCredit
            // 
            this.btnSelectCredit.BackColor = System.Drawing.Color.DarkRed;
            this.btnSelectCredit.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnSelectCredit.ForeColor = System.Drawing.Color.White;
            this.btnSelectCredit.Location = new System.Drawing.Point(116, 232);
            this.btnSelectCredit.Name = "btnSelectCredit";
            this.btnSelectCredit.Size = new System.Drawing.Size(438, 122);
            this.btnSelectCredit.TabIndex = 1;
            this.btnSelectCredit.Text = "KREDİ KARTI";
            this.btnSelectCredit.UseVisualStyleBackColor = false;
            this.btnSelectCredit.Click += new System.EventHandler(this.btnSelectCredit_Click);
            // 
            // btnSelectCash
            // 
            this.btnSelectCash.BackColor = System.Drawing.Color.DarkRed;
            this.btnSelectCash.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnSelectCash.ForeColor = System.Drawing.Color.White;
            this.btnSelectCash.Location = new System.Drawing.Point(116, 57);
            this.btnSelectCash.Name = "btnSelectCash";
            this.btnSelectCash.Size = new System.Drawing.Size(438, 122);
            this.btnSelectCash.TabIndex = 0;
            this.btnSelectCash.Text = "NAKİT";
            this.btnSelectCash.UseVisualStyleBackColor = false;
            this.btnSelectCash.Click += new System.EventHandler(this.btnSelectCash_Click);
            // 
            // RefundPanel
            // 
            this.RefundPanel.Controls.Add(this.lblRefunded);
            this.RefundPanel.Controls.Add(this.lblRefundAmount);
            this.RefundPanel.Controls.Add(this.label15);
            this.RefundPanel.Controls.Add(this.label16);
            this.RefundPanel.Location = new System.Drawing.Point(0, 0);
            this.RefundPanel.Name = "RefundPanel";
            this.RefundPanel.Size = new System.Drawing.Size(0, 0);
            this.RefundPanel.Text = "managedPanel1";
            // 
            // lblRefunded
            // 
            this.lblRefunded.BackColor = System.Drawing.Color.DarkRed;
            this.lblRefunded.Font = new System.Drawing.Font("Arial Black", 28F, System.Drawing.FontStyle.Bold);
            this.lblRefunded.ForeColor = System.Drawing.Color.White;
            this.lblRefunded.Location = new System.Drawing.Point(699, 288);
            this.lblRefunded.Name = "lblRefunded";
            this.lblRefunded.Size = new System.Drawing.Size(182, 112);
            this.lblRefunded.TabIndex = 20;
            this.lblRefunded.Text = "15 TL";
            this.lblRefunded.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRefundAmount
            // 
            this.lblRefundAmount.BackColor = System.Drawing.Color.DimGray;
            this.lblRefundAmount.Font = new System.Drawing.Font("Arial Black", 28F, System.Drawing.FontStyle.Bold);
            this.lblRefundAmount.ForeColor = System.Drawing.Color.White;
            this.lblRefundAmount.Location = new System.Drawing.Point(699, 150);
            this.lblRefundAmount.Name = "lblRefundAmount";
            this.lblRefundAmount.Size = new System.Drawing.Size(182, 112);
            this.lblRefundAmount.TabIndex = 19;
            this.lblRefundAmount.Text = "15 TL";
            this.lblRefundAmount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Font = new System.Drawing.Font("Arial Black", 20F, System.Drawing.FontStyle.Bold);
            this.label15.ForeColor = System.Drawing.Color.Red;
            this.label15.Location = new System.Drawing.Point(375, 323);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(168, 38);
            this.label15.TabIndex = 18;
            this.label15.Text = "VERİLEN :";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Font = new System.Drawing.Font("Arial Black", 20F, System.Drawing.FontStyle.Bold);
            this.label16.ForeColor = System.Drawing.Color.Red;
            this.label16.Location = new System.Drawing.Point(375, 185);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(292, 38);
            this.label16.TabIndex = 17;
            this.label16.Text = "GERİ VERİLECEK :";
            // 
            // PaymentDonePage
            // 
            this.PaymentDonePage.Controls.Add(this.label17);
            this.PaymentDonePage.Location = new System.Drawing.Point(0, 0);
            this.PaymentDonePage.Name = "PaymentDonePage";
            this.PaymentDonePage.Size = new System.Drawing.Size(0, 0);
            this.PaymentDonePage.Text = "managedPanel1";
            // 
            // label17
            // 
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Font = new System.Drawing.Font("Arial", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label17.Location = new System.Drawing.Point(348, 157);
            this.label17.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(561, 237);
            this.label17.TabIndex = 6;
            this.label17.Text = "Ödeme tamamlandı. Teşekkür ederiz.";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ProgressPanel
            // 
            this.ProgressPanel.Controls.Add(this.pictureBox3);
            this.ProgressPanel.Location = new System.Drawing.Point(0, 0);
            this.ProgressPanel.Name = "ProgressPanel";
            this.ProgressPanel.Size = new System.Drawing.Size(0, 0);
            this.ProgressPanel.Text = "managedPanel1";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::TostOtomatv1.Properties.Resources.progress;
            this.pictureBox3.Location = new System.Drawing.Point(504, 143);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(220, 220);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox3.TabIndex = 1;
            this.pictureBox3.TabStop = false;
            // 
            // MessagePanel
            // 
            this.MessagePanel.Controls.Add(this.lblMesaj);
            this.MessagePanel.Location = new System.Drawing.Point(0, 0);
            this.MessagePanel.Name = "MessagePanel";
            this.MessagePanel.Size = new System.Drawing.Size(0, 0);
            this.MessagePanel.Text = "managedPanel1";
            // 
            // lblMesaj
            // 
            this.lblMesaj.BackColor = System.Drawing.Color.Transparent;
            this.lblMesaj.Font = new System.Drawing.Font("Arial", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblMesaj.Location = new System.Drawing.Point(348, 157);
            this.lblMesaj.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lblMesaj.Name = "lblMesaj";
            this.lblMesaj.Size = new System.Drawing.Size(561, 237);
            this.lblMesaj.TabIndex = 6;
            this.lblMesaj.Text = "Uzun süredir işlem yapmadınız. Daha fazla süre ister misiniz?";
            this.lblMesaj.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // WithCodePanel
            // 
            this.WithCodePanel.Controls.Add(this.lblCode);
            this.WithCodePanel.Controls.Add(this.label5);
            this.WithCodePanel.Controls.Add(this.lblGeneratedCode);
            this.WithCodePanel.Controls.Add(this.label1);
            this.WithCodePanel.Location = new System.Drawing.Point(0, 0);
            this.WithCodePanel.Name = "WithCodePanel";
            this.WithCodePanel.Size = new System.Drawing.Size(0, 0);
            this.WithCodePanel.Text = "managedPanel1";
            // 
            // lblCode
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblCode.Location = new System.Drawing.Point(586, 180);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(169, 39);
            this.lblCode.TabIndex = 3;
            this.lblCode.Text = "________";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label5.Location = new System.Drawing.Point(472, 180);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(108, 39);
            this.label5.TabIndex = 2;
            this.label5.Text = "Şifre :";
            // 
            // lblGeneratedCode
            // 
            this.lblGeneratedCode.AutoSize = true;
            this.lblGeneratedCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblGeneratedCode.Location = new System.Drawing.Point(586, 107);
            this.lblGeneratedCode.Name = "lblGeneratedCode";
            this.lblGeneratedCode.Size = new System.Drawing.Size(169, 39);
            this.lblGeneratedCode.TabIndex = 1;
            this.lblGeneratedCode.Text = "########";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label1.Location = new System.Drawing.Point(408, 107);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(172, 39);
            this.label1.TabIndex = 0;
            this.label1.Text = "Kodunuz :";
            // 
            // lblKartInternet
            // 
            this.lblKartInternet.BackColor = System.Drawing.Color.Transparent;
            this.lblKartInternet.Font = new System.Drawing.Font("Arial", 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblKartInternet.ForeColor = System.Drawing.Color.OrangeRed;
            this.lblKartInternet.Location = new System.Drawing.Point(66, 42);
            this.lblKartInternet.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lblKartInternet.Name = "lblKartInternet";
            this.lblKartInternet.Size = new System.Drawing.Size(1092, 154);
            this.lblKartInternet.TabIndex = 8;
            this.lblKartInternet.Text = "KREDİ KARTINIZ İNTERNET İŞLEMLERİNE AÇIK OLMALIDIR.";
            this.lblKartInternet.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PaymentForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::TostOtomatv1.Properties.Resources.teslimat_background;
            this.ClientSize = new System.Drawing.Size(1280, 788);
            this.Controls.Add(this.btnKeyboard);
            this.Controls.Add(this.lblKalanSure);
            this.Controls.Add(this.lblTimeTitle);
            this.Controls.Add(this.panelManager1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "PaymentForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PaymentForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PaymentForm_FormClosing);
            this.Load += new System.EventHandler(this.PaymentForm_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PaymentForm_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panelManager1.ResumeLayout(false);
            this.CashPanel.ResumeLayout(false);
            this.CashPanel.PerformLayout();
            this.MetropolPanel.ResumeLayout(false);
            this.MetropolPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctQrImage)).EndInit();
            this.CreditPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctCreditSpinner)).EndInit();
            this.SelectionPanel.ResumeLayout(false);
            this.RefundPanel.ResumeLayout(false);
            this.RefundPanel.PerformLayout();
            this.PaymentDonePage.ResumeLayout(false);
            this.ProgressPanel.ResumeLayout(false);
            this.ProgressPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.MessagePanel.ResumeLayout(false);
            this.WithCodePanel.ResumeLayout(false);
            this.WithCodePanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btnCancel;
        private PanelManager panelManager1;
        private System.Windows.Forms.Label lblQrMessage;
        private ManagedPanel ProgressPanel;
        private System.Windows.Forms.PictureBox pictureBox3;
        private ManagedPanel SelectionPanel;
        private System.Windows.Forms.PictureBox pctQrImage;
        private System.Windows.Forms.Button btnSelectRofoods;
        private System.Windows.Forms.Button btnSelectCredit;
        private System.Windows.Forms.Button btnSelectCash;
        private ManagedPanel MessagePanel;
        private System.Windows.Forms.Label lblMesaj;
        private ManagedPanel CreditPanel;
        private System.Windows.Forms.Label lbl20tl;
        private System.Windows.Forms.Label lbl10tl;
        private System.Windows.Forms.Label lbl5tl;
        private System.Windows.Forms.Label lbl1tl;
        private System.Windows.Forms.Label lbl50kr;
        private System.Windows.Forms.Label lbl25kr;
        private System.Windows.Forms.Label lblKalan;
        private System.Windows.Forms.Label lblOdenen;
        private System.Windows.Forms.Label lblToplamTutar;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private ManagedPanel CashPanel;
        private System.Windows.Forms.Label lblKalanSure;
        private System.Windows.Forms.Label lblTimeTitle;
        private System.Windows.Forms.Label lblCreditMessage;
        private System.Windows.Forms.PictureBox pctCreditSpinner;
        private System.Windows.Forms.Button btnSelectCode;
        private ManagedPanel WithCodePanel;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblGeneratedCode;
        private System.Windows.Forms.Label label1;
        private ManagedPanel MetropolPanel;
        private System.Windows.Forms.Label lblMetropolTutar;
        private System.Windows.Forms.Label label8;
        private ManagedPanel RefundPanel;
        private System.Windows.Forms.Label lblRefunded;
        private System.Windows.Forms.Label lblRefundAmount;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private ManagedPanel PaymentDonePage;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label lblCashErrMsg;
        private Timer tmrBlink;
        private Button btnKeyboard;
        private Label lblKartInternet;
    }
}
