using System;
namespace NALYSIS.GUI
{
    partial class Form2
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.WheelDiaBox = new System.Windows.Forms.GroupBox();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.wheelDiaUpDown = new System.Windows.Forms.NumericUpDown();
            this.commportPnl = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.BaudRateComboBox = new System.Windows.Forms.ComboBox();
            this.button11 = new System.Windows.Forms.Button();
            this.CommportComboBox = new System.Windows.Forms.ComboBox();
            this.SetlocoIdBox = new System.Windows.Forms.GroupBox();
            this.localIdTextBox = new System.Windows.Forms.TextBox();
            this.button4 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.DateTimePickerBox = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.binaryRadioBtn = new System.Windows.Forms.RadioButton();
            this.asciiRadioBtn = new System.Windows.Forms.RadioButton();
            this.CancelRTCSendBtn = new System.Windows.Forms.Button();
            this.OKRTCSendBtn = new System.Windows.Forms.Button();
            this.timePicker = new System.Windows.Forms.DateTimePicker();
            this.datePicker = new System.Windows.Forms.DateTimePicker();
            this.SetExtendedPerfBox = new System.Windows.Forms.GroupBox();
            this.button7 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.extendedPerfUpDown = new System.Windows.Forms.NumericUpDown();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.progressBarPanel = new System.Windows.Forms.Panel();
            this.FileNameLbl = new System.Windows.Forms.Label();
            this.TimeRemainingLbl = new System.Windows.Forms.Label();
            this.pnlUpdateProgressBar = new System.Windows.Forms.ProgressBar();
            this.PeriodicIntervalBox = new System.Windows.Forms.GroupBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.EotTypeComboBox = new System.Windows.Forms.ComboBox();
            this.button36 = new System.Windows.Forms.Button();
            this.button35 = new System.Windows.Forms.Button();
            this.groupBoxVigilanceTiming = new System.Windows.Forms.GroupBox();
            this.VigTimingComboBox = new System.Windows.Forms.ComboBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.speedTextBox = new System.Windows.Forms.TextBox();
            this.tmcScaleTextBox = new System.Windows.Forms.NumericUpDown();
            this.label20 = new System.Windows.Forms.Label();
            this.nbrAxlesTextBox = new System.Windows.Forms.NumericUpDown();
            this.wheelDiaTextBox = new System.Windows.Forms.NumericUpDown();
            this.evrPprComboBox = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.customerIdTextBox = new System.Windows.Forms.TextBox();
            this.Diameterlbl = new System.Windows.Forms.Label();
            this.locoIdTextBox = new System.Windows.Forms.MaskedTextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.tmcThresTextBox = new System.Windows.Forms.MaskedTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.labelThresholdSpeed = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.labelThresholdBrakePipe = new System.Windows.Forms.Label();
            this.labelThresholdBrakeCylinder = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dbvThresTextBox = new System.Windows.Forms.MaskedTextBox();
            this.bpThresTextBox = new System.Windows.Forms.MaskedTextBox();
            this.bcThresTextBox = new System.Windows.Forms.MaskedTextBox();
            this.periodicIntervalTextBox = new System.Windows.Forms.MaskedTextBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.CgRadioBtn = new System.Windows.Forms.RadioButton();
            this.UicRadioBtn = new System.Windows.Forms.RadioButton();
            this.SaRadioBtn = new System.Windows.Forms.RadioButton();
            this.FraRadioBtn = new System.Windows.Forms.RadioButton();
            this.button31 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.lkeyGrpBox = new System.Windows.Forms.GroupBox();
            this.userKeyTextBox = new System.Windows.Forms.MaskedTextBox();
            this.button9 = new System.Windows.Forms.Button();
            this.button10 = new System.Windows.Forms.Button();
            this.kenGenGroupBox = new System.Windows.Forms.GroupBox();
            this.button14 = new System.Windows.Forms.Button();
            this.EmailTextBox = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.UserNameTextBox = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.keyGenBox = new System.Windows.Forms.MaskedTextBox();
            this.button13 = new System.Windows.Forms.Button();
            this.button12 = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.NfPprComboBox = new System.Windows.Forms.ComboBox();
            this.button39 = new System.Windows.Forms.Button();
            this.button40 = new System.Windows.Forms.Button();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.button41 = new System.Windows.Forms.Button();
            this.LatchCheckBox = new System.Windows.Forms.CheckBox();
            this.PressUnitsComboBox = new System.Windows.Forms.ComboBox();
            this.MetricComboBox = new System.Windows.Forms.ComboBox();
            this.SpeedIndicatorBox = new System.Windows.Forms.GroupBox();
            this.label45 = new System.Windows.Forms.Label();
            this.SpeedoUnitsGroupBox = new System.Windows.Forms.GroupBox();
            this.imperialRadioBtn = new System.Windows.Forms.RadioButton();
            this.metricRadioBtn = new System.Windows.Forms.RadioButton();
            this.PprComboBox = new System.Windows.Forms.ComboBox();
            this.WheelDiameterSettingBox = new System.Windows.Forms.NumericUpDown();
            this.OverspeedSettingBox = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.button15 = new System.Windows.Forms.Button();
            this.button16 = new System.Windows.Forms.Button();
            this.SpeedIndicatorBox = new System.Windows.Forms.GroupBox();
            this.label45 = new System.Windows.Forms.Label();
            this.SpeedoUnitsGroupBox = new System.Windows.Forms.GroupBox();
            this.imperialRadioBtn = new System.Windows.Forms.RadioButton();
            this.metricRadioBtn = new System.Windows.Forms.RadioButton();
            this.PprComboBox = new System.Windows.Forms.ComboBox();
            this.WheelDiameterSettingBox = new System.Windows.Forms.NumericUpDown();
            this.OverspeedSettingBox = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.button15 = new System.Windows.Forms.Button();
            this.button16 = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.WebBrowserBox = new System.Windows.Forms.GroupBox();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.ChamberTstSetupBox = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.SaerSerialNumberBox = new System.Windows.Forms.TextBox();
            this.label97 = new System.Windows.Forms.Label();
            this.button17 = new System.Windows.Forms.Button();
            this.button18 = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.AdminPrivGroupBox = new System.Windows.Forms.GroupBox();
            this.passwordBox = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.button19 = new System.Windows.Forms.Button();
            this.button20 = new System.Windows.Forms.Button();
            this.MilePostBox = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.MilePostDecending = new System.Windows.Forms.RadioButton();
            this.MilePostAscending = new System.Windows.Forms.RadioButton();
            this.MilePostSetting = new System.Windows.Forms.NumericUpDown();
            this.label21 = new System.Windows.Forms.Label();
            this.button21 = new System.Windows.Forms.Button();
            this.button22 = new System.Windows.Forms.Button();
            this.DiameterChangeBox = new System.Windows.Forms.GroupBox();
            this.DiameterChangeSetting = new System.Windows.Forms.NumericUpDown();
            this.label22 = new System.Windows.Forms.Label();
            this.button23 = new System.Windows.Forms.Button();
            this.button24 = new System.Windows.Forms.Button();
            this.PlotSignalsGroupBox = new System.Windows.Forms.GroupBox();
            this.button25 = new System.Windows.Forms.Button();
            this.button27 = new System.Windows.Forms.Button();
            this.PanelPlotItemCheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.SetSignalsBox = new System.Windows.Forms.GroupBox();
            this.AnalogInSpare4ComBox = new System.Windows.Forms.ComboBox();
            this.label44 = new System.Windows.Forms.Label();
            this.DigitalInSpare18ComBox = new System.Windows.Forms.ComboBox();
            this.label43 = new System.Windows.Forms.Label();
            this.DigitalInSpare17ComBox = new System.Windows.Forms.ComboBox();
            this.DigitalInSpare16ComBox = new System.Windows.Forms.ComboBox();
            this.DigitalInSpare15ComBox = new System.Windows.Forms.ComboBox();
            this.DigitalInSpare14ComBox = new System.Windows.Forms.ComboBox();
            this.label42 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.DigitalInSpare13ComBox = new System.Windows.Forms.ComboBox();
            this.DigitalInSpare12ComBox = new System.Windows.Forms.ComboBox();
            this.DigitalInSpare11ComBox = new System.Windows.Forms.ComboBox();
            this.label38 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.DigitalInSpare10ComBox = new System.Windows.Forms.ComboBox();
            this.label35 = new System.Windows.Forms.Label();
            this.DigitalInSpare8ComBox = new System.Windows.Forms.ComboBox();
            this.DigitalInSpare9ComBox = new System.Windows.Forms.ComboBox();
            this.DigitalInSpare7ComBox = new System.Windows.Forms.ComboBox();
            this.DigitalInSpare6ComBox = new System.Windows.Forms.ComboBox();
            this.DigitalInSpare5ComBox = new System.Windows.Forms.ComboBox();
            this.label28 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.DigitalInSpare4ComBox = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.DigitalInSpare3ComBox = new System.Windows.Forms.ComboBox();
            this.DigitalInSpare2ComBox = new System.Windows.Forms.ComboBox();
            this.AnalogInSpare3ComBox = new System.Windows.Forms.ComboBox();
            this.DigitalInSpare1ComBox = new System.Windows.Forms.ComboBox();
            this.AnalogInSpare2ComBox = new System.Windows.Forms.ComboBox();
            this.AnalogInSpare1ComBox = new System.Windows.Forms.ComboBox();
            this.button32 = new System.Windows.Forms.Button();
            this.label29 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.button33 = new System.Windows.Forms.Button();
            this.button34 = new System.Windows.Forms.Button();
            this.PprDiaBox = new System.Windows.Forms.GroupBox();
            this.button37 = new System.Windows.Forms.Button();
            this.button38 = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.NcorderUnitsGroupBox = new System.Windows.Forms.GroupBox();
            this.label47 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.button42 = new System.Windows.Forms.Button();
            this.button43 = new System.Windows.Forms.Button();
            this.WheelDiaBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wheelDiaUpDown)).BeginInit();
            this.commportPnl.SuspendLayout();
            this.SetlocoIdBox.SuspendLayout();
            this.DateTimePickerBox.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SetExtendedPerfBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.extendedPerfUpDown)).BeginInit();
            this.progressBarPanel.SuspendLayout();
            this.PeriodicIntervalBox.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBoxVigilanceTiming.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tmcScaleTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbrAxlesTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wheelDiaTextBox)).BeginInit();
            this.groupBox5.SuspendLayout();
            this.lkeyGrpBox.SuspendLayout();
            this.kenGenGroupBox.SuspendLayout();
            this.SpeedIndicatorBox.SuspendLayout();
            this.SpeedoUnitsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WheelDiameterSettingBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OverspeedSettingBox)).BeginInit();
            this.WebBrowserBox.SuspendLayout();
            this.ChamberTstSetupBox.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.AdminPrivGroupBox.SuspendLayout();
            this.MilePostBox.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MilePostSetting)).BeginInit();
            this.DiameterChangeBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DiameterChangeSetting)).BeginInit();
            this.PlotSignalsGroupBox.SuspendLayout();
            this.SetSignalsBox.SuspendLayout();
            this.PprDiaBox.SuspendLayout();
            this.NcorderUnitsGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // WheelDiaBox
            // 
            this.WheelDiaBox.Controls.Add(this.button2);
            this.WheelDiaBox.Controls.Add(this.button1);
            this.WheelDiaBox.Controls.Add(this.wheelDiaUpDown);
            this.WheelDiaBox.Location = new System.Drawing.Point(28, 142);
            this.WheelDiaBox.Name = "WheelDiaBox";
            this.WheelDiaBox.Size = new System.Drawing.Size(181, 100);
            this.WheelDiaBox.TabIndex = 1;
            this.WheelDiaBox.TabStop = false;
            this.WheelDiaBox.Text = "Wheel Diameter";
            this.WheelDiaBox.Visible = false;
            // 
            // button2
            // 
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(92, 55);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(70, 23);
            this.button2.TabIndex = 51;
            this.button2.Text = "Cancel";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button1.Location = new System.Drawing.Point(6, 55);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(70, 23);
            this.button1.TabIndex = 50;
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // wheelDiaUpDown
            // 
            this.wheelDiaUpDown.DecimalPlaces = 1;
            this.wheelDiaUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.wheelDiaUpDown.Location = new System.Drawing.Point(6, 29);
            this.wheelDiaUpDown.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.wheelDiaUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.wheelDiaUpDown.Name = "wheelDiaUpDown";
            this.wheelDiaUpDown.Size = new System.Drawing.Size(69, 20);
            this.wheelDiaUpDown.TabIndex = 1;
            this.wheelDiaUpDown.Value = new decimal(new int[] {
            400,
            0,
            0,
            65536});
            // 
            // commportPnl
            // 
            this.commportPnl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.commportPnl.Controls.Add(this.label12);
            this.commportPnl.Controls.Add(this.label11);
            this.commportPnl.Controls.Add(this.BaudRateComboBox);
            this.commportPnl.Controls.Add(this.button11);
            this.commportPnl.Controls.Add(this.CommportComboBox);
            this.commportPnl.Location = new System.Drawing.Point(232, 235);
            this.commportPnl.Name = "commportPnl";
            this.commportPnl.Size = new System.Drawing.Size(134, 137);
            this.commportPnl.TabIndex = 34;
            this.commportPnl.Visible = false;
            this.commportPnl.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.commportPnl_MouseDoubleClick);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(10, 22);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(26, 13);
            this.label12.TabIndex = 31;
            this.label12.Text = "Port";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(10, 64);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(24, 13);
            this.label11.TabIndex = 30;
            this.label11.Text = "bps";
            // 
            // BaudRateComboBox
            // 
            this.BaudRateComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BaudRateComboBox.FormattingEnabled = true;
            this.BaudRateComboBox.Items.AddRange(new object[] {
            "2400",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200",
            "230400",
            "345600",
            "460800",
            "921600"});
            this.BaudRateComboBox.Location = new System.Drawing.Point(55, 61);
            this.BaudRateComboBox.Name = "BaudRateComboBox";
            this.BaudRateComboBox.Size = new System.Drawing.Size(70, 21);
            this.BaudRateComboBox.TabIndex = 29;
            // 
            // button11
            // 
            this.button11.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button11.Location = new System.Drawing.Point(55, 100);
            this.button11.Name = "button11";
            this.button11.Size = new System.Drawing.Size(70, 23);
            this.button11.TabIndex = 28;
            this.button11.Text = "Connect";
            this.button11.UseVisualStyleBackColor = true;
            this.button11.Click += new System.EventHandler(this.button11_Click);
            // 
            // CommportComboBox
            // 
            this.CommportComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CommportComboBox.FormattingEnabled = true;
            this.CommportComboBox.Location = new System.Drawing.Point(55, 19);
            this.CommportComboBox.Name = "CommportComboBox";
            this.CommportComboBox.Size = new System.Drawing.Size(70, 21);
            this.CommportComboBox.TabIndex = 27;
            // 
            // SetlocoIdBox
            // 
            this.SetlocoIdBox.Controls.Add(this.localIdTextBox);
            this.SetlocoIdBox.Controls.Add(this.button4);
            this.SetlocoIdBox.Controls.Add(this.button5);
            this.SetlocoIdBox.Location = new System.Drawing.Point(28, 23);
            this.SetlocoIdBox.Name = "SetlocoIdBox";
            this.SetlocoIdBox.Size = new System.Drawing.Size(161, 97);
            this.SetlocoIdBox.TabIndex = 45;
            this.SetlocoIdBox.TabStop = false;
            this.SetlocoIdBox.Text = "Set Loco ID";
            this.SetlocoIdBox.Visible = false;
            // 
            // localIdTextBox
            // 
            this.localIdTextBox.Location = new System.Drawing.Point(12, 26);
            this.localIdTextBox.MaxLength = 5;
            this.localIdTextBox.Name = "localIdTextBox";
            this.localIdTextBox.Size = new System.Drawing.Size(50, 20);
            this.localIdTextBox.TabIndex = 73;
            // 
            // button4
            // 
            this.button4.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button4.Location = new System.Drawing.Point(82, 68);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(70, 23);
            this.button4.TabIndex = 50;
            this.button4.Text = "Cancel";
            this.button4.UseVisualStyleBackColor = true;
            // 
            // button5
            // 
            this.button5.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button5.Location = new System.Drawing.Point(6, 68);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(70, 23);
            this.button5.TabIndex = 49;
            this.button5.Text = "OK";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // DateTimePickerBox
            // 
            this.DateTimePickerBox.Controls.Add(this.groupBox1);
            this.DateTimePickerBox.Controls.Add(this.CancelRTCSendBtn);
            this.DateTimePickerBox.Controls.Add(this.OKRTCSendBtn);
            this.DateTimePickerBox.Controls.Add(this.timePicker);
            this.DateTimePickerBox.Controls.Add(this.datePicker);
            this.DateTimePickerBox.Location = new System.Drawing.Point(34, 248);
            this.DateTimePickerBox.Name = "DateTimePickerBox";
            this.DateTimePickerBox.Size = new System.Drawing.Size(192, 171);
            this.DateTimePickerBox.TabIndex = 46;
            this.DateTimePickerBox.TabStop = false;
            this.DateTimePickerBox.Text = "Date Time Select";
            this.DateTimePickerBox.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.binaryRadioBtn);
            this.groupBox1.Controls.Add(this.asciiRadioBtn);
            this.groupBox1.Location = new System.Drawing.Point(6, 87);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(149, 40);
            this.groupBox1.TabIndex = 50;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Set RTC";
            // 
            // binaryRadioBtn
            // 
            this.binaryRadioBtn.AutoSize = true;
            this.binaryRadioBtn.Checked = true;
            this.binaryRadioBtn.Location = new System.Drawing.Point(70, 15);
            this.binaryRadioBtn.Name = "binaryRadioBtn";
            this.binaryRadioBtn.Size = new System.Drawing.Size(54, 17);
            this.binaryRadioBtn.TabIndex = 1;
            this.binaryRadioBtn.TabStop = true;
            this.binaryRadioBtn.Text = "Binary";
            this.binaryRadioBtn.UseVisualStyleBackColor = true;
            // 
            // asciiRadioBtn
            // 
            this.asciiRadioBtn.AutoSize = true;
            this.asciiRadioBtn.Location = new System.Drawing.Point(17, 15);
            this.asciiRadioBtn.Name = "asciiRadioBtn";
            this.asciiRadioBtn.Size = new System.Drawing.Size(52, 17);
            this.asciiRadioBtn.TabIndex = 0;
            this.asciiRadioBtn.Text = "ASCII";
            this.asciiRadioBtn.UseVisualStyleBackColor = true;
            // 
            // CancelRTCSendBtn
            // 
            this.CancelRTCSendBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelRTCSendBtn.Location = new System.Drawing.Point(85, 140);
            this.CancelRTCSendBtn.Name = "CancelRTCSendBtn";
            this.CancelRTCSendBtn.Size = new System.Drawing.Size(70, 23);
            this.CancelRTCSendBtn.TabIndex = 49;
            this.CancelRTCSendBtn.Text = "Cancel";
            this.CancelRTCSendBtn.UseVisualStyleBackColor = true;
            // 
            // OKRTCSendBtn
            // 
            this.OKRTCSendBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.OKRTCSendBtn.Location = new System.Drawing.Point(6, 140);
            this.OKRTCSendBtn.Name = "OKRTCSendBtn";
            this.OKRTCSendBtn.Size = new System.Drawing.Size(70, 23);
            this.OKRTCSendBtn.TabIndex = 48;
            this.OKRTCSendBtn.Text = "OK";
            this.OKRTCSendBtn.UseVisualStyleBackColor = true;
            this.OKRTCSendBtn.Click += new System.EventHandler(this.OKRTCSendBtn_Click);
            // 
            // timePicker
            // 
            this.timePicker.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.timePicker.Location = new System.Drawing.Point(6, 61);
            this.timePicker.Name = "timePicker";
            this.timePicker.ShowUpDown = true;
            this.timePicker.Size = new System.Drawing.Size(150, 20);
            this.timePicker.TabIndex = 47;
            this.timePicker.Enter += new System.EventHandler(this.timePicker_Enter);
            // 
            // datePicker
            // 
            this.datePicker.Location = new System.Drawing.Point(6, 31);
            this.datePicker.Name = "datePicker";
            this.datePicker.Size = new System.Drawing.Size(150, 20);
            this.datePicker.TabIndex = 46;
            // 
            // SetExtendedPerfBox
            // 
            this.SetExtendedPerfBox.Controls.Add(this.button7);
            this.SetExtendedPerfBox.Controls.Add(this.button8);
            this.SetExtendedPerfBox.Controls.Add(this.extendedPerfUpDown);
            this.SetExtendedPerfBox.Location = new System.Drawing.Point(195, 23);
            this.SetExtendedPerfBox.Name = "SetExtendedPerfBox";
            this.SetExtendedPerfBox.Size = new System.Drawing.Size(170, 97);
            this.SetExtendedPerfBox.TabIndex = 47;
            this.SetExtendedPerfBox.TabStop = false;
            this.SetExtendedPerfBox.Text = "Extended Performance Log (%)";
            this.SetExtendedPerfBox.Visible = false;
            // 
            // button7
            // 
            this.button7.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button7.Location = new System.Drawing.Point(82, 68);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(70, 23);
            this.button7.TabIndex = 50;
            this.button7.Text = "Cancel";
            this.button7.UseVisualStyleBackColor = true;
            // 
            // button8
            // 
            this.button8.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button8.Location = new System.Drawing.Point(6, 68);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(70, 23);
            this.button8.TabIndex = 49;
            this.button8.Text = "OK";
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // extendedPerfUpDown
            // 
            this.extendedPerfUpDown.Location = new System.Drawing.Point(6, 31);
            this.extendedPerfUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.extendedPerfUpDown.Name = "extendedPerfUpDown";
            this.extendedPerfUpDown.Size = new System.Drawing.Size(50, 20);
            this.extendedPerfUpDown.TabIndex = 0;
            this.extendedPerfUpDown.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // progressBarPanel
            // 
            this.progressBarPanel.Controls.Add(this.FileNameLbl);
            this.progressBarPanel.Controls.Add(this.TimeRemainingLbl);
            this.progressBarPanel.Controls.Add(this.pnlUpdateProgressBar);
            this.progressBarPanel.Location = new System.Drawing.Point(238, 143);
            this.progressBarPanel.Name = "progressBarPanel";
            this.progressBarPanel.Size = new System.Drawing.Size(333, 76);
            this.progressBarPanel.TabIndex = 52;
            this.progressBarPanel.Visible = false;
            // 
            // FileNameLbl
            // 
            this.FileNameLbl.AutoSize = true;
            this.FileNameLbl.Location = new System.Drawing.Point(275, 5);
            this.FileNameLbl.Name = "FileNameLbl";
            this.FileNameLbl.Size = new System.Drawing.Size(93, 13);
            this.FileNameLbl.TabIndex = 35;
            this.FileNameLbl.Text = "Firmware Update: ";
            // 
            // TimeRemainingLbl
            // 
            this.TimeRemainingLbl.AutoSize = true;
            this.TimeRemainingLbl.Location = new System.Drawing.Point(4, 5);
            this.TimeRemainingLbl.Name = "TimeRemainingLbl";
            this.TimeRemainingLbl.Size = new System.Drawing.Size(86, 13);
            this.TimeRemainingLbl.TabIndex = 26;
            this.TimeRemainingLbl.Text = "Time Remaining:";
            // 
            // pnlUpdateProgressBar
            // 
            this.pnlUpdateProgressBar.Location = new System.Drawing.Point(8, 30);
            this.pnlUpdateProgressBar.Name = "pnlUpdateProgressBar";
            this.pnlUpdateProgressBar.Size = new System.Drawing.Size(675, 22);
            this.pnlUpdateProgressBar.TabIndex = 25;
            // 
            // PeriodicIntervalBox
            // 
            this.PeriodicIntervalBox.Controls.Add(this.groupBox6);
            this.PeriodicIntervalBox.Controls.Add(this.groupBoxVigilanceTiming);
            this.PeriodicIntervalBox.Controls.Add(this.groupBox3);
            this.PeriodicIntervalBox.Controls.Add(this.groupBox5);
            this.PeriodicIntervalBox.Controls.Add(this.button31);
            this.PeriodicIntervalBox.Controls.Add(this.button3);
            this.PeriodicIntervalBox.Controls.Add(this.button6);
            this.PeriodicIntervalBox.Location = new System.Drawing.Point(615, 279);
            this.PeriodicIntervalBox.Name = "PeriodicIntervalBox";
            this.PeriodicIntervalBox.Size = new System.Drawing.Size(384, 433);
            this.PeriodicIntervalBox.TabIndex = 53;
            this.PeriodicIntervalBox.TabStop = false;
            this.PeriodicIntervalBox.Visible = false;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.EotTypeComboBox);
            this.groupBox6.Controls.Add(this.button36);
            this.groupBox6.Controls.Add(this.button35);
            this.groupBox6.Location = new System.Drawing.Point(11, 245);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(362, 141);
            this.groupBox6.TabIndex = 84;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "EOT Type";
            // 
            // EotTypeComboBox
            // 
            this.EotTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.EotTypeComboBox.FormattingEnabled = true;
            this.EotTypeComboBox.Items.AddRange(new object[] {
            "Pulse",
            "TrainLink II",
            "US&S",
            "NCA"});
            this.EotTypeComboBox.Location = new System.Drawing.Point(17, 17);
            this.EotTypeComboBox.Name = "EotTypeComboBox";
            this.EotTypeComboBox.Size = new System.Drawing.Size(110, 21);
            this.EotTypeComboBox.TabIndex = 81;
            this.toolTip1.SetToolTip(this.EotTypeComboBox, "Set the axle generator pulses/rev");
            // 
            // button36
            // 
            this.button36.BackColor = System.Drawing.SystemColors.Control;
            this.button36.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.button36.FlatAppearance.BorderSize = 5;
            this.button36.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button36.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button36.Image = global::NALYSIS.Properties.Resources._920_0005_000_color;
            this.button36.Location = new System.Drawing.Point(151, 44);
            this.button36.Name = "button36";
            this.button36.Size = new System.Drawing.Size(110, 90);
            this.button36.TabIndex = 76;
            this.toolTip1.SetToolTip(this.button36, "920-0005 (Dual IO)");
            this.button36.UseVisualStyleBackColor = false;
            this.button36.Click += new System.EventHandler(this.button36_Click);
            // 
            // button35
            // 
            this.button35.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.button35.FlatAppearance.BorderSize = 5;
            this.button35.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button35.Image = global::NALYSIS.Properties.Resources._920_0001_000_color;
            this.button35.Location = new System.Drawing.Point(19, 44);
            this.button35.Name = "button35";
            this.button35.Size = new System.Drawing.Size(110, 90);
            this.button35.TabIndex = 75;
            this.toolTip1.SetToolTip(this.button35, "920-0006 (Single IO)");
            this.button35.UseVisualStyleBackColor = true;
            this.button35.Click += new System.EventHandler(this.button35_Click);
            // 
            // groupBoxVigilanceTiming
            // 
            this.groupBoxVigilanceTiming.Controls.Add(this.VigTimingComboBox);
            this.groupBoxVigilanceTiming.Location = new System.Drawing.Point(11, 190);
            this.groupBoxVigilanceTiming.Name = "groupBoxVigilanceTiming";
            this.groupBoxVigilanceTiming.Size = new System.Drawing.Size(363, 49);
            this.groupBoxVigilanceTiming.TabIndex = 83;
            this.groupBoxVigilanceTiming.TabStop = false;
            this.groupBoxVigilanceTiming.Text = "Vigilance Timing";
            // 
            // VigTimingComboBox
            // 
            this.VigTimingComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.VigTimingComboBox.FormattingEnabled = true;
            this.VigTimingComboBox.Items.AddRange(new object[] {
            "FRA",
            "CNRT",
            "UIC",
            "FCALP",
            "BMS",
            "CNRT(Passenger)",
            "FRA2",
            "UIC/ISR"});
            this.VigTimingComboBox.Location = new System.Drawing.Point(17, 19);
            this.VigTimingComboBox.Name = "VigTimingComboBox";
            this.VigTimingComboBox.Size = new System.Drawing.Size(110, 21);
            this.VigTimingComboBox.TabIndex = 78;
            this.toolTip1.SetToolTip(this.VigTimingComboBox, "Set the axle generator pulses/rev");
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.speedTextBox);
            this.groupBox3.Controls.Add(this.tmcScaleTextBox);
            this.groupBox3.Controls.Add(this.label20);
            this.groupBox3.Controls.Add(this.nbrAxlesTextBox);
            this.groupBox3.Controls.Add(this.wheelDiaTextBox);
            this.groupBox3.Controls.Add(this.evrPprComboBox);
            this.groupBox3.Controls.Add(this.label19);
            this.groupBox3.Controls.Add(this.label18);
            this.groupBox3.Controls.Add(this.label16);
            this.groupBox3.Controls.Add(this.customerIdTextBox);
            this.groupBox3.Controls.Add(this.Diameterlbl);
            this.groupBox3.Controls.Add(this.locoIdTextBox);
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Controls.Add(this.tmcThresTextBox);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.labelThresholdSpeed);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.labelThresholdBrakePipe);
            this.groupBox3.Controls.Add(this.labelThresholdBrakeCylinder);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.dbvThresTextBox);
            this.groupBox3.Controls.Add(this.bpThresTextBox);
            this.groupBox3.Controls.Add(this.bcThresTextBox);
            this.groupBox3.Controls.Add(this.periodicIntervalTextBox);
            this.groupBox3.Location = new System.Drawing.Point(10, 14);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(364, 175);
            this.groupBox3.TabIndex = 82;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "NCorder Thresholds and Parameters";
            // 
            // speedTextBox
            // 
            this.speedTextBox.Location = new System.Drawing.Point(120, 148);
            this.speedTextBox.MaxLength = 15;
            this.speedTextBox.Name = "speedTextBox";
            this.speedTextBox.Size = new System.Drawing.Size(40, 20);
            this.speedTextBox.TabIndex = 72;
            this.speedTextBox.Leave += new System.EventHandler(this.speedTextBox_Leave);
            // 
            // tmcScaleTextBox
            // 
            this.tmcScaleTextBox.Location = new System.Drawing.Point(250, 123);
            this.tmcScaleTextBox.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.tmcScaleTextBox.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.tmcScaleTextBox.Name = "tmcScaleTextBox";
            this.tmcScaleTextBox.Size = new System.Drawing.Size(50, 20);
            this.tmcScaleTextBox.TabIndex = 71;
            this.toolTip1.SetToolTip(this.tmcScaleTextBox, "Set Wheel diameter");
            this.tmcScaleTextBox.Value = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(190, 123);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(60, 13);
            this.label20.TabIndex = 70;
            this.label20.Text = "TMC Scale";
            // 
            // nbrAxlesTextBox
            // 
            this.nbrAxlesTextBox.Increment = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nbrAxlesTextBox.Location = new System.Drawing.Point(250, 73);
            this.nbrAxlesTextBox.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.nbrAxlesTextBox.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nbrAxlesTextBox.Name = "nbrAxlesTextBox";
            this.nbrAxlesTextBox.Size = new System.Drawing.Size(50, 20);
            this.nbrAxlesTextBox.TabIndex = 8;
            this.toolTip1.SetToolTip(this.nbrAxlesTextBox, "Set Number of Axles");
            this.nbrAxlesTextBox.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // wheelDiaTextBox
            // 
            this.wheelDiaTextBox.Location = new System.Drawing.Point(250, 48);
            this.wheelDiaTextBox.Maximum = new decimal(new int[] {
            1500,
            0,
            0,
            0});
            this.wheelDiaTextBox.Minimum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.wheelDiaTextBox.Name = "wheelDiaTextBox";
            this.wheelDiaTextBox.Size = new System.Drawing.Size(50, 20);
            this.wheelDiaTextBox.TabIndex = 7;
            this.toolTip1.SetToolTip(this.wheelDiaTextBox, "Set Wheel diameter");
            this.wheelDiaTextBox.Value = new decimal(new int[] {
            40,
            0,
            0,
            0});
            // 
            // evrPprComboBox
            // 
            this.evrPprComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.evrPprComboBox.FormattingEnabled = true;
            this.evrPprComboBox.Items.AddRange(new object[] {
            "20",
            "60",
            "120",
            "200",
            "500"});
            this.evrPprComboBox.Location = new System.Drawing.Point(250, 98);
            this.evrPprComboBox.Name = "evrPprComboBox";
            this.evrPprComboBox.Size = new System.Drawing.Size(50, 21);
            this.evrPprComboBox.TabIndex = 9;
            this.toolTip1.SetToolTip(this.evrPprComboBox, "Set the axle generator pulses/rev");
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(190, 75);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(57, 13);
            this.label19.TabIndex = 69;
            this.label19.Text = "Num Axles";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(190, 100);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(29, 13);
            this.label18.TabIndex = 68;
            this.label18.Text = "PPR";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(190, 150);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(45, 13);
            this.label16.TabIndex = 66;
            this.label16.Text = "Cust. ID";
            // 
            // customerIdTextBox
            // 
            this.customerIdTextBox.Location = new System.Drawing.Point(250, 148);
            this.customerIdTextBox.MaxLength = 15;
            this.customerIdTextBox.Name = "customerIdTextBox";
            this.customerIdTextBox.Size = new System.Drawing.Size(100, 20);
            this.customerIdTextBox.TabIndex = 10;
            // 
            // Diameterlbl
            // 
            this.Diameterlbl.AutoSize = true;
            this.Diameterlbl.Location = new System.Drawing.Point(190, 50);
            this.Diameterlbl.Name = "Diameterlbl";
            this.Diameterlbl.Size = new System.Drawing.Size(48, 13);
            this.Diameterlbl.TabIndex = 63;
            this.Diameterlbl.Text = "Diam (in)";
            // 
            // locoIdTextBox
            // 
            this.locoIdTextBox.Location = new System.Drawing.Point(250, 23);
            this.locoIdTextBox.Mask = "00000";
            this.locoIdTextBox.Name = "locoIdTextBox";
            this.locoIdTextBox.Size = new System.Drawing.Size(50, 20);
            this.locoIdTextBox.TabIndex = 6;
            this.toolTip1.SetToolTip(this.locoIdTextBox, "Set the Loco ID");
            this.locoIdTextBox.ValidatingType = typeof(int);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(190, 25);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(45, 13);
            this.label15.TabIndex = 61;
            this.label15.Text = "Loco ID";
            // 
            // tmcThresTextBox
            // 
            this.tmcThresTextBox.Location = new System.Drawing.Point(120, 123);
            this.tmcThresTextBox.Mask = "0000";
            this.tmcThresTextBox.Name = "tmcThresTextBox";
            this.tmcThresTextBox.Size = new System.Drawing.Size(40, 20);
            this.tmcThresTextBox.TabIndex = 4;
            this.tmcThresTextBox.Text = "1";
            this.toolTip1.SetToolTip(this.tmcThresTextBox, "Set the Tractive Effort Event Threshold");
            this.tmcThresTextBox.ValidatingType = typeof(int);
            this.tmcThresTextBox.Leave += new System.EventHandler(this.tmcThresTextBox_Leave);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(16, 125);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(64, 13);
            this.label9.TabIndex = 60;
            this.label9.Text = "TMC (amps)";
            // 
            // labelThresholdSpeed
            // 
            this.labelThresholdSpeed.AutoSize = true;
            this.labelThresholdSpeed.Location = new System.Drawing.Point(15, 150);
            this.labelThresholdSpeed.Name = "labelThresholdSpeed";
            this.labelThresholdSpeed.Size = new System.Drawing.Size(71, 13);
            this.labelThresholdSpeed.TabIndex = 59;
            this.labelThresholdSpeed.Text = "Speed (MPH)";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(16, 100);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 13);
            this.label4.TabIndex = 58;
            this.label4.Text = "DBV (volts)";
            // 
            // labelThresholdBrakePipe
            // 
            this.labelThresholdBrakePipe.AutoSize = true;
            this.labelThresholdBrakePipe.Location = new System.Drawing.Point(16, 75);
            this.labelThresholdBrakePipe.Name = "labelThresholdBrakePipe";
            this.labelThresholdBrakePipe.Size = new System.Drawing.Size(81, 13);
            this.labelThresholdBrakePipe.TabIndex = 57;
            this.labelThresholdBrakePipe.Text = "Brake Pipe (psi)";
            // 
            // labelThresholdBrakeCylinder
            // 
            this.labelThresholdBrakeCylinder.AutoSize = true;
            this.labelThresholdBrakeCylinder.Location = new System.Drawing.Point(16, 50);
            this.labelThresholdBrakeCylinder.Name = "labelThresholdBrakeCylinder";
            this.labelThresholdBrakeCylinder.Size = new System.Drawing.Size(97, 13);
            this.labelThresholdBrakeCylinder.TabIndex = 56;
            this.labelThresholdBrakeCylinder.Text = "Brake Cylinder (psi)";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(73, 13);
            this.label1.TabIndex = 55;
            this.label1.Text = "Interval (secs)";
            // 
            // dbvThresTextBox
            // 
            this.dbvThresTextBox.Location = new System.Drawing.Point(120, 98);
            this.dbvThresTextBox.Mask = "000";
            this.dbvThresTextBox.Name = "dbvThresTextBox";
            this.dbvThresTextBox.Size = new System.Drawing.Size(40, 20);
            this.dbvThresTextBox.TabIndex = 3;
            this.dbvThresTextBox.Text = "1";
            this.toolTip1.SetToolTip(this.dbvThresTextBox, "Set the DB Voltag Event Threshold");
            this.dbvThresTextBox.ValidatingType = typeof(int);
            this.dbvThresTextBox.Leave += new System.EventHandler(this.dbvThresTextBox_Leave);
            // 
            // bpThresTextBox
            // 
            this.bpThresTextBox.Location = new System.Drawing.Point(120, 73);
            this.bpThresTextBox.Mask = "000";
            this.bpThresTextBox.Name = "bpThresTextBox";
            this.bpThresTextBox.Size = new System.Drawing.Size(40, 20);
            this.bpThresTextBox.TabIndex = 2;
            this.bpThresTextBox.Text = "1";
            this.toolTip1.SetToolTip(this.bpThresTextBox, "Set the Break Pipe Event Threshold");
            this.bpThresTextBox.ValidatingType = typeof(int);
            this.bpThresTextBox.Leave += new System.EventHandler(this.bpThresTextBox_Leave);
            // 
            // bcThresTextBox
            // 
            this.bcThresTextBox.Location = new System.Drawing.Point(120, 48);
            this.bcThresTextBox.Mask = "000";
            this.bcThresTextBox.Name = "bcThresTextBox";
            this.bcThresTextBox.Size = new System.Drawing.Size(40, 20);
            this.bcThresTextBox.TabIndex = 1;
            this.bcThresTextBox.Text = "1";
            this.toolTip1.SetToolTip(this.bcThresTextBox, "Set the Break Cylinder Event Threshold");
            this.bcThresTextBox.ValidatingType = typeof(int);
            this.bcThresTextBox.Leave += new System.EventHandler(this.bcThresTextBox_Leave);
            // 
            // periodicIntervalTextBox
            // 
            this.periodicIntervalTextBox.Location = new System.Drawing.Point(120, 23);
            this.periodicIntervalTextBox.Mask = "0000";
            this.periodicIntervalTextBox.Name = "periodicIntervalTextBox";
            this.periodicIntervalTextBox.Size = new System.Drawing.Size(40, 20);
            this.periodicIntervalTextBox.TabIndex = 0;
            this.periodicIntervalTextBox.Text = "60";
            this.toolTip1.SetToolTip(this.periodicIntervalTextBox, "Set the Time Interval Event Threshold");
            this.periodicIntervalTextBox.ValidatingType = typeof(int);
            this.periodicIntervalTextBox.Leave += new System.EventHandler(this.periodicIntervalTextBox_Leave);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.CgRadioBtn);
            this.groupBox5.Controls.Add(this.UicRadioBtn);
            this.groupBox5.Controls.Add(this.SaRadioBtn);
            this.groupBox5.Controls.Add(this.FraRadioBtn);
            this.groupBox5.Location = new System.Drawing.Point(311, 179);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(275, 50);
            this.groupBox5.TabIndex = 77;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Vigilance Timing";
            this.groupBox5.Visible = false;
            // 
            // CgRadioBtn
            // 
            this.CgRadioBtn.AutoSize = true;
            this.CgRadioBtn.Location = new System.Drawing.Point(212, 20);
            this.CgRadioBtn.Name = "CgRadioBtn";
            this.CgRadioBtn.Size = new System.Drawing.Size(58, 17);
            this.CgRadioBtn.TabIndex = 3;
            this.CgRadioBtn.Text = "FCALP";
            this.toolTip1.SetToolTip(this.CgRadioBtn, "Casagrande vigilance timing standard");
            this.CgRadioBtn.UseVisualStyleBackColor = true;
            // 
            // UicRadioBtn
            // 
            this.UicRadioBtn.AutoSize = true;
            this.UicRadioBtn.Location = new System.Drawing.Point(147, 20);
            this.UicRadioBtn.Name = "UicRadioBtn";
            this.UicRadioBtn.Size = new System.Drawing.Size(43, 17);
            this.UicRadioBtn.TabIndex = 2;
            this.UicRadioBtn.Text = "UIC";
            this.toolTip1.SetToolTip(this.UicRadioBtn, "CNRT vigilance timing standard");
            this.UicRadioBtn.UseVisualStyleBackColor = true;
            // 
            // SaRadioBtn
            // 
            this.SaRadioBtn.AutoSize = true;
            this.SaRadioBtn.Location = new System.Drawing.Point(82, 20);
            this.SaRadioBtn.Name = "SaRadioBtn";
            this.SaRadioBtn.Size = new System.Drawing.Size(55, 17);
            this.SaRadioBtn.TabIndex = 1;
            this.SaRadioBtn.Text = "CNRT";
            this.toolTip1.SetToolTip(this.SaRadioBtn, "CNRT vigilance timing standard");
            this.SaRadioBtn.UseVisualStyleBackColor = true;
            // 
            // FraRadioBtn
            // 
            this.FraRadioBtn.AutoSize = true;
            this.FraRadioBtn.Checked = true;
            this.FraRadioBtn.Location = new System.Drawing.Point(17, 20);
            this.FraRadioBtn.Name = "FraRadioBtn";
            this.FraRadioBtn.Size = new System.Drawing.Size(46, 17);
            this.FraRadioBtn.TabIndex = 0;
            this.FraRadioBtn.TabStop = true;
            this.FraRadioBtn.Text = "FRA";
            this.toolTip1.SetToolTip(this.FraRadioBtn, "FRA vigilance timing standard");
            this.FraRadioBtn.UseVisualStyleBackColor = true;
            // 
            // button31
            // 
            this.button31.Location = new System.Drawing.Point(218, 392);
            this.button31.Name = "button31";
            this.button31.Size = new System.Drawing.Size(70, 23);
            this.button31.TabIndex = 73;
            this.button31.Text = "Default";
            this.button31.UseVisualStyleBackColor = true;
            this.button31.Click += new System.EventHandler(this.button31_Click);
            // 
            // button3
            // 
            this.button3.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button3.Location = new System.Drawing.Point(118, 392);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(70, 23);
            this.button3.TabIndex = 10;
            this.button3.Text = "Cancel";
            this.button3.UseVisualStyleBackColor = true;
            // 
            // button6
            // 
            this.button6.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button6.Location = new System.Drawing.Point(18, 392);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(70, 23);
            this.button6.TabIndex = 9;
            this.button6.Text = "OK";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // lkeyGrpBox
            // 
            this.lkeyGrpBox.Controls.Add(this.userKeyTextBox);
            this.lkeyGrpBox.Controls.Add(this.button9);
            this.lkeyGrpBox.Controls.Add(this.button10);
            this.lkeyGrpBox.Location = new System.Drawing.Point(395, 275);
            this.lkeyGrpBox.Name = "lkeyGrpBox";
            this.lkeyGrpBox.Size = new System.Drawing.Size(161, 97);
            this.lkeyGrpBox.TabIndex = 54;
            this.lkeyGrpBox.TabStop = false;
            this.lkeyGrpBox.Text = "Licence Key";
            this.lkeyGrpBox.Visible = false;
            // 
            // userKeyTextBox
            // 
            this.userKeyTextBox.Location = new System.Drawing.Point(6, 25);
            this.userKeyTextBox.Mask = "00000000000000";
            this.userKeyTextBox.Name = "userKeyTextBox";
            this.userKeyTextBox.Size = new System.Drawing.Size(100, 20);
            this.userKeyTextBox.TabIndex = 0;
            this.userKeyTextBox.ValidatingType = typeof(int);
            // 
            // button9
            // 
            this.button9.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button9.Location = new System.Drawing.Point(82, 68);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(70, 23);
            this.button9.TabIndex = 50;
            this.button9.Text = "Cancel";
            this.button9.UseVisualStyleBackColor = true;
            // 
            // button10
            // 
            this.button10.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button10.Location = new System.Drawing.Point(6, 68);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(70, 23);
            this.button10.TabIndex = 49;
            this.button10.Text = "OK";
            this.button10.UseVisualStyleBackColor = true;
            this.button10.Click += new System.EventHandler(this.button10_Click);
            // 
            // kenGenGroupBox
            // 
            this.kenGenGroupBox.Controls.Add(this.button14);
            this.kenGenGroupBox.Controls.Add(this.EmailTextBox);
            this.kenGenGroupBox.Controls.Add(this.label7);
            this.kenGenGroupBox.Controls.Add(this.UserNameTextBox);
            this.kenGenGroupBox.Controls.Add(this.label6);
            this.kenGenGroupBox.Controls.Add(this.keyGenBox);
            this.kenGenGroupBox.Controls.Add(this.button13);
            this.kenGenGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kenGenGroupBox.Location = new System.Drawing.Point(248, 389);
            this.kenGenGroupBox.Name = "kenGenGroupBox";
            this.kenGenGroupBox.Size = new System.Drawing.Size(345, 150);
            this.kenGenGroupBox.TabIndex = 55;
            this.kenGenGroupBox.TabStop = false;
            this.kenGenGroupBox.Text = "Licence Key";
            this.kenGenGroupBox.Visible = false;
            // 
            // button14
            // 
            this.button14.Location = new System.Drawing.Point(99, 108);
            this.button14.Name = "button14";
            this.button14.Size = new System.Drawing.Size(70, 23);
            this.button14.TabIndex = 56;
            this.button14.Text = "View Key";
            this.toolTip1.SetToolTip(this.button14, "View System Key");
            this.button14.UseVisualStyleBackColor = true;
            this.button14.Click += new System.EventHandler(this.button14_Click);
            // 
            // EmailTextBox
            // 
            this.EmailTextBox.Location = new System.Drawing.Point(110, 60);
            this.EmailTextBox.Name = "EmailTextBox";
            this.EmailTextBox.Size = new System.Drawing.Size(225, 22);
            this.EmailTextBox.TabIndex = 0;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(15, 62);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(42, 16);
            this.label7.TabIndex = 54;
            this.label7.Text = "Email";
            // 
            // UserNameTextBox
            // 
            this.UserNameTextBox.Location = new System.Drawing.Point(110, 24);
            this.UserNameTextBox.Name = "UserNameTextBox";
            this.UserNameTextBox.ReadOnly = true;
            this.UserNameTextBox.Size = new System.Drawing.Size(225, 22);
            this.UserNameTextBox.TabIndex = 53;
            this.UserNameTextBox.Text = "SYDENOR";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(15, 27);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(88, 16);
            this.label6.TabIndex = 52;
            this.label6.Text = "User Account";
            // 
            // keyGenBox
            // 
            this.keyGenBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.keyGenBox.Location = new System.Drawing.Point(189, 108);
            this.keyGenBox.Mask = "0000000000000000";
            this.keyGenBox.Name = "keyGenBox";
            this.keyGenBox.ReadOnly = true;
            this.keyGenBox.Size = new System.Drawing.Size(134, 22);
            this.keyGenBox.TabIndex = 51;
            this.keyGenBox.ValidatingType = typeof(int);
            this.keyGenBox.Visible = false;
            // 
            // button13
            // 
            this.button13.Location = new System.Drawing.Point(18, 108);
            this.button13.Name = "button13";
            this.button13.Size = new System.Drawing.Size(70, 23);
            this.button13.TabIndex = 49;
            this.button13.Text = "OK";
            this.button13.UseVisualStyleBackColor = true;
            this.button13.Click += new System.EventHandler(this.button13_Click);
            // 
            // button12
            // 
            this.button12.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button12.Location = new System.Drawing.Point(1228, 516);
            this.button12.Name = "button12";
            this.button12.Size = new System.Drawing.Size(70, 23);
            this.button12.TabIndex = 50;
            this.button12.Text = "Cancel";
            this.button12.UseVisualStyleBackColor = true;
            this.button12.Visible = false;
            this.button12.Click += new System.EventHandler(this.button12_Click);
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(70, 19);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(49, 17);
            this.radioButton2.TabIndex = 1;
            this.radioButton2.Text = "0005";
            this.toolTip1.SetToolTip(this.radioButton2, "920-0005/0006 DBV voltage source");
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new System.Drawing.Point(15, 19);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(49, 17);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "0001";
            this.toolTip1.SetToolTip(this.radioButton1, "920-0001 DBV current source");
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // NfPprComboBox
            // 
            this.NfPprComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.NfPprComboBox.FormattingEnabled = true;
            this.NfPprComboBox.Items.AddRange(new object[] {
            "20",
            "60",
            "120",
            "240",
            "500"});
            this.NfPprComboBox.Location = new System.Drawing.Point(6, 20);
            this.NfPprComboBox.Name = "NfPprComboBox";
            this.NfPprComboBox.Size = new System.Drawing.Size(50, 21);
            this.NfPprComboBox.TabIndex = 52;
            this.toolTip1.SetToolTip(this.NfPprComboBox, "Set the axle generator pulses/rev");
            // 
            // button39
            // 
            this.button39.Location = new System.Drawing.Point(471, 244);
            this.button39.Name = "button39";
            this.button39.Size = new System.Drawing.Size(70, 23);
            this.button39.TabIndex = 111;
            this.button39.Text = "Load";
            this.toolTip1.SetToolTip(this.button39, "Load signal setup from file");
            this.button39.UseVisualStyleBackColor = true;
            this.button39.Click += new System.EventHandler(this.button39_Click);
            // 
            // button40
            // 
            this.button40.Location = new System.Drawing.Point(375, 244);
            this.button40.Name = "button40";
            this.button40.Size = new System.Drawing.Size(70, 23);
            this.button40.TabIndex = 112;
            this.button40.Text = "Save";
            this.toolTip1.SetToolTip(this.button40, "Save signal setup to file");
            this.button40.UseVisualStyleBackColor = true;
            this.button40.Click += new System.EventHandler(this.button40_Click);
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Location = new System.Drawing.Point(125, 19);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(49, 17);
            this.radioButton3.TabIndex = 2;
            this.radioButton3.Text = "0006";
            this.toolTip1.SetToolTip(this.radioButton3, "920-0001 DBV current source");
            this.radioButton3.UseVisualStyleBackColor = true;
            // 
            // button41
            // 
            this.button41.Location = new System.Drawing.Point(150, 164);
            this.button41.Name = "button41";
            this.button41.Size = new System.Drawing.Size(60, 23);
            this.button41.TabIndex = 11;
            this.button41.Text = "Clear All";
            this.toolTip1.SetToolTip(this.button41, "Clear all checked signal");
            this.button41.UseVisualStyleBackColor = true;
            this.button41.Click += new System.EventHandler(this.button41_Click);
            // 
            // LatchCheckBox
            // 
            this.LatchCheckBox.AutoSize = true;
            this.LatchCheckBox.Checked = true;
            this.LatchCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.LatchCheckBox.Location = new System.Drawing.Point(160, 211);
            this.LatchCheckBox.Name = "LatchCheckBox";
            this.LatchCheckBox.Size = new System.Drawing.Size(15, 14);
            this.LatchCheckBox.TabIndex = 61;
            this.toolTip1.SetToolTip(this.LatchCheckBox, "if unchecked recovery is immediately after speed drops 1mph below overspeed");
            this.LatchCheckBox.UseVisualStyleBackColor = true;
            // 
            // PressUnitsComboBox
            // 
            this.PressUnitsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PressUnitsComboBox.FormattingEnabled = true;
            this.PressUnitsComboBox.Items.AddRange(new object[] {
            "psi",
            "kpa"});
            this.PressUnitsComboBox.Location = new System.Drawing.Point(110, 22);
            this.PressUnitsComboBox.Name = "PressUnitsComboBox";
            this.PressUnitsComboBox.Size = new System.Drawing.Size(70, 21);
            this.PressUnitsComboBox.TabIndex = 52;
            this.toolTip1.SetToolTip(this.PressUnitsComboBox, "Set Ncorder pressure units");
            // 
            // MetricComboBox
            // 
            this.MetricComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MetricComboBox.FormattingEnabled = true;
            this.MetricComboBox.Items.AddRange(new object[] {
            "imperial",
            "metric"});
            this.MetricComboBox.Location = new System.Drawing.Point(110, 52);
            this.MetricComboBox.Name = "MetricComboBox";
            this.MetricComboBox.Size = new System.Drawing.Size(70, 21);
            this.MetricComboBox.TabIndex = 54;
            this.toolTip1.SetToolTip(this.MetricComboBox, "Set NCorder units");
            // 
            // SpeedIndicatorBox
            // 
            this.SpeedIndicatorBox.Controls.Add(this.label45);
            this.SpeedIndicatorBox.Controls.Add(this.SpeedoUnitsGroupBox);
            this.SpeedIndicatorBox.Controls.Add(this.LatchCheckBox);
            this.SpeedIndicatorBox.Controls.Add(this.PprComboBox);
            this.SpeedIndicatorBox.Controls.Add(this.WheelDiameterSettingBox);
            this.SpeedIndicatorBox.Controls.Add(this.OverspeedSettingBox);
            this.SpeedIndicatorBox.Controls.Add(this.label10);
            this.SpeedIndicatorBox.Controls.Add(this.label13);
            this.SpeedIndicatorBox.Controls.Add(this.label14);
            this.SpeedIndicatorBox.Controls.Add(this.button15);
            this.SpeedIndicatorBox.Controls.Add(this.button16);
            this.SpeedIndicatorBox.Location = new System.Drawing.Point(940, 14);
            this.SpeedIndicatorBox.Name = "SpeedIndicatorBox";
            this.SpeedIndicatorBox.Size = new System.Drawing.Size(201, 243);
            this.SpeedIndicatorBox.TabIndex = 56;
            this.SpeedIndicatorBox.TabStop = false;
            this.SpeedIndicatorBox.Text = "Speed Indicator Settings";
            this.SpeedIndicatorBox.Visible = false;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(16, 211);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(144, 13);
            this.label45.TabIndex = 63;
            this.label45.Text = "Recovery <0.5mph for 30sec";
            // 
            // SpeedoUnitsGroupBox
            // 
            this.SpeedoUnitsGroupBox.Controls.Add(this.imperialRadioBtn);
            this.SpeedoUnitsGroupBox.Controls.Add(this.metricRadioBtn);
            this.SpeedoUnitsGroupBox.Enabled = false;
            this.SpeedoUnitsGroupBox.Location = new System.Drawing.Point(16, 117);
            this.SpeedoUnitsGroupBox.Name = "SpeedoUnitsGroupBox";
            this.SpeedoUnitsGroupBox.Size = new System.Drawing.Size(160, 40);
            this.SpeedoUnitsGroupBox.TabIndex = 62;
            this.SpeedoUnitsGroupBox.TabStop = false;
            this.SpeedoUnitsGroupBox.Text = "Units";
            // 
            // imperialRadioBtn
            // 
            this.imperialRadioBtn.AutoSize = true;
            this.imperialRadioBtn.Checked = true;
            this.imperialRadioBtn.Location = new System.Drawing.Point(80, 15);
            this.imperialRadioBtn.Name = "imperialRadioBtn";
            this.imperialRadioBtn.Size = new System.Drawing.Size(61, 17);
            this.imperialRadioBtn.TabIndex = 1;
            this.imperialRadioBtn.TabStop = true;
            this.imperialRadioBtn.Text = "Imperial";
            this.imperialRadioBtn.UseVisualStyleBackColor = true;
            this.imperialRadioBtn.CheckedChanged += new System.EventHandler(this.imperialRadioBtn_CheckedChanged);
            // 
            // metricRadioBtn
            // 
            this.metricRadioBtn.AutoSize = true;
            this.metricRadioBtn.Location = new System.Drawing.Point(17, 15);
            this.metricRadioBtn.Name = "metricRadioBtn";
            this.metricRadioBtn.Size = new System.Drawing.Size(54, 17);
            this.metricRadioBtn.TabIndex = 0;
            this.metricRadioBtn.Text = "Metric";
            this.metricRadioBtn.UseVisualStyleBackColor = true;
            // 
            // PprComboBox
            // 
            this.PprComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PprComboBox.FormattingEnabled = true;
            this.PprComboBox.Items.AddRange(new object[] {
            "20",
            "60",
            "120",
            "500"});
            this.PprComboBox.Location = new System.Drawing.Point(125, 90);
            this.PprComboBox.Name = "PprComboBox";
            this.PprComboBox.Size = new System.Drawing.Size(50, 21);
            this.PprComboBox.TabIndex = 60;
            // 
            // WheelDiameterSettingBox
            // 
            this.WheelDiameterSettingBox.DecimalPlaces = 1;
            this.WheelDiameterSettingBox.Location = new System.Drawing.Point(125, 60);
            this.WheelDiameterSettingBox.Maximum = new decimal(new int[] {
            1200,
            0,
            0,
            0});
            this.WheelDiameterSettingBox.Minimum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.WheelDiameterSettingBox.Name = "WheelDiameterSettingBox";
            this.WheelDiameterSettingBox.Size = new System.Drawing.Size(50, 20);
            this.WheelDiameterSettingBox.TabIndex = 59;
            this.WheelDiameterSettingBox.Value = new decimal(new int[] {
            40,
            0,
            0,
            0});
            // 
            // OverspeedSettingBox
            // 
            this.OverspeedSettingBox.Location = new System.Drawing.Point(125, 30);
            this.OverspeedSettingBox.Maximum = new decimal(new int[] {
            160,
            0,
            0,
            0});
            this.OverspeedSettingBox.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.OverspeedSettingBox.Name = "OverspeedSettingBox";
            this.OverspeedSettingBox.Size = new System.Drawing.Size(50, 20);
            this.OverspeedSettingBox.TabIndex = 58;
            this.OverspeedSettingBox.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(16, 63);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(100, 13);
            this.label10.TabIndex = 57;
            this.label10.Text = "Wheel Diameter (in)";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(16, 93);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(82, 13);
            this.label13.TabIndex = 56;
            this.label13.Text = "Pulses/rev (ppr)";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(16, 33);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(92, 13);
            this.label14.TabIndex = 55;
            this.label14.Text = "Overspeed (MPH)";
            // 
            // button15
            // 
            this.button15.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button15.Location = new System.Drawing.Point(105, 170);
            this.button15.Name = "button15";
            this.button15.Size = new System.Drawing.Size(70, 23);
            this.button15.TabIndex = 50;
            this.button15.Text = "Cancel";
            this.button15.UseVisualStyleBackColor = true;
            // 
            // button16
            // 
            this.button16.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button16.Location = new System.Drawing.Point(16, 170);
            this.button16.Name = "button16";
            this.button16.Size = new System.Drawing.Size(70, 23);
            this.button16.TabIndex = 49;
            this.button16.Text = "Send";
            this.button16.UseVisualStyleBackColor = true;
            this.button16.Click += new System.EventHandler(this.button16_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(829, 220);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(85, 13);
            this.label8.TabIndex = 62;
            this.label8.Text = "Low speed latch";
            this.label8.Visible = false;
            // 
            // WebBrowserBox
            // 
            this.WebBrowserBox.Controls.Add(this.webBrowser1);
            this.WebBrowserBox.Location = new System.Drawing.Point(1102, 19);
            this.WebBrowserBox.Name = "WebBrowserBox";
            this.WebBrowserBox.Size = new System.Drawing.Size(550, 177);
            this.WebBrowserBox.TabIndex = 57;
            this.WebBrowserBox.TabStop = false;
            this.WebBrowserBox.Visible = false;
            // 
            // webBrowser1
            // 
            this.webBrowser1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.webBrowser1.Location = new System.Drawing.Point(23, -26);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.ScrollBarsEnabled = false;
            this.webBrowser1.Size = new System.Drawing.Size(520, 240);
            this.webBrowser1.TabIndex = 0;
            // 
            // ChamberTstSetupBox
            // 
            this.ChamberTstSetupBox.Controls.Add(this.groupBox4);
            this.ChamberTstSetupBox.Controls.Add(this.SaerSerialNumberBox);
            this.ChamberTstSetupBox.Controls.Add(this.label97);
            this.ChamberTstSetupBox.Controls.Add(this.button17);
            this.ChamberTstSetupBox.Controls.Add(this.button18);
            this.ChamberTstSetupBox.Location = new System.Drawing.Point(40, 425);
            this.ChamberTstSetupBox.Name = "ChamberTstSetupBox";
            this.ChamberTstSetupBox.Size = new System.Drawing.Size(200, 181);
            this.ChamberTstSetupBox.TabIndex = 58;
            this.ChamberTstSetupBox.TabStop = false;
            this.ChamberTstSetupBox.Text = "Chamber Test Setup";
            this.ChamberTstSetupBox.Visible = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.radioButton3);
            this.groupBox4.Controls.Add(this.radioButton2);
            this.groupBox4.Controls.Add(this.radioButton1);
            this.groupBox4.Location = new System.Drawing.Point(6, 25);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(180, 48);
            this.groupBox4.TabIndex = 52;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "NCorder Type";
            // 
            // SaerSerialNumberBox
            // 
            this.SaerSerialNumberBox.Location = new System.Drawing.Point(6, 110);
            this.SaerSerialNumberBox.MaxLength = 25;
            this.SaerSerialNumberBox.Name = "SaerSerialNumberBox";
            this.SaerSerialNumberBox.Size = new System.Drawing.Size(180, 20);
            this.SaerSerialNumberBox.TabIndex = 0;
            // 
            // label97
            // 
            this.label97.AutoSize = true;
            this.label97.Location = new System.Drawing.Point(6, 85);
            this.label97.Name = "label97";
            this.label97.Size = new System.Drawing.Size(179, 13);
            this.label97.TabIndex = 51;
            this.label97.Text = "Enter Event Recorder Serial Number";
            // 
            // button17
            // 
            this.button17.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button17.Location = new System.Drawing.Point(116, 139);
            this.button17.Name = "button17";
            this.button17.Size = new System.Drawing.Size(70, 23);
            this.button17.TabIndex = 50;
            this.button17.Text = "Cancel";
            this.button17.UseVisualStyleBackColor = true;
            // 
            // button18
            // 
            this.button18.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button18.Location = new System.Drawing.Point(6, 139);
            this.button18.Name = "button18";
            this.button18.Size = new System.Drawing.Size(70, 23);
            this.button18.TabIndex = 49;
            this.button18.Text = "OK";
            this.button18.UseVisualStyleBackColor = true;
            this.button18.Click += new System.EventHandler(this.button18_Click);
            // 
            // AdminPrivGroupBox
            // 
            this.AdminPrivGroupBox.Controls.Add(this.passwordBox);
            this.AdminPrivGroupBox.Controls.Add(this.label17);
            this.AdminPrivGroupBox.Controls.Add(this.button19);
            this.AdminPrivGroupBox.Controls.Add(this.button20);
            this.AdminPrivGroupBox.Location = new System.Drawing.Point(976, 214);
            this.AdminPrivGroupBox.Name = "AdminPrivGroupBox";
            this.AdminPrivGroupBox.Size = new System.Drawing.Size(171, 132);
            this.AdminPrivGroupBox.TabIndex = 59;
            this.AdminPrivGroupBox.TabStop = false;
            this.AdminPrivGroupBox.Text = "Admin Privledges";
            this.AdminPrivGroupBox.Visible = false;
            // 
            // passwordBox
            // 
            this.passwordBox.Location = new System.Drawing.Point(5, 55);
            this.passwordBox.MaxLength = 15;
            this.passwordBox.Name = "passwordBox";
            this.passwordBox.PasswordChar = '*';
            this.passwordBox.Size = new System.Drawing.Size(90, 20);
            this.passwordBox.TabIndex = 0;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(5, 30);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(53, 13);
            this.label17.TabIndex = 51;
            this.label17.Text = "Password";
            // 
            // button19
            // 
            this.button19.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button19.Location = new System.Drawing.Point(75, 90);
            this.button19.Name = "button19";
            this.button19.Size = new System.Drawing.Size(60, 23);
            this.button19.TabIndex = 2;
            this.button19.Text = "Cancel";
            this.button19.UseVisualStyleBackColor = true;
            // 
            // button20
            // 
            this.button20.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button20.Location = new System.Drawing.Point(5, 90);
            this.button20.Name = "button20";
            this.button20.Size = new System.Drawing.Size(60, 23);
            this.button20.TabIndex = 1;
            this.button20.Text = "OK";
            this.button20.UseVisualStyleBackColor = true;
            this.button20.Click += new System.EventHandler(this.button20_Click);
            // 
            // MilePostBox
            // 
            this.MilePostBox.Controls.Add(this.groupBox2);
            this.MilePostBox.Controls.Add(this.MilePostSetting);
            this.MilePostBox.Controls.Add(this.label21);
            this.MilePostBox.Controls.Add(this.button21);
            this.MilePostBox.Controls.Add(this.button22);
            this.MilePostBox.Location = new System.Drawing.Point(1168, 353);
            this.MilePostBox.Name = "MilePostBox";
            this.MilePostBox.Size = new System.Drawing.Size(203, 150);
            this.MilePostBox.TabIndex = 63;
            this.MilePostBox.TabStop = false;
            this.MilePostBox.Text = "Mile Post";
            this.MilePostBox.Visible = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.MilePostDecending);
            this.groupBox2.Controls.Add(this.MilePostAscending);
            this.groupBox2.Location = new System.Drawing.Point(90, 15);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(100, 80);
            this.groupBox2.TabIndex = 61;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Direction";
            // 
            // MilePostDecending
            // 
            this.MilePostDecending.AutoSize = true;
            this.MilePostDecending.Location = new System.Drawing.Point(17, 45);
            this.MilePostDecending.Name = "MilePostDecending";
            this.MilePostDecending.Size = new System.Drawing.Size(75, 17);
            this.MilePostDecending.TabIndex = 1;
            this.MilePostDecending.Text = "decending";
            this.MilePostDecending.UseVisualStyleBackColor = true;
            // 
            // MilePostAscending
            // 
            this.MilePostAscending.AutoSize = true;
            this.MilePostAscending.Checked = true;
            this.MilePostAscending.Location = new System.Drawing.Point(17, 20);
            this.MilePostAscending.Name = "MilePostAscending";
            this.MilePostAscending.Size = new System.Drawing.Size(74, 17);
            this.MilePostAscending.TabIndex = 0;
            this.MilePostAscending.TabStop = true;
            this.MilePostAscending.Text = "ascending";
            this.MilePostAscending.UseVisualStyleBackColor = true;
            // 
            // MilePostSetting
            // 
            this.MilePostSetting.DecimalPlaces = 1;
            this.MilePostSetting.Location = new System.Drawing.Point(8, 65);
            this.MilePostSetting.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.MilePostSetting.Minimum = new decimal(new int[] {
            9999,
            0,
            0,
            -2147483648});
            this.MilePostSetting.Name = "MilePostSetting";
            this.MilePostSetting.Size = new System.Drawing.Size(60, 20);
            this.MilePostSetting.TabIndex = 60;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(5, 40);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(49, 13);
            this.label21.TabIndex = 51;
            this.label21.Text = "Distance";
            // 
            // button21
            // 
            this.button21.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button21.Location = new System.Drawing.Point(90, 109);
            this.button21.Name = "button21";
            this.button21.Size = new System.Drawing.Size(60, 23);
            this.button21.TabIndex = 2;
            this.button21.Text = "Cancel";
            this.button21.UseVisualStyleBackColor = true;
            this.button21.Click += new System.EventHandler(this.button21_Click);
            // 
            // button22
            // 
            this.button22.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button22.Location = new System.Drawing.Point(6, 109);
            this.button22.Name = "button22";
            this.button22.Size = new System.Drawing.Size(60, 23);
            this.button22.TabIndex = 1;
            this.button22.Text = "OK";
            this.button22.UseVisualStyleBackColor = true;
            this.button22.Click += new System.EventHandler(this.button22_Click);
            // 
            // DiameterChangeBox
            // 
            this.DiameterChangeBox.Controls.Add(this.DiameterChangeSetting);
            this.DiameterChangeBox.Controls.Add(this.label22);
            this.DiameterChangeBox.Controls.Add(this.button23);
            this.DiameterChangeBox.Controls.Add(this.button24);
            this.DiameterChangeBox.Location = new System.Drawing.Point(1168, 214);
            this.DiameterChangeBox.Name = "DiameterChangeBox";
            this.DiameterChangeBox.Size = new System.Drawing.Size(150, 132);
            this.DiameterChangeBox.TabIndex = 64;
            this.DiameterChangeBox.TabStop = false;
            this.DiameterChangeBox.Text = "Wheel Diameter Change";
            this.DiameterChangeBox.Visible = false;
            // 
            // DiameterChangeSetting
            // 
            this.DiameterChangeSetting.DecimalPlaces = 2;
            this.DiameterChangeSetting.Location = new System.Drawing.Point(8, 53);
            this.DiameterChangeSetting.Maximum = new decimal(new int[] {
            2500,
            0,
            0,
            0});
            this.DiameterChangeSetting.Minimum = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.DiameterChangeSetting.Name = "DiameterChangeSetting";
            this.DiameterChangeSetting.Size = new System.Drawing.Size(65, 20);
            this.DiameterChangeSetting.TabIndex = 60;
            this.DiameterChangeSetting.Value = new decimal(new int[] {
            25,
            0,
            0,
            0});
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(5, 30);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(49, 13);
            this.label22.TabIndex = 51;
            this.label22.Text = "Diameter";
            // 
            // button23
            // 
            this.button23.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button23.Location = new System.Drawing.Point(75, 90);
            this.button23.Name = "button23";
            this.button23.Size = new System.Drawing.Size(60, 23);
            this.button23.TabIndex = 2;
            this.button23.Text = "Cancel";
            this.button23.UseVisualStyleBackColor = true;
            this.button23.Click += new System.EventHandler(this.button23_Click);
            // 
            // button24
            // 
            this.button24.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button24.Location = new System.Drawing.Point(5, 90);
            this.button24.Name = "button24";
            this.button24.Size = new System.Drawing.Size(60, 23);
            this.button24.TabIndex = 1;
            this.button24.Text = "OK";
            this.button24.UseVisualStyleBackColor = true;
            this.button24.Click += new System.EventHandler(this.button24_Click);
            // 
            // PlotSignalsGroupBox
            // 
            this.PlotSignalsGroupBox.Controls.Add(this.button41);
            this.PlotSignalsGroupBox.Controls.Add(this.button25);
            this.PlotSignalsGroupBox.Controls.Add(this.button27);
            this.PlotSignalsGroupBox.Controls.Add(this.PanelPlotItemCheckedListBox);
            this.PlotSignalsGroupBox.Location = new System.Drawing.Point(1022, 385);
            this.PlotSignalsGroupBox.Name = "PlotSignalsGroupBox";
            this.PlotSignalsGroupBox.Size = new System.Drawing.Size(211, 214);
            this.PlotSignalsGroupBox.TabIndex = 66;
            this.PlotSignalsGroupBox.TabStop = false;
            this.PlotSignalsGroupBox.Text = "Plot Signals";
            this.PlotSignalsGroupBox.Visible = false;
            // 
            // button25
            // 
            this.button25.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button25.Location = new System.Drawing.Point(80, 164);
            this.button25.Name = "button25";
            this.button25.Size = new System.Drawing.Size(60, 23);
            this.button25.TabIndex = 2;
            this.button25.Text = "Cancel";
            this.button25.UseVisualStyleBackColor = true;
            this.button25.Click += new System.EventHandler(this.button25_Click);
            // 
            // button27
            // 
            this.button27.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button27.Location = new System.Drawing.Point(10, 163);
            this.button27.Name = "button27";
            this.button27.Size = new System.Drawing.Size(60, 23);
            this.button27.TabIndex = 1;
            this.button27.Text = "OK";
            this.button27.UseVisualStyleBackColor = true;
            // 
            // PanelPlotItemCheckedListBox
            // 
            this.PanelPlotItemCheckedListBox.CheckOnClick = true;
            this.PanelPlotItemCheckedListBox.FormattingEnabled = true;
            this.PanelPlotItemCheckedListBox.Items.AddRange(new object[] {
            "Analog0",
            "A1",
            "A2",
            "A3",
            "A4",
            "A5",
            "A6",
            "A7",
            "A8",
            "A9",
            "A10",
            "A11",
            "A12",
            "A13",
            "A14",
            "A15",
            "A16",
            "Digital0",
            "D1",
            "D2",
            "D3",
            "D4",
            "D5",
            "D6",
            "D7",
            "D8",
            "D9",
            "D10",
            "D11",
            "D12",
            "D13",
            "D14",
            "D15",
            "SPEED"});
            this.PanelPlotItemCheckedListBox.Location = new System.Drawing.Point(14, 24);
            this.PanelPlotItemCheckedListBox.Name = "PanelPlotItemCheckedListBox";
            this.PanelPlotItemCheckedListBox.Size = new System.Drawing.Size(180, 169);
            this.PanelPlotItemCheckedListBox.TabIndex = 10;
            this.PanelPlotItemCheckedListBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.PanelPlotItemCheckedListBox_ItemCheck);
            // 
            // SetSignalsBox
            // 
            this.SetSignalsBox.Controls.Add(this.AnalogInSpare4ComBox);
            this.SetSignalsBox.Controls.Add(this.label44);
            this.SetSignalsBox.Controls.Add(this.button40);
            this.SetSignalsBox.Controls.Add(this.button39);
            this.SetSignalsBox.Controls.Add(this.DigitalInSpare18ComBox);
            this.SetSignalsBox.Controls.Add(this.label43);
            this.SetSignalsBox.Controls.Add(this.DigitalInSpare17ComBox);
            this.SetSignalsBox.Controls.Add(this.DigitalInSpare16ComBox);
            this.SetSignalsBox.Controls.Add(this.DigitalInSpare15ComBox);
            this.SetSignalsBox.Controls.Add(this.DigitalInSpare14ComBox);
            this.SetSignalsBox.Controls.Add(this.label42);
            this.SetSignalsBox.Controls.Add(this.label41);
            this.SetSignalsBox.Controls.Add(this.label40);
            this.SetSignalsBox.Controls.Add(this.label39);
            this.SetSignalsBox.Controls.Add(this.DigitalInSpare13ComBox);
            this.SetSignalsBox.Controls.Add(this.DigitalInSpare12ComBox);
            this.SetSignalsBox.Controls.Add(this.DigitalInSpare11ComBox);
            this.SetSignalsBox.Controls.Add(this.label38);
            this.SetSignalsBox.Controls.Add(this.label37);
            this.SetSignalsBox.Controls.Add(this.label36);
            this.SetSignalsBox.Controls.Add(this.DigitalInSpare10ComBox);
            this.SetSignalsBox.Controls.Add(this.label35);
            this.SetSignalsBox.Controls.Add(this.DigitalInSpare8ComBox);
            this.SetSignalsBox.Controls.Add(this.DigitalInSpare9ComBox);
            this.SetSignalsBox.Controls.Add(this.DigitalInSpare7ComBox);
            this.SetSignalsBox.Controls.Add(this.DigitalInSpare6ComBox);
            this.SetSignalsBox.Controls.Add(this.DigitalInSpare5ComBox);
            this.SetSignalsBox.Controls.Add(this.label28);
            this.SetSignalsBox.Controls.Add(this.label27);
            this.SetSignalsBox.Controls.Add(this.label26);
            this.SetSignalsBox.Controls.Add(this.label25);
            this.SetSignalsBox.Controls.Add(this.label24);
            this.SetSignalsBox.Controls.Add(this.DigitalInSpare4ComBox);
            this.SetSignalsBox.Controls.Add(this.label23);
            this.SetSignalsBox.Controls.Add(this.DigitalInSpare3ComBox);
            this.SetSignalsBox.Controls.Add(this.DigitalInSpare2ComBox);
            this.SetSignalsBox.Controls.Add(this.AnalogInSpare3ComBox);
            this.SetSignalsBox.Controls.Add(this.DigitalInSpare1ComBox);
            this.SetSignalsBox.Controls.Add(this.AnalogInSpare2ComBox);
            this.SetSignalsBox.Controls.Add(this.AnalogInSpare1ComBox);
            this.SetSignalsBox.Controls.Add(this.button32);
            this.SetSignalsBox.Controls.Add(this.label29);
            this.SetSignalsBox.Controls.Add(this.label30);
            this.SetSignalsBox.Controls.Add(this.label31);
            this.SetSignalsBox.Controls.Add(this.label32);
            this.SetSignalsBox.Controls.Add(this.label33);
            this.SetSignalsBox.Controls.Add(this.label34);
            this.SetSignalsBox.Controls.Add(this.button33);
            this.SetSignalsBox.Controls.Add(this.button34);
            this.SetSignalsBox.Location = new System.Drawing.Point(1022, 605);
            this.SetSignalsBox.Name = "SetSignalsBox";
            this.SetSignalsBox.Size = new System.Drawing.Size(727, 281);
            this.SetSignalsBox.TabIndex = 69;
            this.SetSignalsBox.TabStop = false;
            this.SetSignalsBox.Text = "Set Signals";
            this.SetSignalsBox.Visible = false;
            // 
            // AnalogInSpare4ComBox
            // 
            this.AnalogInSpare4ComBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AnalogInSpare4ComBox.FormattingEnabled = true;
            this.AnalogInSpare4ComBox.Location = new System.Drawing.Point(108, 71);
            this.AnalogInSpare4ComBox.Name = "AnalogInSpare4ComBox";
            this.AnalogInSpare4ComBox.Size = new System.Drawing.Size(100, 21);
            this.AnalogInSpare4ComBox.TabIndex = 114;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(23, 75);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(45, 13);
            this.label44.TabIndex = 113;
            this.label44.Text = "IDRV05";
            // 
            // DigitalInSpare18ComBox
            // 
            this.DigitalInSpare18ComBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DigitalInSpare18ComBox.FormattingEnabled = true;
            this.DigitalInSpare18ComBox.Location = new System.Drawing.Point(578, 198);
            this.DigitalInSpare18ComBox.Name = "DigitalInSpare18ComBox";
            this.DigitalInSpare18ComBox.Size = new System.Drawing.Size(100, 21);
            this.DigitalInSpare18ComBox.TabIndex = 110;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(493, 200);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(52, 13);
            this.label43.TabIndex = 109;
            this.label43.Text = "DIGIN 36";
            // 
            // DigitalInSpare17ComBox
            // 
            this.DigitalInSpare17ComBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DigitalInSpare17ComBox.FormattingEnabled = true;
            this.DigitalInSpare17ComBox.Location = new System.Drawing.Point(578, 172);
            this.DigitalInSpare17ComBox.Name = "DigitalInSpare17ComBox";
            this.DigitalInSpare17ComBox.Size = new System.Drawing.Size(100, 21);
            this.DigitalInSpare17ComBox.TabIndex = 108;
            // 
            // DigitalInSpare16ComBox
            // 
            this.DigitalInSpare16ComBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DigitalInSpare16ComBox.FormattingEnabled = true;
            this.DigitalInSpare16ComBox.Location = new System.Drawing.Point(578, 147);
            this.DigitalInSpare16ComBox.Name = "DigitalInSpare16ComBox";
            this.DigitalInSpare16ComBox.Size = new System.Drawing.Size(100, 21);
            this.DigitalInSpare16ComBox.TabIndex = 107;
            // 
            // DigitalInSpare15ComBox
            // 
            this.DigitalInSpare15ComBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DigitalInSpare15ComBox.FormattingEnabled = true;
            this.DigitalInSpare15ComBox.Location = new System.Drawing.Point(578, 122);
            this.DigitalInSpare15ComBox.Name = "DigitalInSpare15ComBox";
            this.DigitalInSpare15ComBox.Size = new System.Drawing.Size(100, 21);
            this.DigitalInSpare15ComBox.TabIndex = 106;
            // 
            // DigitalInSpare14ComBox
            // 
            this.DigitalInSpare14ComBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DigitalInSpare14ComBox.FormattingEnabled = true;
            this.DigitalInSpare14ComBox.Location = new System.Drawing.Point(578, 97);
            this.DigitalInSpare14ComBox.Name = "DigitalInSpare14ComBox";
            this.DigitalInSpare14ComBox.Size = new System.Drawing.Size(100, 21);
            this.DigitalInSpare14ComBox.TabIndex = 105;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(493, 176);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(52, 13);
            this.label42.TabIndex = 104;
            this.label42.Text = "DIGIN 35";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(493, 151);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(52, 13);
            this.label41.TabIndex = 103;
            this.label41.Text = "DIGIN 34";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(493, 126);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(52, 13);
            this.label40.TabIndex = 102;
            this.label40.Text = "DIGIN 33";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(493, 101);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(52, 13);
            this.label39.TabIndex = 101;
            this.label39.Text = "DIGIN 32";
            // 
            // DigitalInSpare13ComBox
            // 
            this.DigitalInSpare13ComBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DigitalInSpare13ComBox.FormattingEnabled = true;
            this.DigitalInSpare13ComBox.Location = new System.Drawing.Point(578, 71);
            this.DigitalInSpare13ComBox.Name = "DigitalInSpare13ComBox";
            this.DigitalInSpare13ComBox.Size = new System.Drawing.Size(100, 21);
            this.DigitalInSpare13ComBox.TabIndex = 100;
            // 
            // DigitalInSpare12ComBox
            // 
            this.DigitalInSpare12ComBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DigitalInSpare12ComBox.FormattingEnabled = true;
            this.DigitalInSpare12ComBox.Location = new System.Drawing.Point(578, 46);
            this.DigitalInSpare12ComBox.Name = "DigitalInSpare12ComBox";
            this.DigitalInSpare12ComBox.Size = new System.Drawing.Size(100, 21);
            this.DigitalInSpare12ComBox.TabIndex = 99;
            // 
            // DigitalInSpare11ComBox
            // 
            this.DigitalInSpare11ComBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DigitalInSpare11ComBox.FormattingEnabled = true;
            this.DigitalInSpare11ComBox.Location = new System.Drawing.Point(578, 21);
            this.DigitalInSpare11ComBox.Name = "DigitalInSpare11ComBox";
            this.DigitalInSpare11ComBox.Size = new System.Drawing.Size(100, 21);
            this.DigitalInSpare11ComBox.TabIndex = 98;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(493, 75);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(52, 13);
            this.label38.TabIndex = 97;
            this.label38.Text = "DIGIN 31";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(493, 50);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(52, 13);
            this.label37.TabIndex = 96;
            this.label37.Text = "DIGIN 30";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(493, 25);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(52, 13);
            this.label36.TabIndex = 95;
            this.label36.Text = "DIGIN 29";
            // 
            // DigitalInSpare10ComBox
            // 
            this.DigitalInSpare10ComBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DigitalInSpare10ComBox.FormattingEnabled = true;
            this.DigitalInSpare10ComBox.Location = new System.Drawing.Point(343, 172);
            this.DigitalInSpare10ComBox.Name = "DigitalInSpare10ComBox";
            this.DigitalInSpare10ComBox.Size = new System.Drawing.Size(100, 21);
            this.DigitalInSpare10ComBox.TabIndex = 94;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(258, 176);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(52, 13);
            this.label35.TabIndex = 93;
            this.label35.Text = "DIGIN 28";
            // 
            // DigitalInSpare8ComBox
            // 
            this.DigitalInSpare8ComBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DigitalInSpare8ComBox.FormattingEnabled = true;
            this.DigitalInSpare8ComBox.Location = new System.Drawing.Point(343, 122);
            this.DigitalInSpare8ComBox.Name = "DigitalInSpare8ComBox";
            this.DigitalInSpare8ComBox.Size = new System.Drawing.Size(100, 21);
            this.DigitalInSpare8ComBox.TabIndex = 92;
            // 
            // DigitalInSpare9ComBox
            // 
            this.DigitalInSpare9ComBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DigitalInSpare9ComBox.FormattingEnabled = true;
            this.DigitalInSpare9ComBox.Location = new System.Drawing.Point(343, 147);
            this.DigitalInSpare9ComBox.Name = "DigitalInSpare9ComBox";
            this.DigitalInSpare9ComBox.Size = new System.Drawing.Size(100, 21);
            this.DigitalInSpare9ComBox.TabIndex = 91;
            // 
            // DigitalInSpare7ComBox
            // 
            this.DigitalInSpare7ComBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DigitalInSpare7ComBox.FormattingEnabled = true;
            this.DigitalInSpare7ComBox.Location = new System.Drawing.Point(343, 97);
            this.DigitalInSpare7ComBox.Name = "DigitalInSpare7ComBox";
            this.DigitalInSpare7ComBox.Size = new System.Drawing.Size(100, 21);
            this.DigitalInSpare7ComBox.TabIndex = 90;
            // 
            // DigitalInSpare6ComBox
            // 
            this.DigitalInSpare6ComBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DigitalInSpare6ComBox.FormattingEnabled = true;
            this.DigitalInSpare6ComBox.Location = new System.Drawing.Point(343, 71);
            this.DigitalInSpare6ComBox.Name = "DigitalInSpare6ComBox";
            this.DigitalInSpare6ComBox.Size = new System.Drawing.Size(100, 21);
            this.DigitalInSpare6ComBox.TabIndex = 89;
            // 
            // DigitalInSpare5ComBox
            // 
            this.DigitalInSpare5ComBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DigitalInSpare5ComBox.FormattingEnabled = true;
            this.DigitalInSpare5ComBox.Location = new System.Drawing.Point(343, 46);
            this.DigitalInSpare5ComBox.Name = "DigitalInSpare5ComBox";
            this.DigitalInSpare5ComBox.Size = new System.Drawing.Size(100, 21);
            this.DigitalInSpare5ComBox.TabIndex = 88;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(258, 151);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(52, 13);
            this.label28.TabIndex = 87;
            this.label28.Text = "DIGIN 27";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(258, 126);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(52, 13);
            this.label27.TabIndex = 86;
            this.label27.Text = "DIGIN 26";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(258, 101);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(52, 13);
            this.label26.TabIndex = 85;
            this.label26.Text = "DIGIN 25";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(258, 75);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(52, 13);
            this.label25.TabIndex = 84;
            this.label25.Text = "DIGIN 24";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(258, 50);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(52, 13);
            this.label24.TabIndex = 83;
            this.label24.Text = "DIGIN 23";
            // 
            // DigitalInSpare4ComBox
            // 
            this.DigitalInSpare4ComBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DigitalInSpare4ComBox.FormattingEnabled = true;
            this.DigitalInSpare4ComBox.Location = new System.Drawing.Point(343, 21);
            this.DigitalInSpare4ComBox.Name = "DigitalInSpare4ComBox";
            this.DigitalInSpare4ComBox.Size = new System.Drawing.Size(100, 21);
            this.DigitalInSpare4ComBox.TabIndex = 82;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(258, 25);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(52, 13);
            this.label23.TabIndex = 81;
            this.label23.Text = "DIGIN 22";
            // 
            // DigitalInSpare3ComBox
            // 
            this.DigitalInSpare3ComBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DigitalInSpare3ComBox.FormattingEnabled = true;
            this.DigitalInSpare3ComBox.Location = new System.Drawing.Point(108, 172);
            this.DigitalInSpare3ComBox.Name = "DigitalInSpare3ComBox";
            this.DigitalInSpare3ComBox.Size = new System.Drawing.Size(100, 21);
            this.DigitalInSpare3ComBox.TabIndex = 80;
            // 
            // DigitalInSpare2ComBox
            // 
            this.DigitalInSpare2ComBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DigitalInSpare2ComBox.FormattingEnabled = true;
            this.DigitalInSpare2ComBox.Location = new System.Drawing.Point(108, 147);
            this.DigitalInSpare2ComBox.Name = "DigitalInSpare2ComBox";
            this.DigitalInSpare2ComBox.Size = new System.Drawing.Size(100, 21);
            this.DigitalInSpare2ComBox.TabIndex = 79;
            // 
            // AnalogInSpare3ComBox
            // 
            this.AnalogInSpare3ComBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AnalogInSpare3ComBox.FormattingEnabled = true;
            this.AnalogInSpare3ComBox.Location = new System.Drawing.Point(108, 97);
            this.AnalogInSpare3ComBox.Name = "AnalogInSpare3ComBox";
            this.AnalogInSpare3ComBox.Size = new System.Drawing.Size(100, 21);
            this.AnalogInSpare3ComBox.TabIndex = 78;
            // 
            // DigitalInSpare1ComBox
            // 
            this.DigitalInSpare1ComBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DigitalInSpare1ComBox.FormattingEnabled = true;
            this.DigitalInSpare1ComBox.Location = new System.Drawing.Point(108, 122);
            this.DigitalInSpare1ComBox.Name = "DigitalInSpare1ComBox";
            this.DigitalInSpare1ComBox.Size = new System.Drawing.Size(100, 21);
            this.DigitalInSpare1ComBox.TabIndex = 77;
            // 
            // AnalogInSpare2ComBox
            // 
            this.AnalogInSpare2ComBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AnalogInSpare2ComBox.FormattingEnabled = true;
            this.AnalogInSpare2ComBox.Location = new System.Drawing.Point(108, 46);
            this.AnalogInSpare2ComBox.Name = "AnalogInSpare2ComBox";
            this.AnalogInSpare2ComBox.Size = new System.Drawing.Size(100, 21);
            this.AnalogInSpare2ComBox.TabIndex = 76;
            // 
            // AnalogInSpare1ComBox
            // 
            this.AnalogInSpare1ComBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AnalogInSpare1ComBox.FormattingEnabled = true;
            this.AnalogInSpare1ComBox.Location = new System.Drawing.Point(108, 21);
            this.AnalogInSpare1ComBox.Name = "AnalogInSpare1ComBox";
            this.AnalogInSpare1ComBox.Size = new System.Drawing.Size(100, 21);
            this.AnalogInSpare1ComBox.TabIndex = 75;
            // 
            // button32
            // 
            this.button32.Location = new System.Drawing.Point(19, 191);
            this.button32.Name = "button32";
            this.button32.Size = new System.Drawing.Size(70, 23);
            this.button32.TabIndex = 73;
            this.button32.Text = "Default";
            this.button32.UseVisualStyleBackColor = true;
            this.button32.Visible = false;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(23, 151);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(52, 13);
            this.label29.TabIndex = 60;
            this.label29.Text = "DIGIN 16";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(23, 176);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(52, 13);
            this.label30.TabIndex = 59;
            this.label30.Text = "DIGIN 21";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(23, 126);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(52, 13);
            this.label31.TabIndex = 58;
            this.label31.Text = "DIGIN 15";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(23, 101);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(45, 13);
            this.label32.TabIndex = 57;
            this.label32.Text = "IDRV06";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(23, 50);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(45, 13);
            this.label33.TabIndex = 56;
            this.label33.Text = "IDRV04";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(23, 25);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(45, 13);
            this.label34.TabIndex = 55;
            this.label34.Text = "IDRV01";
            // 
            // button33
            // 
            this.button33.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button33.Location = new System.Drawing.Point(279, 244);
            this.button33.Name = "button33";
            this.button33.Size = new System.Drawing.Size(70, 23);
            this.button33.TabIndex = 10;
            this.button33.Text = "Cancel";
            this.button33.UseVisualStyleBackColor = true;
            // 
            // button34
            // 
            this.button34.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button34.Location = new System.Drawing.Point(183, 244);
            this.button34.Name = "button34";
            this.button34.Size = new System.Drawing.Size(70, 23);
            this.button34.TabIndex = 9;
            this.button34.Text = "OK";
            this.button34.UseVisualStyleBackColor = true;
            this.button34.Click += new System.EventHandler(this.button34_Click);
            // 
            // PprDiaBox
            // 
            this.PprDiaBox.Controls.Add(this.NfPprComboBox);
            this.PprDiaBox.Controls.Add(this.button37);
            this.PprDiaBox.Controls.Add(this.button38);
            this.PprDiaBox.Location = new System.Drawing.Point(44, 612);
            this.PprDiaBox.Name = "PprDiaBox";
            this.PprDiaBox.Size = new System.Drawing.Size(181, 100);
            this.PprDiaBox.TabIndex = 70;
            this.PprDiaBox.TabStop = false;
            this.PprDiaBox.Text = "PPR";
            this.PprDiaBox.Visible = false;
            // 
            // button37
            // 
            this.button37.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button37.Location = new System.Drawing.Point(92, 55);
            this.button37.Name = "button37";
            this.button37.Size = new System.Drawing.Size(70, 23);
            this.button37.TabIndex = 51;
            this.button37.Text = "Cancel";
            this.button37.UseVisualStyleBackColor = true;
            // 
            // button38
            // 
            this.button38.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button38.Location = new System.Drawing.Point(6, 55);
            this.button38.Name = "button38";
            this.button38.Size = new System.Drawing.Size(70, 23);
            this.button38.TabIndex = 50;
            this.button38.Text = "OK";
            this.button38.UseVisualStyleBackColor = true;
            this.button38.Click += new System.EventHandler(this.button38_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // NcorderUnitsGroupBox
            // 
            this.NcorderUnitsGroupBox.Controls.Add(this.MetricComboBox);
            this.NcorderUnitsGroupBox.Controls.Add(this.label47);
            this.NcorderUnitsGroupBox.Controls.Add(this.PressUnitsComboBox);
            this.NcorderUnitsGroupBox.Controls.Add(this.label46);
            this.NcorderUnitsGroupBox.Controls.Add(this.button42);
            this.NcorderUnitsGroupBox.Controls.Add(this.button43);
            this.NcorderUnitsGroupBox.Location = new System.Drawing.Point(267, 564);
            this.NcorderUnitsGroupBox.Name = "NcorderUnitsGroupBox";
            this.NcorderUnitsGroupBox.Size = new System.Drawing.Size(194, 132);
            this.NcorderUnitsGroupBox.TabIndex = 71;
            this.NcorderUnitsGroupBox.TabStop = false;
            this.NcorderUnitsGroupBox.Text = "Ncorder Units";
            this.NcorderUnitsGroupBox.Visible = false;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(10, 55);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(82, 13);
            this.label47.TabIndex = 53;
            this.label47.Text = "Dia/Speed/Dist";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(10, 25);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(53, 13);
            this.label46.TabIndex = 51;
            this.label46.Text = "Pressures";
            // 
            // button42
            // 
            this.button42.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button42.Location = new System.Drawing.Point(80, 90);
            this.button42.Name = "button42";
            this.button42.Size = new System.Drawing.Size(60, 23);
            this.button42.TabIndex = 2;
            this.button42.Text = "Cancel";
            this.button42.UseVisualStyleBackColor = true;
            // 
            // button43
            // 
            this.button43.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button43.Location = new System.Drawing.Point(10, 90);
            this.button43.Name = "button43";
            this.button43.Size = new System.Drawing.Size(60, 23);
            this.button43.TabIndex = 1;
            this.button43.Text = "OK";
            this.button43.UseVisualStyleBackColor = true;
            this.button43.Click += new System.EventHandler(this.button43_Click);
            // 
            // Form2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1778, 898);
            this.Controls.Add(this.NcorderUnitsGroupBox);
            this.Controls.Add(this.SpeedIndicatorBox);
            this.Controls.Add(this.PprDiaBox);
            this.Controls.Add(this.SetSignalsBox);
            this.Controls.Add(this.PeriodicIntervalBox);
            this.Controls.Add(this.PlotSignalsGroupBox);
            this.Controls.Add(this.DiameterChangeBox);
            this.Controls.Add(this.MilePostBox);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.AdminPrivGroupBox);
            this.Controls.Add(this.ChamberTstSetupBox);
            this.Controls.Add(this.WebBrowserBox);
            this.Controls.Add(this.kenGenGroupBox);
            this.Controls.Add(this.lkeyGrpBox);
            this.Controls.Add(this.progressBarPanel);
            this.Controls.Add(this.SetExtendedPerfBox);
            this.Controls.Add(this.DateTimePickerBox);
            this.Controls.Add(this.button12);
            this.Controls.Add(this.SetlocoIdBox);
            this.Controls.Add(this.commportPnl);
            this.Controls.Add(this.WheelDiaBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form2_FormClosed);
            this.WheelDiaBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.wheelDiaUpDown)).EndInit();
            this.commportPnl.ResumeLayout(false);
            this.commportPnl.PerformLayout();
            this.SetlocoIdBox.ResumeLayout(false);
            this.SetlocoIdBox.PerformLayout();
            this.DateTimePickerBox.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.SetExtendedPerfBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.extendedPerfUpDown)).EndInit();
            this.progressBarPanel.ResumeLayout(false);
            this.progressBarPanel.PerformLayout();
            this.PeriodicIntervalBox.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBoxVigilanceTiming.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tmcScaleTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbrAxlesTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wheelDiaTextBox)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.lkeyGrpBox.ResumeLayout(false);
            this.lkeyGrpBox.PerformLayout();
            this.kenGenGroupBox.ResumeLayout(false);
            this.kenGenGroupBox.PerformLayout();
            this.SpeedIndicatorBox.ResumeLayout(false);
            this.SpeedIndicatorBox.PerformLayout();
            this.SpeedoUnitsGroupBox.ResumeLayout(false);
            this.SpeedoUnitsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WheelDiameterSettingBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OverspeedSettingBox)).EndInit();
            this.WebBrowserBox.ResumeLayout(false);
            this.ChamberTstSetupBox.ResumeLayout(false);
            this.ChamberTstSetupBox.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.AdminPrivGroupBox.ResumeLayout(false);
            this.AdminPrivGroupBox.PerformLayout();
            this.MilePostBox.ResumeLayout(false);
            this.MilePostBox.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MilePostSetting)).EndInit();
            this.DiameterChangeBox.ResumeLayout(false);
            this.DiameterChangeBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DiameterChangeSetting)).EndInit();
            this.PlotSignalsGroupBox.ResumeLayout(false);
            this.SetSignalsBox.ResumeLayout(false);
            this.SetSignalsBox.PerformLayout();
            this.PprDiaBox.ResumeLayout(false);
            this.NcorderUnitsGroupBox.ResumeLayout(false);
            this.NcorderUnitsGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
