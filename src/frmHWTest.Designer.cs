namespace TostOtomatv1
{
    partial class frmHWTest
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblConnectionStatus;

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
            this.lblConnectionStatus = new System.Windows.Forms.Label();
            this.btnIticiIleri = new System.Windows.Forms.Button();
            this.btnIticiGeri = new System.Windows.Forms.Button();
            this.btnIticiRef = new System.Windows.Forms.Button();
            this.btnAsansorYukari = new System.Windows.Forms.Button();
            this.btnAsansorAsagi = new System.Windows.Forms.Button();
            this.btnAsansorRef = new System.Windows.Forms.Button();
            this.txtIticiPulse = new System.Windows.Forms.TextBox();
            this.txtAsansorPulse = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblUstTemp = new System.Windows.Forms.Label();
            this.lblAltTemp = new System.Windows.Forms.Label();
            this.txtUstTempSet = new System.Windows.Forms.TextBox();
            this.txtAltTempSet = new System.Windows.Forms.TextBox();
            this.btnKasetMotor1 = new System.Windows.Forms.Button();
            this.btnKasetMotor2 = new System.Windows.Forms.Button();
            this.btnTostYap1 = new System.Windows.Forms.Button();
            this.btnTostYap2 = new System.Windows.Forms.Button();
            this.txtPisirmeSuresi = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lblBos1 = new System.Windows.Forms.Label();
            this.btnChkSensor1 = new System.Windows.Forms.Button();
            this.lblBos2 = new System.Windows.Forms.Label();
            this.btnChkSensor2 = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.btnChkSensor3 = new System.Windows.Forms.Button();
            this.btnChkSensor4 = new System.Windows.Forms.Button();
            this.lblBos3 = new System.Windows.Forms.Label();
            this.lblBos4 = new System.Windows.Forms.Label();
            this.btnDrinkVer = new System.Windows.Forms.Button();
            this.btnDrinkRef = new System.Windows.Forms.Button();
            this.btnDrinkPos = new System.Windows.Forms.Button();
            this.btnKeyboard = new System.Windows.Forms.Button();
            this.btnRoleTetik = new System.Windows.Forms.Button();
            this.lblInputStatus = new System.Windows.Forms.Label();
            this.lblAsansorAlt = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblIticiGeride = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblKasetMotor = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblLastResponce = new System.Windows.Forms.Label();
            this.lblProgress = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblKomut = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.btnTostSelfTest = new System.Windows.Forms.Button();
            this.btnTostDusur2 = new System.Windows.Forms.Button();
            this.btnTostDusur1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblConnectionStatus
            // 
            this.lblConnectionStatus.AutoSize = true;
            this.lblConnectionStatus.Location = new System.Drawing.Point(30, 18);
            this.lblConnectionStatus.Name = "lblConnectionStatus";
            this.lblConnectionStatus.Size = new System.Drawing.Size(72, 13);
            this.lblConnectionStatus.TabIndex = 3;
            this.lblConnectionStatus.Text = "No Response";
            // 
            // btnIticiIleri
            // 
            this.btnIticiIleri.Location = new System.Drawing.Point(33, 45);
            this.btnIticiIleri.Name = "btnIticiIleri";
            this.btnIticiIleri.Size = new System.Drawing.Size(120, 23);
            this.btnIticiIleri.TabIndex = 4;
            this.btnIticiIleri.Text = "Itici İleri";
            this.btnIticiIleri.UseVisualStyleBackColor = true;
            this.btnIticiIleri.Click += new System.EventHandler(this.btnIticiIleri_Click);
            // 
            // btnIticiGeri
            // 
            this.btnIticiGeri.Location = new System.Drawing.Point(33, 74);
            this.btnIticiGeri.Name = "btnIticiGeri";
            this.btnIticiGeri.Size = new System.Drawing.Size(120, 23);
            this.btnIticiGeri.TabIndex = 5;
            this.btnIticiGeri.Text = "Itici Geri";
            this.btnIticiGeri.UseVisualStyleBackColor = true;
            this.btnIticiGeri.Click += new System.EventHandler(this.btnIticiGeri_Click);
            // 
            // btnIticiRef
            // 
            this.btnIticiRef.Location = new System.Drawing.Point(33, 103);
            this.btnIticiRef.Name = "btnIticiRef";
            this.btnIticiRef.Size = new System.Drawing.Size(120, 23);
            this.btnIticiRef.TabIndex = 6;
            this.btnIticiRef.Text = "Itici Referans";
            this.btnIticiRef.UseVisualStyleBackColor = true;
            this.btnIticiRef.Click += new System.EventHandler(this.btnIticiRef_Click);
            // 
            // btnAsansorYukari
            // 
            this.btnAsansorYukari.Location = new System.Drawing.Point(241, 45);
            this.btnAsansorYukari.Name = "btnAsansorYukari";
            this.btnAsansorYukari.Size = new System.Drawing.Size(120, 23);
            this.btnAsansorYukari.TabIndex = 7;
            this.btnAsansorYukari.Text = "Asansör Yukarı";
            this.btnAsansorYukari.UseVisualStyleBackColor = true;
            this.btnAsansorYukari.Click += new System.EventHandler(this.btnAsansorYukari_Click);
            // 
            // btnAsansorAsagi
            // 
            this.btnAsansorAsagi.Location = new System.Drawing.Point(241, 74);
            this.btnAsansorAsagi.Name = "btnAsansorAsagi";
            this.btnAsansorAsagi.Size = new System.Drawing.Size(120, 23);
            this.btnAsansorAsagi.TabIndex = 8;
            this.btnAsansorAsagi.Text = "Asansör Aşağı";
            this.btnAsansorAsagi.UseVisualStyleBackColor = true;
            this.btnAsansorAsagi.Click += new System.EventHandler(this.btnAsansorAsagi_Click);
            // 
            // btnAsansorRef
            // 
            this.btnAsansorRef.Location = new System.Drawing.Point(241, 103);
            this.btnAsansorRef.Name = "btnAsansorRef";
            this.btnAsansorRef.Size = new System.Drawing.Size(120, 23);
            this.btnAsansorRef.TabIndex = 9;
            this.btnAsansorRef.Text = "Asansör Referans";
            this.btnAsansorRef.UseVisualStyleBackColor = true;
            this.btnAsansorRef.Click += new System.EventHandler(this.btnAsansorRef_Click);
            // 
            // txtIticiPulse
            // 
            this.txtIticiPulse.Location = new System.Drawing.Point(159, 63);
            this.txtIticiPulse.Name = "txtIticiPulse";
            this.txtIticiPulse.Size = new System.Drawing.Size(55, 20);
            this.txtIticiPulse.TabIndex = 10;
            this.txtIticiPulse.Text = "5000";
            // 
            // txtAsansorPulse
            // 
            this.txtAsansorPulse.Location = new System.Drawing.Point(367, 61);
            this.txtAsansorPulse.Name = "txtAsansorPulse";
            this.txtAsansorPulse.Size = new System.Drawing.Size(55, 20);
            this.txtAsansorPulse.TabIndex = 11;
            this.txtAsansorPulse.Text = "3000";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(30, 178);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 13);
            this.label2.TabIndex = 12;
            this.label2.Text = "Alt Sıcaklık :";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(30, 151);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(69, 13);
            this.label3.TabIndex = 13;
            this.label3.Text = "Üst Sıcaklık :";
            // 
            // lblUstTemp
            // 
            this.lblUstTemp.AutoSize = true;
            this.lblUstTemp.Location = new System.Drawing.Point(101, 151);
            this.lblUstTemp.Name = "lblUstTemp";
            this.lblUstTemp.Size = new System.Drawing.Size(19, 13);
            this.lblUstTemp.TabIndex = 14;
            this.lblUstTemp.Text = "----";
            // 
            // lblAltTemp
            // 
            this.lblAltTemp.AutoSize = true;
            this.lblAltTemp.Location = new System.Drawing.Point(101, 178);
            this.lblAltTemp.Name = "lblAltTemp";
            this.lblAltTemp.Size = new System.Drawing.Size(19, 13);
            this.lblAltTemp.TabIndex = 15;
            this.lblAltTemp.Text = "----";
            // 
            // txtUstTempSet
            // 
            this.txtUstTempSet.Location = new System.Drawing.Point(140, 148);
            this.txtUstTempSet.Name = "txtUstTempSet";
            this.txtUstTempSet.Size = new System.Drawing.Size(55, 20);
            this.txtUstTempSet.TabIndex = 16;
            this.txtUstTempSet.Text = "0";
            this.txtUstTempSet.Validated += new System.EventHandler(this.txtUstTempSet_Validated);
            // 
            // txtAltTempSet
            // 
            this.txtAltTempSet.Location = new System.Drawing.Point(140, 174);
            this.txtAltTempSet.Name = "txtAltTempSet";
            this.txtAltTempSet.Size = new System.Drawing.Size(55, 20);
            this.txtAltTempSet.TabIndex = 17;
            this.txtAltTempSet.Text = "0";
            // 
            // btnKasetMotor1
            // 
            this.btnKasetMotor1.Location = new System.Drawing.Point(443, 45);
            this.btnKasetMotor1.Name = "btnKasetMotor1";
            this.btnKasetMotor1.Size = new System.Drawing.Size(120, 23);
            this.btnKasetMotor1.TabIndex = 18;
            this.btnKasetMotor1.Text = "Kaset Motor 1";
            this.btnKasetMotor1.UseVisualStyleBackColor = true;
            this.btnKasetMotor1.Click += new System.EventHandler(this.btnKasetMotor1_Click);
            // 
            // btnKasetMotor2
            // 
            this.btnKasetMotor2.Location = new System.Drawing.Point(443, 74);
            this.btnKasetMotor2.Name = "btnKasetMotor2";
            this.btnKasetMotor2.Size = new System.Drawing.Size(120, 23);
            this.btnKasetMotor2.TabIndex = 19;
            this.btnKasetMotor2.Text = "Kaset Motor 2";
            this.btnKasetMotor2.UseVisualStyleBackColor = true;
            this.btnKasetMotor2.Click += new System.EventHandler(this.btnKasetMotor2_Click);
            // 
            // btnTostYap1
            // 
            this.btnTostYap1.Location = new System.Drawing.Point(241, 168);
            this.btnTostYap1.Name = "btnTostYap1";
            this.btnTostYap1.Size = new System.Drawing.Size(120, 23);
            this.btnTostYap1.TabIndex = 20;
            this.btnTostYap1.Text = "Tost Yap 1";
            this.btnTostYap1.UseVisualStyleBackColor = true;
            this.btnTostYap1.Click += new System.EventHandler(this.btnTostYap1_Click);
            // 
            // btnTostYap2
            // 
            this.btnTostYap2.Location = new System.Drawing.Point(241, 197);
            this.btnTostYap2.Name = "btnTostYap2";
            this.btnTostYap2.Size = new System.Drawing.Size(120, 23);
            this.btnTostYap2.TabIndex = 21;
            this.btnTostYap2.Text = "Tost Yap 2";
            this.btnTostYap2.UseVisualStyleBackColor = true;
            this.btnTostYap2.Click += new System.EventHandler(this.btnTostYap2_Click);
            // 
            // txtPisirmeSuresi
            // 
            this.txtPisirmeSuresi.Location = new System.Drawing.Point(326, 142);
            this.txtPisirmeSuresi.Name = "txtPisirmeSuresi";
            this.txtPisirmeSuresi.Size = new System.Drawing.Size(55, 20);
            this.txtPisirmeSuresi.TabIndex = 22;
            this.txtPisirmeSuresi.Text = "90";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(242, 145);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(78, 13);
            this.label4.TabIndex = 23;
            this.label4.Text = "Pişirme Süresi :";
            // 
            // lblBos1
            // 
            this.lblBos1.AutoSize = true;
            this.lblBos1.Location = new System.Drawing.Point(515, 144);
            this.lblBos1.Name = "lblBos1";
            this.lblBos1.Size = new System.Drawing.Size(16, 13);
            this.lblBos1.TabIndex = 25;
            this.lblBos1.Text = "---";
            // 
            // btnChkSensor1
            // 
            this.btnChkSensor1.Enabled = false;
            this.btnChkSensor1.Location = new System.Drawing.Point(411, 139);
            this.btnChkSensor1.Name = "btnChkSensor1";
            this.btnChkSensor1.Size = new System.Drawing.Size(98, 23);
            this.btnChkSensor1.TabIndex = 24;
            this.btnChkSensor1.Text = "BosSensor1";
            this.btnChkSensor1.UseVisualStyleBackColor = true;
            this.btnChkSensor1.Click += new System.EventHandler(this.btnChkSensor1_Click);
            // 
            // lblBos2
            // 
            this.lblBos2.AutoSize = true;
            this.lblBos2.Location = new System.Drawing.Point(515, 173);
            this.lblBos2.Name = "lblBos2";
            this.lblBos2.Size = new System.Drawing.Size(16, 13);
            this.lblBos2.TabIndex = 27;
            this.lblBos2.Text = "---";
            // 
            // btnChkSensor2
            // 
            this.btnChkSensor2.Enabled = false;
            this.btnChkSensor2.Location = new System.Drawing.Point(411, 168);
            this.btnChkSensor2.Name = "btnChkSensor2";
            this.btnChkSensor2.Size = new System.Drawing.Size(98, 23);
            this.btnChkSensor2.TabIndex = 26;
            this.btnChkSensor2.Text = "BosSensor2";
            this.btnChkSensor2.UseVisualStyleBackColor = true;
            this.btnChkSensor2.Click += new System.EventHandler(this.btnChkSensor2_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // btnChkSensor3
            // 
            this.btnChkSensor3.Enabled = false;
            this.btnChkSensor3.Location = new System.Drawing.Point(411, 197);
            this.btnChkSensor3.Name = "btnChkSensor3";
            this.btnChkSensor3.Size = new System.Drawing.Size(98, 23);
            this.btnChkSensor3.TabIndex = 30;
            this.btnChkSensor3.Text = "BosSensor3";
            this.btnChkSensor3.UseVisualStyleBackColor = true;
            this.btnChkSensor3.Click += new System.EventHandler(this.btnChkSensor3_Click);
            // 
            // btnChkSensor4
            // 
            this.btnChkSensor4.Enabled = false;
            this.btnChkSensor4.Location = new System.Drawing.Point(411, 226);
            this.btnChkSensor4.Name = "btnChkSensor4";
            this.btnChkSensor4.Size = new System.Drawing.Size(98, 23);
            this.btnChkSensor4.TabIndex = 31;
            this.btnChkSensor4.Text = "BosSensor4";
            this.btnChkSensor4.UseVisualStyleBackColor = true;
            this.btnChkSensor4.Click += new System.EventHandler(this.btnChkSensor4_Click);
            // 
            // lblBos3
            // 
            this.lblBos3.AutoSize = true;
            this.lblBos3.Location = new System.Drawing.Point(515, 202);
            this.lblBos3.Name = "lblBos3";
            this.lblBos3.Size = new System.Drawing.Size(16, 13);
            this.lblBos3.TabIndex = 32;
            this.lblBos3.Text = "---";
            // 
            // lblBos4
            // 
            this.lblBos4.AutoSize = true;
            this.lblBos4.Location = new System.Drawing.Point(515, 231);
            this.lblBos4.Name = "lblBos4";
            this.lblBos4.Size = new System.Drawing.Size(16, 13);
            this.lblBos4.TabIndex = 33;
            this.lblBos4.Text = "---";
            // 
            // btnDrinkVer
            // 
            this.btnDrinkVer.Location = new System.Drawing.Point(33, 202);
            this.btnDrinkVer.Name = "btnDrinkVer";
            this.btnDrinkVer.Size = new System.Drawing.Size(120, 23);
            this.btnDrinkVer.TabIndex = 34;
            this.btnDrinkVer.Text = "İçecek Ver";
            this.btnDrinkVer.UseVisualStyleBackColor = true;
            this.btnDrinkVer.Click += new System.EventHandler(this.btnDrinkVer_Click);
            // 
            // btnDrinkRef
            // 
            this.btnDrinkRef.Location = new System.Drawing.Point(33, 231);
            this.btnDrinkRef.Name = "btnDrinkRef";
            this.btnDrinkRef.Size = new System.Drawing.Size(120, 23);
            this.btnDrinkRef.TabIndex = 35;
            this.btnDrinkRef.Text = "İçecek Goto Ref";
            this.btnDrinkRef.UseVisualStyleBackColor = true;
            this.btnDrinkRef.Click += new System.EventHandler(this.btnDrinkRef_Click);
            // 
            // btnDrinkPos
            // 
            this.btnDrinkPos.Location = new System.Drawing.Point(33, 260);
            this.btnDrinkPos.Name = "btnDrinkPos";
            this.btnDrinkPos.Size = new System.Drawing.Size(120, 23);
            this.btnDrinkPos.TabIndex = 36;
            this.btnDrinkPos.Text = "İçecek Goto Pos";
            this.btnDrinkPos.UseVisualStyleBackColor = true;
            this.btnDrinkPos.Click += new System.EventHandler(this.btnDrinkPos_Click);
            // 
            // btnKeyboard
            // 
            this.btnKeyboard.Image = global::TostOtomatv1.Properties.Resources.keyboard;
            this.btnKeyboard.Location = new System.Drawing.Point(741, 12);
            this.btnKeyboard.Name = "btnKeyboard";
            this.btnKeyboard.Size = new System.Drawing.Size(88, 51);
            this.btnKeyboard.TabIndex = 40;
            this.btnKeyboard.UseVisualStyleBackColor = true;
            this.btnKeyboard.Click += new System.EventHandler(this.btnKeyboard_Click);
            // 
            // btnRoleTetik
            // 
            this.btnRoleTetik.Location = new System.Drawing.Point(245, 260);
            this.btnRoleTetik.Name = "btnRoleTetik";
            this.btnRoleTetik.Size = new System.Drawing.Size(98, 23);
            this.btnRoleTetik.TabIndex = 41;
            this.btnRoleTetik.Text = "ROLE TETIKLE";
            this.btnRoleTetik.UseVisualStyleBackColor = true;
            this.btnRoleTetik.Click += new System.EventHandler(this.btnRoleTetik_Click);
            // 
            // lblInputStatus
            // 
            this.lblInputStatus.AutoSize = true;
            this.lblInputStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblInputStatus.Location = new System.Drawing.Point(408, 270);
            this.lblInputStatus.Name = "lblInputStatus";
            this.lblInputStatus.Size = new System.Drawing.Size(106, 24);
            this.lblInputStatus.TabIndex = 42;
            this.lblInputStatus.Text = "----------------";
            // 
            // lblAsansorAlt
            // 
            this.lblAsansorAlt.AutoSize = true;
            this.lblAsansorAlt.Location = new System.Drawing.Point(650, 145);
            this.lblAsansorAlt.Name = "lblAsansorAlt";
            this.lblAsansorAlt.Size = new System.Drawing.Size(19, 13);
            this.lblAsansorAlt.TabIndex = 44;
            this.lblAsansorAlt.Text = "----";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(573, 145);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(71, 13);
            this.label5.TabIndex = 43;
            this.label5.Text = "Asansör Ref :";
            // 
            // lblIticiGeride
            // 
            this.lblIticiGeride.AutoSize = true;
            this.lblIticiGeride.Location = new System.Drawing.Point(649, 168);
            this.lblIticiGeride.Name = "lblIticiGeride";
            this.lblIticiGeride.Size = new System.Drawing.Size(19, 13);
            this.lblIticiGeride.TabIndex = 46;
            this.lblIticiGeride.Text = "----";
            this.lblIticiGeride.Click += new System.EventHandler(this.lblIticiGeride_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(573, 168);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(49, 13);
            this.label6.TabIndex = 45;
            this.label6.Text = "Itici Ref :";
            // 
            // lblKasetMotor
            // 
            this.lblKasetMotor.AutoSize = true;
            this.lblKasetMotor.Location = new System.Drawing.Point(649, 197);
            this.lblKasetMotor.Name = "lblKasetMotor";
            this.lblKasetMotor.Size = new System.Drawing.Size(19, 13);
            this.lblKasetMotor.TabIndex = 48;
            this.lblKasetMotor.Text = "----";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(573, 197);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(70, 13);
            this.label7.TabIndex = 47;
            this.label7.Text = "Kaset Motor :";
            // 
            // lblLastResponce
            // 
            this.lblLastResponce.Location = new System.Drawing.Point(134, 18);
            this.lblLastResponce.Name = "lblLastResponce";
            this.lblLastResponce.Size = new System.Drawing.Size(106, 13);
            this.lblLastResponce.TabIndex = 49;
            this.lblLastResponce.Text = "----";
            // 
            // lblProgress
            // 
            this.lblProgress.Location = new System.Drawing.Point(633, 226);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new System.Drawing.Size(50, 13);
            this.lblProgress.TabIndex = 51;
            this.lblProgress.Text = "----";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(573, 226);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(54, 13);
            this.label8.TabIndex = 50;
            this.label8.Text = "Progress :";
            // 
            // lblKomut
            // 
            this.lblKomut.Location = new System.Drawing.Point(633, 250);
            this.lblKomut.Name = "lblKomut";
            this.lblKomut.Size = new System.Drawing.Size(50, 13);
            this.lblKomut.TabIndex = 53;
            this.lblKomut.Text = "----";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(573, 250);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(43, 13);
            this.label9.TabIndex = 52;
            this.label9.Text = "Komut :";
            // 
            // btnTostSelfTest
            // 
            this.btnTostSelfTest.Location = new System.Drawing.Point(245, 307);
            this.btnTostSelfTest.Name = "btnTostSelfTest";
            this.btnTostSelfTest.Size = new System.Drawing.Size(136, 23);
            this.btnTostSelfTest.TabIndex = 54;
            this.btnTostSelfTest.Text = "TOST SELF TEST";
            this.btnTostSelfTest.UseVisualStyleBackColor = true;
            this.btnTostSelfTest.Click += new System.EventHandler(this.btnTostSelfTest_Click);
            // 
            // btnTostDusur2
            // 
            this.btnTostDusur2.Location = new System.Drawing.Point(576, 74);
            this.btnTostDusur2.Name = "btnTostDusur2";
            this.btnTostDusur2.Size = new System.Drawing.Size(120, 23);
            this.btnTostDusur2.TabIndex = 56;
            this.btnTostDusur2.Text = "Tost Düşür 2";
            this.btnTostDusur2.UseVisualStyleBackColor = true;
            this.btnTostDusur2.Click += new System.EventHandler(this.btnTostDusur2_Click);
            // 
            // btnTostDusur1
            // 
            this.btnTostDusur1.Location = new System.Drawing.Point(576, 45);
            this.btnTostDusur1.Name = "btnTostDusur1";
            this.btnTostDusur1.Size = new System.Drawing.Size(120, 23);
            this.btnTostDusur1.TabIndex = 55;
            this.btnTostDusur1.Text = "Tost Düşür 1";
            this.btnTostDusur1.UseVisualStyleBackColor = true;
            this.btnTostDusur1.Click += new System.EventHandler(this.btnTostDusur1_Click);
            // 
            // frmHWTest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(841, 353);
            this.Controls.Add(this.btnTostDusur2);
            this.Controls.Add(this.btnTostDusur1);
            this.Controls.Add(this.btnTostSelfTest);
            this.Controls.Add(this.lblKomut);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.lblProgress);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.lblLastResponce);
            this.Controls.Add(this.lblKasetMotor);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.lblIticiGeride);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lblAsansorAlt);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lblInputStatus);
            this.Controls.Add(this.btnRoleTetik);
            this.Controls.Add(this.btnKeyboard);
            this.Controls.Add(this.btnDrinkPos);
            this.Controls.Add(this.btnDrinkRef);
            this.Controls.Add(this.btnDrinkVer);
            this.Controls.Add(this.lblBos4);
            this.Controls.Add(this.lblBos3);
            this.Controls.Add(this.btnChkSensor4);
            this.Controls.Add(this.btnChkSensor3);
            this.Controls.Add(this.lblBos2);
            this.Controls.Add(this.btnChkSensor2);
            this.Controls.Add(this.lblBos1);
            this.Controls.Add(this.btnChkSensor1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtPisirmeSuresi);
            this.Controls.Add(this.btnTostYap2);
            this.Controls.Add(this.btnTostYap1);
            this.Controls.Add(this.btnKasetMotor2);
            this.Controls.Add(this.btnKasetMotor1);
            this.Controls.Add(this.txtAltTempSet);
            this.Controls.Add(this.txtUstTempSet);
            this.Controls.Add(this.lblAltTemp);
            this.Controls.Add(this.lblUstTemp);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtAsansorPulse);
            this.Controls.Add(this.txtIticiPulse);
            this.Controls.Add(this.btnAsansorRef);
            this.Controls.Add(this.btnAsansorAsagi);
            this.Controls.Add(this.btnAsansorYukari);
            this.Controls.Add(this.btnIticiRef);
            this.Controls.Add(this.btnIticiGeri);
            this.Controls.Add(this.btnIticiIleri);
            this.Controls.Add(this.lblConnectionStatus);
            this.Name = "frmHWTest";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "HWTest";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmHWTest_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnIticiIleri;
        private System.Windows.Forms.Button btnIticiGeri;
        private System.Windows.Forms.Button btnIticiRef;
        private System.Windows.Forms.Button btnAsansorYukari;
        private System.Windows.Forms.Button btnAsansorAsagi;
        private System.Windows.Forms.Button btnAsansorRef;
        private System.Windows.Forms.TextBox txtIticiPulse;
        private System.Windows.Forms.TextBox txtAsansorPulse;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblUstTemp;
        private System.Windows.Forms.Label lblAltTemp;
        private System.Windows.Forms.TextBox txtUstTempSet;
        private System.Windows.Forms.TextBox txtAltTempSet;
        private System.Windows.Forms.Button btnKasetMotor1;
        private System.Windows.Forms.Button btnKasetMotor2;
        private System.Windows.Forms.Button btnTostYap1;
        private System.Windows.Forms.Button btnTostYap2;
        private System.Windows.Forms.TextBox txtPisirmeSuresi;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblBos1;
        private System.Windows.Forms.Button btnChkSensor1;
        private System.Windows.Forms.Label lblBos2;
        private System.Windows.Forms.Button btnChkSensor2;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button btnChkSensor3;
        private System.Windows.Forms.Button btnChkSensor4;
        private System.Windows.Forms.Label lblBos3;
        private System.Windows.Forms.Label lblBos4;
        private System.Windows.Forms.Button btnDrinkVer;
        private System.Windows.Forms.Button btnDrinkRef;
        private System.Windows.Forms.Button btnDrinkPos;
        private System.Windows.Forms.Button btnKeyboard;
        private System.Windows.Forms.Button btnRoleTetik;
        private System.Windows.Forms.Label lblInputStatus;
        private System.Windows.Forms.Label lblAsansorAlt;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblIticiGeride;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblKasetMotor;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblLastResponce;
        private System.Windows.Forms.Label lblProgress;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblKomut;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button btnTostSelfTest;
        private System.Windows.Forms.Button btnTostDusur2;
        private System.Windows.Forms.Button btnTostDusur1;
    }
}
