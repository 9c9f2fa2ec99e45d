namespace TostOtomatv1
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class frmServingUnits : Form
    {
        private tostdbEntities tostdb;
        private IContainer components;
        private BindingSource servingUnitBindingSource;
        private BindingNavigator servingUnitBindingNavigator;
        private ToolStripButton bindingNavigatorAddNewItem;
        private ToolStripLabel bindingNavigatorCountItem;
        private ToolStripButton bindingNavigatorDeleteItem;
        private ToolStripButton bindingNavigatorMoveFirstItem;
        private ToolStripButton bindingNavigatorMovePreviousItem;
        private ToolStripSeparator bindingNavigatorSeparator;
        private ToolStripTextBox bindingNavigatorPositionItem;
        private ToolStripSeparator bindingNavigatorSeparator1;
        private ToolStripButton bindingNavigatorMoveNextItem;
        private ToolStripButton bindingNavigatorMoveLastItem;
        private ToolStripSeparator bindingNavigatorSeparator2;
        private ToolStripButton servingUnitBindingNavigatorSaveItem;
        private CheckBox activeCheckBox;
        private ComboBox adresComboBox;
        private TextBox altSicaklik_SetTextBox;
        private TextBox asansorHiziTextBox;
        private TextBox asansorPos1_StepTextBox;
        private TextBox asansorPos2_StepTextBox;
        private TextBox errorCodeTextBox;
        private TextBox iticiHiziTextBox;
        private TextBox iticiPos1_StepTextBox;
        private TextBox iticiPos2_StepTextBox;
        private TextBox iticiPos3_StepTextBox;
        private TextBox iticiPos4_StepTextBox;
        private TextBox statusTextBox;
        private TextBox totalWorkingTimeTextBox;
        private ComboBox typeComboBox;
        private TextBox unitIdTextBox;
        private TextBox ustMotorTurZamaniTextBox;
        private TextBox ustSicaklik_SetTextBox;
        private TextBox versionTextBox;
        private Button btnKeyboard;
        private Button btnUnit1;
        private Button btnUnit2;
        private Button btnUnit3;
        private Button btnUnit4;
        private Button btnUnit5;
        private Button btnUnit6;
        private Button btnUnit7;
        private Button btnUnit8;
        private Button btnTest;
        private Label lblTip;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmServingUnits));
            this.servingUnitBindingNavigator = new BindingNavigator(this.components);
            this.bindingNavigatorAddNewItem = new ToolStripButton();
            this.bindingNavigatorCountItem = new ToolStripLabel();
            this.bindingNavigatorDeleteItem = new ToolStripButton();
            this.bindingNavigatorMoveFirstItem = new ToolStripButton();
            this.bindingNavigatorMovePreviousItem = new ToolStripButton();
            this.bindingNavigatorSeparator = new ToolStripSeparator();
            this.bindingNavigatorPositionItem = new ToolStripTextBox();
            this.bindingNavigatorSeparator1 = new ToolStripSeparator();
            this.bindingNavigatorMoveNextItem = new ToolStripButton();
            this.bindingNavigatorMoveLastItem = new ToolStripButton();
            this.bindingNavigatorSeparator2 = new ToolStripSeparator();
            this.servingUnitBindingNavigatorSaveItem = new ToolStripButton();
            this.activeCheckBox = new CheckBox();
            this.adresComboBox = new ComboBox();
            this.altSicaklik_SetTextBox = new TextBox();
            this.asansorHiziTextBox = new TextBox();
            this.asansorPos1_StepTextBox = new TextBox();
            this.asansorPos2_StepTextBox = new TextBox();
            this.errorCodeTextBox = new TextBox();
            this.iticiHiziTextBox = new TextBox();
            this.iticiPos1_StepTextBox = new TextBox();
            this.iticiPos2_StepTextBox = new TextBox();
            this.iticiPos3_StepTextBox = new TextBox();
            this.iticiPos4_StepTextBox = new TextBox();
            this.statusTextBox = new TextBox();
            this.totalWorkingTimeTextBox = new TextBox();
            this.typeComboBox = new ComboBox();
            this.unitIdTextBox = new TextBox();
            this.ustMotorTurZamaniTextBox = new TextBox();
            this.ustSicaklik_SetTextBox = new TextBox();
            this.versionTextBox = new TextBox();
            this.btnKeyboard = new Button();
            this.btnUnit1 = new Button();
            this.btnUnit2 = new Button();
            this.btnUnit3 = new Button();
            this.btnUnit4 = new Button();
            this.btnUnit5 = new Button();
            this.btnUnit6 = new Button();
            this.btnUnit7 = new Button();
            this.btnUnit8 = new Button();
            this.btnTest = new Button();
            this.lblTip = new Label();
            this.servingUnitBindingSource = new BindingSource(this.components);
            Label activeLabel = new Label();
            Label adresLabel = new Label();
            Label altSicaklik_SetLabel = new Label();
            Label asansorHiziLabel = new Label();
            Label asansorPos1_StepLabel = new Label();
            Label asansorPos2_StepLabel = new Label();
            Label errorCodeLabel = new Label();
            Label iticiHiziLabel = new Label();
            Label iticiPos1_StepLabel = new Label();
            Label iticiPos2_StepLabel = new Label();
            Label iticiPos3_StepLabel = new Label();
            Label iticiPos4_StepLabel = new Label();
            Label statusLabel = new Label();
            Label totalWorkingTimeLabel = new Label();
            Label typeLabel = new Label();
            Label unitIdLabel = new Label();
            Label ustMotorTurZamaniLabel = new Label();
            Label ustSicaklik_SetLabel = new Label();
            Label versionLabel = new Label();
            ((ISupportInitialize)(this.servingUnitBindingNavigator)).BeginInit();
            this.servingUnitBindingNavigator.SuspendLayout();
            ((ISupportInitialize)(this.servingUnitBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // activeLabel
            // 
            activeLabel.AutoSize = true;
            activeLabel.Location = new Point(24, 119);
            activeLabel.Name = "activeLabel";
            activeLabel.Size = new Size(40, 13);
            activeLabel.TabIndex = 1;
            activeLabel.Text = "Active:";
            // 
            // adresLabel
            // 
            adresLabel.AutoSize = true;
            adresLabel.Location = new Point(24, 147);
            adresLabel.Name = "adresLabel";
            adresLabel.Size = new Size(37, 13);
            adresLabel.TabIndex = 3;
            adresLabel.Text = "Adres:";
            // 
            // altSicaklik_SetLabel
            // 
            altSicaklik_SetLabel.AutoSize = true;
            altSicaklik_SetLabel.Location = new Point(288, 258);
            altSicaklik_SetLabel.Name = "altSicaklik_SetLabel";
            altSicaklik_SetLabel.Size = new Size(81, 13);
            altSicaklik_SetLabel.TabIndex = 5;
            altSicaklik_SetLabel.Text = "Alt Sicaklik Set:";
            // 
            // asansorHiziLabel
            // 
            asansorHiziLabel.AutoSize = true;
            asansorHiziLabel.Location = new Point(24, 177);
            asansorHiziLabel.Name = "asansorHiziLabel";
            asansorHiziLabel.Size = new Size(68, 13);
            asansorHiziLabel.TabIndex = 7;
            asansorHiziLabel.Text = "Asansor Hizi:";
            // 
            // asansorPos1_StepLabel
            // 
            asansorPos1_StepLabel.AutoSize = true;
            asansorPos1_StepLabel.Location = new Point(288, 147);
            asansorPos1_StepLabel.Name = "asansorPos1_StepLabel";
            asansorPos1_StepLabel.Size = new Size(100, 13);
            asansorPos1_StepLabel.TabIndex = 9;
            asansorPos1_StepLabel.Text = "Asansor Pos1 Step:";
            // 
            // asansorPos2_StepLabel
            // 
            asansorPos2_StepLabel.AutoSize = true;
            asansorPos2_StepLabel.Location = new Point(288, 173);
            asansorPos2_StepLabel.Name = "asansorPos2_StepLabel";
            asansorPos2_StepLabel.Size = new Size(100, 13);
            asansorPos2_StepLabel.TabIndex = 11;
            asansorPos2_StepLabel.Text = "Asansor Pos2 Step:";
            // 
            // errorCodeLabel
            // 
            errorCodeLabel.AutoSize = true;
            errorCodeLabel.Location = new Point(24, 359);
            errorCodeLabel.Name = "errorCodeLabel";
            errorCodeLabel.Size = new Size(60, 13);
            errorCodeLabel.TabIndex = 13;
            errorCodeLabel.Text = "Error Code:";
            // 
            // iticiHiziLabel
            // 
            iticiHiziLabel.AutoSize = true;
            iticiHiziLabel.Location = new Point(24, 203);
            iticiHiziLabel.Name = "iticiHiziLabel";
            iticiHiziLabel.Size = new Size(46, 13);
            iticiHiziLabel.TabIndex = 15;
            iticiHiziLabel.Text = "Itici Hizi:";
            // 
            // iticiPos1_StepLabel
            // 
            iticiPos1_StepLabel.AutoSize = true;
            iticiPos1_StepLabel.Location = new Point(24, 229);
            iticiPos1_StepLabel.Name = "iticiPos1_StepLabel";
            iticiPos1_StepLabel.Size = new Size(78, 13);
            iticiPos1_StepLabel.TabIndex = 17;
            iticiPos1_StepLabel.Text = "Itici Pos1 Step:";
            // 
            // iticiPos2_StepLabel
            // 
            iticiPos2_StepLabel.AutoSize = true;
            iticiPos2_StepLabel.Location = new Point(24, 255);
            iticiPos2_StepLabel.Name = "iticiPos2_StepLabel";
            iticiPos2_StepLabel.Size = new Size(78, 13);
            iticiPos2_StepLabel.TabIndex = 19;
            iticiPos2_StepLabel.Text = "Itici Pos2 Step:";
            // 
            // iticiPos3_StepLabel
            // 
            iticiPos3_StepLabel.AutoSize = true;
            iticiPos3_StepLabel.Location = new Point(24, 281);
            iticiPos3_StepLabel.Name = "iticiPos3_StepLabel";
            iticiPos3_StepLabel.Size = new Size(78, 13);
            iticiPos3_StepLabel.TabIndex = 21;
            iticiPos3_StepLabel.Text = "Itici Pos3 Step:";
            // 
            // iticiPos4_StepLabel
            // 
            iticiPos4_StepLabel.AutoSize = true;
            iticiPos4_StepLabel.Location = new Point(24, 307);
            iticiPos4_StepLabel.Name = "iticiPos4_StepLabel";
            iticiPos4_StepLabel.Size = new Size(78, 13);
            iticiPos4_StepLabel.TabIndex = 23;
            iticiPos4_StepLabel.Text = "Itici Pos4 Step:";
            // 
            // statusLabel
            // 
            statusLabel.AutoSize = true;
            statusLabel.Location = new Point(24, 437);
            statusLabel.Name = "statusLabel";
            statusLabel.Size = new Size(40, 13);
            statusLabel.TabIndex = 25;
            statusLabel.Text = "Status:";
            // 
            // totalWorkingTimeLabel
            // 
            totalWorkingTimeLabel.AutoSize = true;
            totalWorkingTimeLabel.Location = new Point(24, 411);
            totalWorkingTimeLabel.Name = "totalWorkingTimeLabel";
            totalWorkingTimeLabel.Size = new Size(103, 13);
            totalWorkingTimeLabel.TabIndex = 27;
            totalWorkingTimeLabel.Text = "Total Working Time:";
            // 
            // typeLabel
            // 
            typeLabel.AutoSize = true;
            typeLabel.Location = new Point(24, 463);
            typeLabel.Name = "typeLabel";
            typeLabel.Size = new Size(34, 13);
            typeLabel.TabIndex = 29;
            typeLabel.Text = "Type:";
            typeLabel.Visible = false;
            // 
            // unitIdLabel
            // 
            unitIdLabel.AutoSize = true;
            unitIdLabel.Location = new Point(24, 333);
            unitIdLabel.Name = "unitIdLabel";
            unitIdLabel.Size = new Size(41, 13);
            unitIdLabel.TabIndex = 31;
            unitIdLabel.Text = "Unit Id:";
            // 
            // ustMotorTurZamaniLabel
            // 
            ustMotorTurZamaniLabel.AutoSize = true;
            ustMotorTurZamaniLabel.Location = new Point(288, 203);
            ustMotorTurZamaniLabel.Name = "ustMotorTurZamaniLabel";
            ustMotorTurZamaniLabel.Size = new Size(113, 13);
            ustMotorTurZamaniLabel.TabIndex = 33;
            ustMotorTurZamaniLabel.Text = "Ust Motor Tur Zamani:";
            // 
            // ustSicaklik_SetLabel
            // 
            ustSicaklik_SetLabel.AutoSize = true;
            ustSicaklik_SetLabel.Location = new Point(288, 232);
            ustSicaklik_SetLabel.Name = "ustSicaklik_SetLabel";
            ustSicaklik_SetLabel.Size = new Size(85, 13);
            ustSicaklik_SetLabel.TabIndex = 35;
            ustSicaklik_SetLabel.Text = "Ust Sicaklik Set:";
            // 
            // versionLabel
            // 
            versionLabel.AutoSize = true;
            versionLabel.Location = new Point(24, 385);
            versionLabel.Name = "versionLabel";
            versionLabel.Size = new Size(45, 13);
            versionLabel.TabIndex = 37;
            versionLabel.Text = "Version:";
            // 
            // servingUnitBindingNavigator
            // 
            this.servingUnitBindingNavigator.AddNewItem = this.bindingNavigatorAddNewItem;
            this.servingUnitBindingNavigator.BindingSource = this.servingUnitBindingSource;
            this.servingUnitBindingNavigator.CountItem = this.bindingNavigatorCountItem;
            this.servingUnitBindingNavigator.DeleteItem = this.bindingNavigatorDeleteItem;
            this.servingUnitBindingNavigator.Items.AddRange(new ToolStripItem[] {
            this.bindingNavigatorMoveFirstItem,
            this.bindingNavigatorMovePreviousItem,
            this.bindingNavigatorSeparator,
            this.bindingNavigatorPositionItem,
            this.bindingNavigatorCountItem,
            this.bindingNavigatorSeparator1,
            this.bindingNavigatorMoveNextItem,
            this.bindingNavigatorMoveLastItem,
            this.bindingNavigatorSeparator2,
            this.bindingNavigatorAddNewItem,
            this.bindingNavigatorDeleteItem,
            this.servingUnitBindingNavigatorSaveItem});
            this.servingUnitBindingNavigator.Location = new Point(0, 0);
            this.servingUnitBindingNavigator.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
            this.servingUnitBindingNavigator.MoveLastItem = this.bindingNavigatorMoveLastItem;
            this.servingUnitBindingNavigator.MoveNextItem = this.bindingNavigatorMoveNextItem;
            this.servingUnitBindingNavigator.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
            this.servingUnitBindingNavigator.Name = "servingUnitBindingNavigator";
            this.servingUnitBindingNavigator.PositionItem = this.bindingNavigatorPositionItem;
            this.servingUnitBindingNavigator.Size = new Size(561, 25);
            this.servingUnitBindingNavigator.TabIndex = 0;
            this.servingUnitBindingNavigator.Text = "bindingNavigator1";
            // 
            // bindingNavigatorAddNewItem
            // 
            this.bindingNavigatorAddNewItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorAddNewItem.Enabled = false;
            this.bindingNavigatorAddNewItem.Image = ((Image)(resources.GetObject("bindingNavigatorAddNewItem.Image")));
            this.bindingNavigatorAddNewItem.Name = "bindingNavigatorAddNewItem";
            this.bindingNavigatorAddNewItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorAddNewItem.Size = new Size(23, 22);
            this.bindingNavigatorAddNewItem.Text = "Add new";
            // 
            // bindingNavigatorCountItem
            // 
            this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
            this.bindingNavigatorCountItem.Size = new Size(35, 22);
            this.bindingNavigatorCountItem.Text = "of {0}";
            this.bindingNavigatorCountItem.ToolTipText = "Total number of items";
            // 
            // bindingNavigatorDeleteItem
            // 
            this.bindingNavigatorDeleteItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorDeleteItem.Enabled = false;
            this.bindingNavigatorDeleteItem.Image = ((Image)(resources.GetObject("bindingNavigatorDeleteItem.Image")));
            this.bindingNavigatorDeleteItem.Name = "bindingNavigatorDeleteItem";
            this.bindingNavigatorDeleteItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorDeleteItem.Size = new Size(23, 22);
            this.bindingNavigatorDeleteItem.Text = "Delete";
            // 
            // bindingNavigatorMoveFirstItem
            // 
            this.bindingNavigatorMoveFirstItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveFirstItem.Enabled = false;
            this.bindingNavigatorMoveFirstItem.Image = ((Image)(resources.GetObject("bindingNavigatorMoveFirstItem.Image")));
            this.bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
            this.bindingNavigatorMoveFirstItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveFirstItem.Size = new Size(23, 22);
            this.bindingNavigatorMoveFirstItem.Text = "Move first";
            // 
            // bindingNavigatorMovePreviousItem
            // 
            this.bindingNavigatorMovePreviousItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMovePreviousItem.Enabled = false;
            this.bindingNavigatorMovePreviousItem.Image = ((Image)(resources.GetObject("bindingNavigatorMovePreviousItem.Image")));
            this.bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
            this.bindingNavigatorMovePreviousItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMovePreviousItem.Size = new Size(23, 22);
            this.bindingNavigatorMovePreviousItem.Text = "Move previous";
            // 
            // bindingNavigatorSeparator
            // 
            this.bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
            this.bindingNavigatorSeparator.Size = new Size(6, 25);
            // 
            // bindingNavigatorPositionItem
            // 
            this.bindingNavigatorPositionItem.AccessibleName = "Position";
            this.bindingNavigatorPositionItem.AutoSize = false;
            this.bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
            this.bindingNavigatorPositionItem.Size = new Size(50, 23);
            this.bindingNavigatorPositionItem.Text = "0";
            this.bindingNavigatorPositionItem.ToolTipText = "Current position";
            // 
            // bindingNavigatorSeparator1
            // 
            this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            this.bindingNavigatorSeparator1.Size = new Size(6, 25);
            // 
            // bindingNavigatorMoveNextItem
            // 
            this.bindingNavigatorMoveNextItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveNextItem.Enabled = false;
            this.bindingNavigatorMoveNextItem.Image = ((Image)(resources.GetObject("bindingNavigatorMoveNextItem.Image")));
            this.bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
            this.bindingNavigatorMoveNextItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveNextItem.Size = new Size(23, 22);
            this.bindingNavigatorMoveNextItem.Text = "Move next";
            // 
            // bindingNavigatorMoveLastItem
            // 
            this.bindingNavigatorMoveLastItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveLastItem.Enabled = false;
            this.bindingNavigatorMoveLastItem.Image = ((Image)(resources.GetObject("bindingNavigatorMoveLastItem.Image")));
            this.bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
            this.bindingNavigatorMoveLastItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveLastItem.Size = new Size(23, 22);
            this.bindingNavigatorMoveLastItem.Text = "Move last";
            // 
            // bindingNavigatorSeparator2
            // 
            this.bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
            this.bindingNavigatorSeparator2.Size = new Size(6, 25);
            // 
            // servingUnitBindingNavigatorSaveItem
            // 
            this.servingUnitBindingNavigatorSaveItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.servingUnitBindingNavigatorSaveItem.Image = ((Image)(resources.GetObject("servingUnitBindingNavigatorSaveItem.Image")));
            this.servingUnitBindingNavigatorSaveItem.Name = "servingUnitBindingNavigatorSaveItem";
            this.servingUnitBindingNavigatorSaveItem.Size = new Size(23, 22);
            this.servingUnitBindingNavigatorSaveItem.Text = "Save Data";
            this.servingUnitBindingNavigatorSaveItem.Click += new EventHandler(this.servingUnitBindingNavigatorSaveItem_Click);
            // 
            // activeCheckBox
            // 
            this.activeCheckBox.DataBindings.Add(new Binding("Checked", this.servingUnitBindingSource, "Active", true));
            this.activeCheckBox.Location = new Point(143, 114);
            this.activeCheckBox.Name = "activeCheckBox";
            this.activeCheckBox.Size = new Size(121, 24);
            this.activeCheckBox.TabIndex = 2;
            this.activeCheckBox.UseVisualStyleBackColor = true;
            // 
            // adresComboBox
            // 
            this.adresComboBox.DataBindings.Add(new Binding("Text", this.servingUnitBindingSource, "Adres", true));
            this.adresComboBox.Enabled = false;
            this.adresComboBox.FormattingEnabled = true;
            this.adresComboBox.Location = new Point(143, 144);
            this.adresComboBox.Name = "adresComboBox";
            this.adresComboBox.Size = new Size(121, 21);
            this.adresComboBox.TabIndex = 4;
            // 
            // altSicaklik_SetTextBox
            // 
            this.altSicaklik_SetTextBox.DataBindings.Add(new Binding("Text", this.servingUnitBindingSource, "AltSicaklik_Set", true));
            this.altSicaklik_SetTextBox.Location = new Point(407, 255);
            this.altSicaklik_SetTextBox.Name = "altSicaklik_SetTextBox";
            this.altSicaklik_SetTextBox.Size = new Size(121, 20);
            this.altSicaklik_SetTextBox.TabIndex = 6;
            // 
            // asansorHiziTextBox
            // 
            this.asansorHiziTextBox.DataBindings.Add(new Binding("Text", this.servingUnitBindingSource, "AsansorHizi", true));
            this.asansorHiziTextBox.Location = new Point(143, 174);
            this.asansorHiziTextBox.Name = "asansorHiziTextBox";
            this.asansorHiziTextBox.Size = new Size(121, 20);
            this.asansorHiziTextBox.TabIndex = 8;
            // 
            // asansorPos1_StepTextBox
            // 
            this.asansorPos1_StepTextBox.DataBindings.Add(new Binding("Text", this.servingUnitBindingSource, "AsansorPos1_Step", true));
            this.asansorPos1_StepTextBox.Location = new Point(407, 144);
            this.asansorPos1_StepTextBox.Name = "asansorPos1_StepTextBox";
            this.asansorPos1_StepTextBox.Size = new Size(121, 20);
            this.asansorPos1_StepTextBox.TabIndex = 10;
            // 
            // asansorPos2_StepTextBox
            // 
            this.asansorPos2_StepTextBox.DataBindings.Add(new Binding("Text", this.servingUnitBindingSource, "AsansorPos2_Step", true));
            this.asansorPos2_StepTextBox.Location = new Point(407, 170);
            this.asansorPos2_StepTextBox.Name = "asansorPos2_StepTextBox";
            this.asansorPos2_StepTextBox.Size = new Size(121, 20);
            this.asansorPos2_StepTextBox.TabIndex = 12;
            // 
            // errorCodeTextBox
            // 
            this.errorCodeTextBox.DataBindings.Add(new Binding("Text", this.servingUnitBindingSource, "ErrorCode", true));
            this.errorCodeTextBox.Location = new Point(143, 356);
            this.errorCodeTextBox.Name = "errorCodeTextBox";
            this.errorCodeTextBox.ReadOnly = true;
            this.errorCodeTextBox.Size = new Size(121, 20);
            this.errorCodeTextBox.TabIndex = 14;
            // 
            // iticiHiziTextBox
            // 
            this.iticiHiziTextBox.DataBindings.Add(new Binding("Text", this.servingUnitBindingSource, "IticiHizi", true));
            this.iticiHiziTextBox.Location = new Point(143, 200);
            this.iticiHiziTextBox.Name = "iticiHiziTextBox";
            this.iticiHiziTextBox.Size = new Size(121, 20);
            this.iticiHiziTextBox.TabIndex = 16;
            // 
            // iticiPos1_StepTextBox
            // 
            this.iticiPos1_StepTextBox.DataBindings.Add(new Binding("Text", this.servingUnitBindingSource, "IticiPos1_Step", true));
            this.iticiPos1_StepTextBox.Location = new Point(143, 226);
            this.iticiPos1_StepTextBox.Name = "iticiPos1_StepTextBox";
            this.iticiPos1_StepTextBox.Size = new Size(121, 20);
            this.iticiPos1_StepTextBox.TabIndex = 18;
            // 
            // iticiPos2_StepTextBox
            // 
            this.iticiPos2_StepTextBox.DataBindings.Add(new Binding("Text", this.servingUnitBindingSource, "IticiPos2_Step", true));
            this.iticiPos2_StepTextBox.Location = new Point(143, 252);
            this.iticiPos2_StepTextBox.Name = "iticiPos2_StepTextBox";
            this.iticiPos2_StepTextBox.Size = new Size(121, 20);
            this.iticiPos2_StepTextBox.TabIndex = 20;
            // 
            // iticiPos3_StepTextBox
            // 
            this.iticiPos3_StepTextBox.DataBindings.Add(new Binding("Text", this.servingUnitBindingSource, "IticiPos3_Step", true));
            this.iticiPos3_StepTextBox.Location = new Point(143, 278);
            this.iticiPos3_StepTextBox.Name = "iticiPos3_StepTextBox";
            this.iticiPos3_StepTextBox.Size = new Size(121, 20);
            this.iticiPos3_StepTextBox.TabIndex = 22;
            // 
            // iticiPos4_StepTextBox
            // 
            this.iticiPos4_StepTextBox.DataBindings.Add(new Binding("Text", this.servingUnitBindingSource, "IticiPos4_Step", true));
            this.iticiPos4_StepTextBox.Location = new Point(143, 304);
            this.iticiPos4_StepTextBox.Name = "iticiPos4_StepTextBox";
            this.iticiPos4_StepTextBox.Size = new Size(121, 20);
            this.iticiPos4_StepTextBox.TabIndex = 24;
            // 
            // statusTextBox
            // 
            this.statusTextBox.DataBindings.Add(new Binding("Text", this.servingUnitBindingSource, "Status", true));
            this.statusTextBox.Location = new Point(143, 434);
            this.statusTextBox.Name = "statusTextBox";
            this.statusTextBox.ReadOnly = true;
            this.statusTextBox.Size = new Size(121, 20);
            this.statusTextBox.TabIndex = 26;
            // 
            // totalWorkingTimeTextBox
            // 
            this.totalWorkingTimeTextBox.DataBindings.Add(new Binding("Text", this.servingUnitBindingSource, "TotalWorkingTime", true));
            this.totalWorkingTimeTextBox.Location = new Point(143, 408);
            this.totalWorkingTimeTextBox.Name = "totalWorkingTimeTextBox";
            this.totalWorkingTimeTextBox.ReadOnly = true;
            this.totalWorkingTimeTextBox.Size = new Size(121, 20);
            this.totalWorkingTimeTextBox.TabIndex = 28;
            // 
            // typeComboBox
            // 
            this.typeComboBox.DataBindings.Add(new Binding("Text", this.servingUnitBindingSource, "Type", true));
            this.typeComboBox.Enabled = false;
            this.typeComboBox.FormattingEnabled = true;
            this.typeComboBox.Location = new Point(143, 460);
            this.typeComboBox.Name = "typeComboBox";
            this.typeComboBox.Size = new Size(121, 21);
            this.typeComboBox.TabIndex = 30;
            this.typeComboBox.Visible = false;
            // 
            // unitIdTextBox
            // 
            this.unitIdTextBox.DataBindings.Add(new Binding("Text", this.servingUnitBindingSource, "UnitId", true));
            this.unitIdTextBox.Location = new Point(143, 330);
            this.unitIdTextBox.Name = "unitIdTextBox";
            this.unitIdTextBox.ReadOnly = true;
            this.unitIdTextBox.Size = new Size(121, 20);
            this.unitIdTextBox.TabIndex = 32;
            // 
            // ustMotorTurZamaniTextBox
            // 
            this.ustMotorTurZamaniTextBox.DataBindings.Add(new Binding("Text", this.servingUnitBindingSource, "UstMotorTurZamani", true));
            this.ustMotorTurZamaniTextBox.Location = new Point(407, 200);
            this.ustMotorTurZamaniTextBox.Name = "ustMotorTurZamaniTextBox";
            this.ustMotorTurZamaniTextBox.Size = new Size(121, 20);
            this.ustMotorTurZamaniTextBox.TabIndex = 34;
            // 
            // ustSicaklik_SetTextBox
            // 
            this.ustSicaklik_SetTextBox.DataBindings.Add(new Binding("Text", this.servingUnitBindingSource, "UstSicaklik_Set", true));
            this.ustSicaklik_SetTextBox.Location = new Point(407, 229);
            this.ustSicaklik_SetTextBox.Name = "ustSicaklik_SetTextBox";
            this.ustSicaklik_SetTextBox.Size = new Size(121, 20);
            this.ustSicaklik_SetTextBox.TabIndex = 36;
            // 
            // versionTextBox
            // 
            this.versionTextBox.DataBindings.Add(new Binding("Text", this.servingUnitBindingSource, "Version", true));
            this.versionTextBox.Location = new Point(143, 382);
            this.versionTextBox.Name = "versionTextBox";
            this.versionTextBox.ReadOnly = true;
            this.versionTextBox.Size = new Size(121, 20);
            this.versionTextBox.TabIndex = 38;
            // 
            // btnKeyboard
            // 
            this.btnKeyboard.Image = global::TostOtomatv1.Properties.Resources.keyboard;
            this.btnKeyboard.Location = new Point(461, 25);
            this.btnKeyboard.Name = "btnKeyboard";
            this.btnKeyboard.Size = new Size(88, 51);
            this.btnKeyboard.TabIndex = 39;
            this.btnKeyboard.UseVisualStyleBackColor = true;
            this.btnKeyboard.Click += new EventHandler(this.btnKeyboard_Click);
            // 
            // btnUnit1
            // 
            this.btnUnit1.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.btnUnit1.Location = new Point(12, 28);
            this.btnUnit1.Name = "btnUnit1";
            this.btnUnit1.Size = new Size(48, 48);
            this.btnUnit1.TabIndex = 40;
            this.btnUnit1.Text = "1";
            this.btnUnit1.UseVisualStyleBackColor = true;
            // 
            // btnUnit2
            // 
            this.btnUnit2.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.btnUnit2.Location = new Point(66, 28);
            this.btnUnit2.Name = "btnUnit2";
            this.btnUnit2.Size = new Size(48, 48);
            this.btnUnit2.TabIndex = 41;
            this.btnUnit2.Text = "2";
            this.btnUnit2.UseVisualStyleBackColor = true;
            // 
            // btnUnit3
            // 
            this.btnUnit3.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.btnUnit3.Location = new Point(120, 28);
            this.btnUnit3.Name = "btnUnit3";
            this.btnUnit3.Size = new Size(48, 48);
            this.btnUnit3.TabIndex = 42;
            this.btnUnit3.Text = "3";
            this.btnUnit3.UseVisualStyleBackColor = true;
            // 
            // btnUnit4
            // 
            this.btnUnit4.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.btnUnit4.Location = new Point(174, 28);
            this.btnUnit4.Name = "btnUnit4";
            this.btnUnit4.Size = new Size(48, 48);
            this.btnUnit4.TabIndex = 43;
            this.btnUnit4.Text = "4";
            this.btnUnit4.UseVisualStyleBackColor = true;
            // 
            // btnUnit5
            // 
            this.btnUnit5.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.btnUnit5.Location = new Point(228, 28);
            this.btnUnit5.Name = "btnUnit5";
            this.btnUnit5.Size = new Size(48, 48);
            this.btnUnit5.TabIndex = 44;
            this.btnUnit5.Text = "5";
            this.btnUnit5.UseVisualStyleBackColor = true;
            // 
            // btnUnit6
            // 
            this.btnUnit6.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.btnUnit6.Location = new Point(282, 28);
            this.btnUnit6.Name = "btnUnit6";
            this.btnUnit6.Size = new Size(48, 48);
            this.btnUnit6.TabIndex = 45;
            this.btnUnit6.Text = "6";
            this.btnUnit6.UseVisualStyleBackColor = true;
            // 
            // btnUnit7
            // 
            this.btnUnit7.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.btnUnit7.Location = new Point(336, 28);
            this.btnUnit7.Name = "btnUnit7";
            this.btnUnit7.Size = new Size(48, 48);
            this.btnUnit7.TabIndex = 46;
            this.btnUnit7.Text = "7";
            this.btnUnit7.UseVisualStyleBackColor = true;
            // 
            // btnUnit8
            // 
            this.btnUnit8.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.btnUnit8.Location = new Point(390, 28);
            this.btnUnit8.Name = "btnUnit8";
            this.btnUnit8.Size = new Size(48, 48);
            this.btnUnit8.TabIndex = 47;
            this.btnUnit8.Text = "8";
            this.btnUnit8.UseVisualStyleBackColor = true;
            // 
            // btnTest
            // 
            this.btnTest.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.btnTest.Location = new Point(342, 319);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new Size(123, 27);
            this.btnTest.TabIndex = 48;
            this.btnTest.Text = "Test Unit";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new EventHandler(this.btnTest_Click);
            // 
            // lblTip
            // 
            this.lblTip.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.lblTip.Location = new Point(14, 86);
            this.lblTip.Name = "lblTip";
            this.lblTip.Size = new Size(100, 23);
            this.lblTip.TabIndex = 49;
            this.lblTip.Text = "--------";
            this.lblTip.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // servingUnitBindingSource
            // 
            this.servingUnitBindingSource.DataSource = typeof(ServingUnit);
            this.servingUnitBindingSource.PositionChanged += new EventHandler(this.servingUnitBindingSource_PositionChanged);
            // 
            // frmServingUnits
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(561, 491);
            this.Controls.Add(this.lblTip);
            this.Controls.Add(this.btnTest);
            this.Controls.Add(this.btnUnit8);
            this.Controls.Add(this.btnUnit7);
            this.Controls.Add(this.btnUnit6);
            this.Controls.Add(this.btnUnit5);
            this.Controls.Add(this.btnUnit4);
            this.Controls.Add(this.btnUnit3);
            this.Controls.Add(this.btnUnit2);
            this.Controls.Add(this.btnUnit1);
            this.Controls.Add(this.btnKeyboard);
            this.Controls.Add(activeLabel);
            this.Controls.Add(this.activeCheckBox);
            this.Controls.Add(adresLabel);
            this.Controls.Add(this.adresComboBox);
            this.Controls.Add(altSicaklik_SetLabel);
            this.Controls.Add(this.altSicaklik_SetTextBox);
            this.Controls.Add(asansorHiziLabel);
            this.Controls.Add(this.asansorHiziTextBox);
            this.Controls.Add(asansorPos1_StepLabel);
            this.Controls.Add(this.asansorPos1_StepTextBox);
            this.Controls.Add(asansorPos2_StepLabel);
            this.Controls.Add(this.asansorPos2_StepTextBox);
            this.Controls.Add(errorCodeLabel);
            this.Controls.Add(this.errorCodeTextBox);
            this.Controls.Add(iticiHiziLabel);
            this.Controls.Add(this.iticiHiziTextBox);
            this.Controls.Add(iticiPos1_StepLabel);
            this.Controls.Add(this.iticiPos1_StepTextBox);
            this.Controls.Add(iticiPos2_StepLabel);
            this.Controls.Add(this.iticiPos2_StepTextBox);
            this.Controls.Add(iticiPos3_StepLabel);
            this.Controls.Add(this.iticiPos3_StepTextBox);
            this.Controls.Add(iticiPos4_StepLabel);
            this.Controls.Add(this.iticiPos4_StepTextBox);
            this.Controls.Add(statusLabel);
            this.Controls.Add(this.statusTextBox);
            this.Controls.Add(totalWorkingTimeLabel);
            this.Controls.Add(this.totalWorkingTimeTextBox);
            this.Controls.Add(typeLabel);
            this.Controls.Add(this.typeComboBox);
            this.Controls.Add(unitIdLabel);
            this.Controls.Add(this.unitIdTextBox);
            this.Controls.Add(ustMotorTurZamaniLabel);
            this.Controls.Add(this.ustMotorTurZamaniTextBox);
            this.Controls.Add(ustSicaklik_SetLabel);
            this.Controls.Add(this.ustSicaklik_SetTextBox);
            this.Controls.Add(versionLabel);
            this.Controls.Add(this.versionTextBox);
            this.Controls.Add(this.servingUnitBindingNavigator);
            this.Name = "frmServingUnits";
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Serving Units";
            this.FormClosing += new FormClosingEventHandler(this.frmServingUnits_FormClosing);
            this.Load += new EventHandler(this.frmServingUnits_Load);
            ((ISupportInitialize)(this.servingUnitBindingNavigator)).EndInit();
            this.servingUnitBindingNavigator.ResumeLayout(false);
            this.servingUnitBindingNavigator.PerformLayout();
            ((ISupportInitialize)(this.servingUnitBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
