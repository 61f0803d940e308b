/*
 * Builds the main window: it constructs the controls, suspends their layout, configures a few
 * buttons, then calls parts two through seven in order.
 */
namespace NALYSIS.GUI {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Management; 
    using System.Windows.Forms;
    using System.IO.Ports;
    using System.Net.NetworkInformation;


    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Every control field is constructed before any property is set, so later steps can
        /// reference any of them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.FwUpdateBtn = new System.Windows.Forms.Button();
            this.resetBtn = new System.Windows.Forms.Button();
            this.commandComboBox = new System.Windows.Forms.ComboBox();
            this.helpBtn = new System.Windows.Forms.Button();
            this.exitBtn = new System.Windows.Forms.Button();
            this.SendCommandBtn = new System.Windows.Forms.Button();
            this.ReadFlashBtn = new System.Windows.Forms.Button();
            this.NextBtn = new System.Windows.Forms.Button();
            this.CloseRtBtn = new System.Windows.Forms.Button();
            this.buttonGetNCompassSettings = new System.Windows.Forms.Button();
            this.buttonSendNCompassSettings = new System.Windows.Forms.Button();
            this.StartGpsBtn = new System.Windows.Forms.Button();
            this.PrevBtn = new System.Windows.Forms.Button();
            this.button14 = new System.Windows.Forms.Button();
            this.button11 = new System.Windows.Forms.Button();
            this.readRamBtn = new System.Windows.Forms.Button();
            this.CancelTransferBtn = new System.Windows.Forms.Button();
            this.buttonEraseStats = new System.Windows.Forms.Button();
            this.buttonEraseEPL = new System.Windows.Forms.Button();
            this.buttonEraseFault = new System.Windows.Forms.Button();
            this.StartNconnectBtn = new System.Windows.Forms.Button();
            this.button12 = new System.Windows.Forms.Button();
            this.AutoApnListBox = new System.Windows.Forms.CheckedListBox();
            this.CanAccessRadioBtn = new System.Windows.Forms.RadioButton();
            this.MainRadioBtn = new System.Windows.Forms.RadioButton();
            this.IdrvRadioBtn = new System.Windows.Forms.RadioButton();
            this.Screen1RadioBtn = new System.Windows.Forms.RadioButton();
            this.Screen2RadioBtn = new System.Windows.Forms.RadioButton();
            this.Screen5RadioBtn = new System.Windows.Forms.RadioButton();
            this.ILimitRadioBtn = new System.Windows.Forms.RadioButton();
            this.ReserverdRadioBtn = new System.Windows.Forms.RadioButton();
            this.StartRtdBtn = new System.Windows.Forms.Button();
            this.label62 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.labelPressureSwitch1 = new System.Windows.Forms.Label();
            this.labelPressureSwitch2 = new System.Windows.Forms.Label();
            this.labelPressureSwitch3 = new System.Windows.Forms.Label();
            this.labelPressureSwitch4 = new System.Windows.Forms.Label();
            this.labelDigIn4 = new System.Windows.Forms.Label();
            this.labelDigIn3 = new System.Windows.Forms.Label();
            this.labelDigIn2 = new System.Windows.Forms.Label();
            this.labelDigIn1 = new System.Windows.Forms.Label();
            this.labelDigIn5 = new System.Windows.Forms.Label();
            this.labelDigIn6 = new System.Windows.Forms.Label();
            this.labelDigIn7 = new System.Windows.Forms.Label();
            this.labelDigIn8 = new System.Windows.Forms.Label();
            this.labelDigIn9 = new System.Windows.Forms.Label();
            this.labelDigIn10 = new System.Windows.Forms.Label();
            this.labelDigIn12 = new System.Windows.Forms.Label();
            this.labelDigIn11 = new System.Windows.Forms.Label();
            this.labelDigIn13 = new System.Windows.Forms.Label();
            this.labelDigIn14 = new System.Windows.Forms.Label();
            this.DigInSpare1Lbl = new System.Windows.Forms.Label();
            this.DigInSpare2Lbl = new System.Windows.Forms.Label();
            this.StartRdpBtn = new System.Windows.Forms.Button();
            this.buttonPassThru = new System.Windows.Forms.Button();
            this.button29 = new System.Windows.Forms.Button();
            this.LeadTrailLabel = new System.Windows.Forms.Label();
            this.VigTimeLeftLbl = new System.Windows.Forms.Label();
            this.BcPressThresBox = new System.Windows.Forms.TextBox();
            this.DBVThresBox = new System.Windows.Forms.TextBox();
            this.BpPressThresBox = new System.Windows.Forms.TextBox();
            this.SpeedThresBox = new System.Windows.Forms.TextBox();
            this.TEThresBox = new System.Windows.Forms.TextBox();
            this.StartChamberTstBtn = new System.Windows.Forms.Button();
            this.CommFailCnt = new System.Windows.Forms.Label();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.textBox7 = new System.Windows.Forms.TextBox();
            this.DistanceBox = new System.Windows.Forms.TextBox();
            this.EventThrottleIdBox = new System.Windows.Forms.TextBox();
            this.EventCustIdBox = new System.Windows.Forms.TextBox();
            this.EventWheelDiaBox = new System.Windows.Forms.TextBox();
            this.EventLocoIdBox = new System.Windows.Forms.TextBox();
            this.EventPprBox = new System.Windows.Forms.TextBox();
            this.label107 = new System.Windows.Forms.Label();
            this.label114 = new System.Windows.Forms.Label();
            this.label115 = new System.Windows.Forms.Label();
            this.Screen6RadioBtn = new System.Windows.Forms.RadioButton();
            this.DigInSpare3Lbl = new System.Windows.Forms.Label();
            this.DigInSpare4Lbl = new System.Windows.Forms.Label();
            this.DigInSpare5Lbl = new System.Windows.Forms.Label();
            this.DigInSpare6Lbl = new System.Windows.Forms.Label();
            this.DigInSpare7Lbl = new System.Windows.Forms.Label();
            this.DigInSpare8Lbl = new System.Windows.Forms.Label();
            this.DigInSpare9Lbl = new System.Windows.Forms.Label();
            this.DigInSpare10Lbl = new System.Windows.Forms.Label();
            this.DigInSpare11Lbl = new System.Windows.Forms.Label();
            this.DigInSpare12Lbl = new System.Windows.Forms.Label();
            this.DigInSpare13Lbl = new System.Windows.Forms.Label();
            this.DigInSpare14Lbl = new System.Windows.Forms.Label();
            this.DigInSpare15Lbl = new System.Windows.Forms.Label();
            this.DigInSpare16Lbl = new System.Windows.Forms.Label();
            this.DigInSpare17Lbl = new System.Windows.Forms.Label();
            this.DigInSpare18Lbl = new System.Windows.Forms.Label();
            this.label143 = new System.Windows.Forms.Label();
            this.StartTestCellBtn = new System.Windows.Forms.Button();
            this.label86 = new System.Windows.Forms.Label();
            this.label117 = new System.Windows.Forms.Label();
            this.TargetRpmUpDown = new System.Windows.Forms.NumericUpDown();
            this.EngSelectUpDown = new System.Windows.Forms.NumericUpDown();
            this.buttonLoadStatsFromFile = new System.Windows.Forms.Button();
            this.buttonSaveStatsToFile = new System.Windows.Forms.Button();
            this.NgenSelectUpDown = new System.Windows.Forms.NumericUpDown();
            this.label159 = new System.Windows.Forms.Label();
            this.NcorderGroupBox = new System.Windows.Forms.GroupBox();
            this.WaitPanel = new System.Windows.Forms.Panel();
            this.labelStartingNCorder = new System.Windows.Forms.Label();
            this.groupBox18 = new System.Windows.Forms.GroupBox();
            this.SpareDO4Box = new System.Windows.Forms.TextBox();
            this.SpareDO3Box = new System.Windows.Forms.TextBox();
            this.SpareDO2Box = new System.Windows.Forms.TextBox();
            this.labelDigOut6 = new System.Windows.Forms.Label();
            this.labelDigOut7 = new System.Windows.Forms.Label();
            this.labelDigOut5 = new System.Windows.Forms.Label();
            this.SpareDO1Box = new System.Windows.Forms.TextBox();
            this.labelDigOut4 = new System.Windows.Forms.Label();
            this.MagValveBox = new System.Windows.Forms.TextBox();
            this.VigilanceBuzzerBox = new System.Windows.Forms.TextBox();
            this.VigilanceAlerterBox = new System.Windows.Forms.TextBox();
            this.labelDigOut3 = new System.Windows.Forms.Label();
            this.labelDigOut2 = new System.Windows.Forms.Label();
            this.labelDigOut1 = new System.Windows.Forms.Label();
            this.commportPnl = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.BaudRateComboBox = new System.Windows.Forms.ComboBox();
            this.CommportComboBox = new System.Windows.Forms.ComboBox();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.textBoxEOTIn11 = new System.Windows.Forms.TextBox();
            this.labelEOTIn11 = new System.Windows.Forms.Label();
            this.labelEOTIn4 = new System.Windows.Forms.Label();
            this.textBoxEOTIn4 = new System.Windows.Forms.TextBox();
            this.textBoxEOTIn10 = new System.Windows.Forms.TextBox();
            this.textBoxEOTIn9 = new System.Windows.Forms.TextBox();
            this.textBoxEOTIn8 = new System.Windows.Forms.TextBox();
            this.textBoxEOTIn7 = new System.Windows.Forms.TextBox();
            this.textBoxEOTIn6 = new System.Windows.Forms.TextBox();
            this.labelEOTIn10 = new System.Windows.Forms.Label();
            this.labelEOTIn9 = new System.Windows.Forms.Label();
            this.labelEOTIn8 = new System.Windows.Forms.Label();
            this.labelEOTIn7 = new System.Windows.Forms.Label();
            this.labelEOTIn6 = new System.Windows.Forms.Label();
            this.labelEOTIn5 = new System.Windows.Forms.Label();
            this.labelEOTIn3 = new System.Windows.Forms.Label();
            this.labelEOTIn2 = new System.Windows.Forms.Label();
            this.labelEOTIn1 = new System.Windows.Forms.Label();
            this.textBoxEOTIn5 = new System.Windows.Forms.TextBox();
            this.textBoxEOTIn3 = new System.Windows.Forms.TextBox();
            this.textBoxEOTIn2 = new System.Windows.Forms.TextBox();
            this.textBoxEOTIn1 = new System.Windows.Forms.TextBox();
            this.textBox11 = new System.Windows.Forms.TextBox();
            this.EotBpPressBox = new System.Windows.Forms.TextBox();
            this.label108 = new System.Windows.Forms.Label();
            this.EOTBPLabel = new System.Windows.Forms.Label();
            this.RdpRtGraph = new Gigasoft.ProEssentials.Pesgo();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.EvrFaultListBox = new System.Windows.Forms.ListBox();
            this.groupBoxNCorderVersion = new System.Windows.Forms.GroupBox();
            this.CommLedTextBox = new System.Windows.Forms.TextBox();
            this.label101 = new System.Windows.Forms.Label();
            this.labelDistance = new System.Windows.Forms.Label();
            this.labelThrottle = new System.Windows.Forms.Label();
            this.label103 = new System.Windows.Forms.Label();
            this.label104 = new System.Windows.Forms.Label();
            this.label105 = new System.Windows.Forms.Label();
            this.label106 = new System.Windows.Forms.Label();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.labelRealTimeActivityStatus = new System.Windows.Forms.Label();
            this.labelPassThruStatus = new System.Windows.Forms.Label();
            this.CommErrCntLbl = new System.Windows.Forms.Label();
            this.EraseEventLogBtn = new System.Windows.Forms.Button();
            this.UpdateBbTableBtn = new System.Windows.Forms.Button();
            this.button26 = new System.Windows.Forms.Button();
            this.button25 = new System.Windows.Forms.Button();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.labelRDUStatus = new System.Windows.Forms.Label();
            this.label90 = new System.Windows.Forms.Label();
            this.label89 = new System.Windows.Forms.Label();
            this.label88 = new System.Windows.Forms.Label();
            this.label87 = new System.Windows.Forms.Label();
            this.buttonGetRDULogInfo = new System.Windows.Forms.Button();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.D36Box = new System.Windows.Forms.TextBox();
            this.D35Box = new System.Windows.Forms.TextBox();
            this.D34Box = new System.Windows.Forms.TextBox();
            this.D33Box = new System.Windows.Forms.TextBox();
            this.D32Box = new System.Windows.Forms.TextBox();
            this.D31Box = new System.Windows.Forms.TextBox();
            this.D30Box = new System.Windows.Forms.TextBox();
            this.D29Box = new System.Windows.Forms.TextBox();
            this.D28Box = new System.Windows.Forms.TextBox();
            this.D27Box = new System.Windows.Forms.TextBox();
            this.D26Box = new System.Windows.Forms.TextBox();
            this.D25Box = new System.Windows.Forms.TextBox();
            this.D24Box = new System.Windows.Forms.TextBox();
            this.D23Box = new System.Windows.Forms.TextBox();
            this.D22Box = new System.Windows.Forms.TextBox();
            this.D21Box = new System.Windows.Forms.TextBox();
            this.D16Box = new System.Windows.Forms.TextBox();
            this.D15Box = new System.Windows.Forms.TextBox();
            this.D14Box = new System.Windows.Forms.TextBox();
            this.D13Box = new System.Windows.Forms.TextBox();
            this.D12Box = new System.Windows.Forms.TextBox();
            this.D11Box = new System.Windows.Forms.TextBox();
            this.D10Box = new System.Windows.Forms.TextBox();
            this.D9Box = new System.Windows.Forms.TextBox();
            this.D8Box = new System.Windows.Forms.TextBox();
            this.D7Box = new System.Windows.Forms.TextBox();
            this.D6Box = new System.Windows.Forms.TextBox();
            this.D5Box = new System.Windows.Forms.TextBox();
            this.D4Box = new System.Windows.Forms.TextBox();
            this.D2Box = new System.Windows.Forms.TextBox();
            this.D3Box = new System.Windows.Forms.TextBox();
            this.D1Box = new System.Windows.Forms.TextBox();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.AutoBrakeBox = new System.Windows.Forms.TextBox();
            this.HornBox = new System.Windows.Forms.TextBox();
            this.EngEmergBox = new System.Windows.Forms.TextBox();
            this.NullifyBox = new System.Windows.Forms.TextBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.textBoxAnalogInput14 = new System.Windows.Forms.TextBox();
            this.labelAnaIn14 = new System.Windows.Forms.Label();
            this.textBoxAnalogInput13 = new System.Windows.Forms.TextBox();
            this.labelAnaIn13 = new System.Windows.Forms.Label();
            this.textBoxAnalogInput12 = new System.Windows.Forms.TextBox();
            this.labelAnaIn12 = new System.Windows.Forms.Label();
            this.textBoxSpeed = new System.Windows.Forms.TextBox();
            this.labelSpeed = new System.Windows.Forms.Label();
            this.textBoxAnalogInput8 = new System.Windows.Forms.TextBox();
            this.labelAnaIn8 = new System.Windows.Forms.Label();
            this.textBoxAnalogInput11 = new System.Windows.Forms.TextBox();
            this.labelAnaIn11 = new System.Windows.Forms.Label();
            this.textBoxAnalogInput10 = new System.Windows.Forms.TextBox();
            this.labelAnaIn10 = new System.Windows.Forms.Label();
            this.textBoxAnalogInput9 = new System.Windows.Forms.TextBox();
            this.labelAnaIn9 = new System.Windows.Forms.Label();
            this.textBoxAnalogInput4 = new System.Windows.Forms.TextBox();
            this.labelAnaIn4 = new System.Windows.Forms.Label();
            this.textBoxAnalogInput7 = new System.Windows.Forms.TextBox();
            this.labelAnaIn7 = new System.Windows.Forms.Label();
            this.labelAnaIn6 = new System.Windows.Forms.Label();
            this.labelAnaIn5 = new System.Windows.Forms.Label();
            this.labelAnaIn3 = new System.Windows.Forms.Label();
            this.textBoxAnalogInput6 = new System.Windows.Forms.TextBox();
            this.textBoxAnalogInput5 = new System.Windows.Forms.TextBox();
            this.textBoxAnalogInput3 = new System.Windows.Forms.TextBox();
            this.textBoxAnalogInput2 = new System.Windows.Forms.TextBox();
            this.textBoxAnalogInput1 = new System.Windows.Forms.TextBox();
            this.labelAnaIn2 = new System.Windows.Forms.Label();
            this.labelAnaIn1 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.DeltaRpmBox = new System.Windows.Forms.TextBox();
            this.RackPosRequestBox = new System.Windows.Forms.TextBox();
            this.ResDegRequestBox = new System.Windows.Forms.TextBox();
            this.LrRackValueBox = new System.Windows.Forms.TextBox();
            this.DacValueBox = new System.Windows.Forms.TextBox();
            this.SimulateBtn = new System.Windows.Forms.Button();
            this.FuelRackPosTrackBar = new System.Windows.Forms.TrackBar();
            this.buttonStartWinGovRealTime = new System.Windows.Forms.Button();
            this.buttonOpenActuatorConfig = new System.Windows.Forms.Button();
            this.buttonSaveActuatorConfig = new System.Windows.Forms.Button();
            this.buttonSendActuatorSetup = new System.Windows.Forms.Button();
            this.buttonGetActuatorSetup = new System.Windows.Forms.Button();
            this.buttonClearEngConfig = new System.Windows.Forms.Button();
            this.buttonGetSetupStats = new System.Windows.Forms.Button();
            this.RecordBtn = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.EmailPanel = new System.Windows.Forms.Panel();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.button10 = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.button9 = new System.Windows.Forms.Button();
            this.BodyRichTextBox = new System.Windows.Forms.RichTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.SubjectTextBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ToAddrTextBox = new System.Windows.Forms.TextBox();
            this.FromAddrTextBox = new System.Windows.Forms.TextBox();
            this.MailServerTextBox = new System.Windows.Forms.TextBox();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.MsgPnl = new System.Windows.Forms.Panel();
            this.labelCPUResponse = new System.Windows.Forms.Label();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.commportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.getToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.diagnosticToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.logToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statisticsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.flashBackedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eventRecorderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fullToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sinceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rTCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wheelDiameterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.locoIDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.extendedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.realTimeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statsPowerDistanceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.faultDataLogMonitorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.excitationTractionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.engineGensetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.activeFaultsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.iOTestToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadTestToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.commportToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.TerminalTab = new System.Windows.Forms.TabPage();
            this.debugListBox = new System.Windows.Forms.ListBox();
            this.label43 = new System.Windows.Forms.Label();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.ClearScreenBtn = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.realTimeListBox = new System.Windows.Forms.ListBox();
            this.NcompassTab = new System.Windows.Forms.TabPage();
            this.listBoxTerminal = new System.Windows.Forms.ListBox();
            this.DiagBtn = new System.Windows.Forms.Button();
            this.TerminalRichTextBox = new System.Windows.Forms.RichTextBox();
            this.SnrGraph = new Gigasoft.ProEssentials.Pesgo();
            this.ApnPnl = new System.Windows.Forms.Panel();
            this.button39 = new System.Windows.Forms.Button();
            this.button38 = new System.Windows.Forms.Button();
            this.ApnTextBox = new System.Windows.Forms.TextBox();
            this.RTGraph = new Gigasoft.ProEssentials.Pesgo();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.FaultAddressLbl = new System.Windows.Forms.Label();
            this.FaultReadAddressLbl = new System.Windows.Forms.Label();
            this.label119 = new System.Windows.Forms.Label();
            this.label118 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.GpsGroupBox = new System.Windows.Forms.GroupBox();
            this.SpeedLabel = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.TimeLabel = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.AltLabel = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.LongLabel = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.LatLabel = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.SatInViewlabel = new System.Windows.Forms.Label();
            this.RealtimeGroupBox = new System.Windows.Forms.GroupBox();
            this.RadioModelBox = new System.Windows.Forms.TextBox();
            this.label158 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label42 = new System.Windows.Forms.Label();
            this.RssiIndicationBar = new System.Windows.Forms.ProgressBar();
            this.SocketTypeTextBox = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.SimDetectedTextBox = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.RssiTextBox = new System.Windows.Forms.TextBox();
            this.RadioParamGroupBox = new System.Windows.Forms.GroupBox();
            this.MiscListBox = new System.Windows.Forms.CheckedListBox();
            this.MediumTypeCheckList = new System.Windows.Forms.CheckedListBox();
            this.label15 = new System.Windows.Forms.Label();
            this.ApnComboBox = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.NfidTextBox = new System.Windows.Forms.TextBox();
            this.NForceTab = new System.Windows.Forms.TabPage();
            this.SerialMsgBox = new System.Windows.Forms.GroupBox();
            this.numericUpDownTempRecordingRequestInterval = new System.Windows.Forms.NumericUpDown();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.CanA = new System.Windows.Forms.RadioButton();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.button23 = new System.Windows.Forms.Button();
            this.button22 = new System.Windows.Forms.Button();
            this.button21 = new System.Windows.Forms.Button();
            this.button20 = new System.Windows.Forms.Button();
            this.button19 = new System.Windows.Forms.Button();
            this.button18 = new System.Windows.Forms.Button();
            this.button16 = new System.Windows.Forms.Button();
            this.button17 = new System.Windows.Forms.Button();
            this.MainDisplayGroupBox = new System.Windows.Forms.GroupBox();
            this.CustomListBox = new System.Windows.Forms.ListBox();
            this.RtdListBox = new System.Windows.Forms.ListBox();
            this.button13 = new System.Windows.Forms.Button();
            this.ScrnSelectGroupBox = new System.Windows.Forms.GroupBox();
            this.FaultListBox = new System.Windows.Forms.ListBox();
            this.NForceGeneralGroup = new System.Windows.Forms.GroupBox();
            this.EngineStateTextBox = new System.Windows.Forms.TextBox();
            this.label63 = new System.Windows.Forms.Label();
            this.ThrottleStateTextBox = new System.Windows.Forms.TextBox();
            this.ExcitationTextBox = new System.Windows.Forms.TextBox();
            this.ThrottleLbl = new System.Windows.Forms.Label();
            this.NlimtStateTextBox = new System.Windows.Forms.TextBox();
            this.label49 = new System.Windows.Forms.Label();
            this.SpdTextBox = new System.Windows.Forms.TextBox();
            this.SpeedLbl = new System.Windows.Forms.Label();
            this.TripPowerTextBox = new System.Windows.Forms.TextBox();
            this.label51 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.CustomerIdTextBox = new System.Windows.Forms.TextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.WheelDiaTextBox = new System.Windows.Forms.TextBox();
            this.label47 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.LocoIdTextBox = new System.Windows.Forms.TextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.DigitalOutRadioBtn = new System.Windows.Forms.RadioButton();
            this.DigitalInRadioBtn = new System.Windows.Forms.RadioButton();
            this.AnalogRadioBtn = new System.Windows.Forms.RadioButton();
            this.EventRecorderTab = new System.Windows.Forms.TabPage();
            this.label85 = new System.Windows.Forms.Label();
            this.button28 = new System.Windows.Forms.Button();
            this.button30 = new System.Windows.Forms.Button();
            this.TestCellTab = new System.Windows.Forms.TabPage();
            this.SevenSegmentGroupBox = new System.Windows.Forms.GroupBox();
            this.DecimalSegment1 = new WControls.Digitals.Cells.SevenSegmentCell();
            this.Segment0 = new WControls.Digitals.Cells.SevenSegmentCell();
            this.Segment1 = new WControls.Digitals.Cells.SevenSegmentCell();
            this.Segment2 = new WControls.Digitals.Cells.SevenSegmentCell();
            this.Segment3 = new WControls.Digitals.Cells.SevenSegmentCell();
            this.DecimalSegment = new WControls.Digitals.Cells.DecimalCell();
            this.panel2 = new System.Windows.Forms.Panel();
            this.FaultCodesDataGrid = new System.Windows.Forms.DataGridView();
            this.LampsGroupBox = new System.Windows.Forms.GroupBox();
            this.ProtectLampBox = new System.Windows.Forms.TextBox();
            this.RedStopLampBox = new System.Windows.Forms.TextBox();
            this.MalfunctionIndicatorLampBox = new System.Windows.Forms.TextBox();
            this.AmberWarningLampBox = new System.Windows.Forms.TextBox();
            this.label123 = new System.Windows.Forms.Label();
            this.label122 = new System.Windows.Forms.Label();
            this.label121 = new System.Windows.Forms.Label();
            this.label120 = new System.Windows.Forms.Label();
            this.groupBox20 = new System.Windows.Forms.GroupBox();
            this.NetworkLed = new System.Windows.Forms.TextBox();
            this.ActivityLed = new System.Windows.Forms.TextBox();
            this.label128 = new System.Windows.Forms.Label();
            this.label129 = new System.Windows.Forms.Label();
            this.TestCellFaultListBox = new System.Windows.Forms.ListBox();
            this.label136 = new System.Windows.Forms.Label();
            this.PressurePnl = new System.Windows.Forms.Panel();
            this.label135 = new System.Windows.Forms.Label();
            this.EngineAirInletPressBox = new System.Windows.Forms.TextBox();
            this.EngineBoostPressBox = new System.Windows.Forms.TextBox();
            this.EngineOilPressureBox = new System.Windows.Forms.TextBox();
            this.label146 = new System.Windows.Forms.Label();
            this.label147 = new System.Windows.Forms.Label();
            this.Oilbl = new System.Windows.Forms.Label();
            this.TemperaturePnl = new System.Windows.Forms.Panel();
            this.label124 = new System.Windows.Forms.Label();
            this.EngineExhaustTempBox = new System.Windows.Forms.TextBox();
            this.EngineManifoldTemp4Box = new System.Windows.Forms.TextBox();
            this.EngineManifoldTemp3Box = new System.Windows.Forms.TextBox();
            this.label132 = new System.Windows.Forms.Label();
            this.label133 = new System.Windows.Forms.Label();
            this.label134 = new System.Windows.Forms.Label();
            this.EngineManifoldTemp2Box = new System.Windows.Forms.TextBox();
            this.EngineManifoldTemp1Box = new System.Windows.Forms.TextBox();
            this.EngineOilTempBox = new System.Windows.Forms.TextBox();
            this.label131 = new System.Windows.Forms.Label();
            this.label127 = new System.Windows.Forms.Label();
            this.label126 = new System.Windows.Forms.Label();
            this.EngineWaterTempBox = new System.Windows.Forms.TextBox();
            this.label125 = new System.Windows.Forms.Label();
            this.CoolantTempPnl = new System.Windows.Forms.Panel();
            this.Man1TempGauge = new WControls.Gauges.CircularGauge();
            this.label155 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.WaterTempGauge = new WControls.Gauges.CircularGauge();
            this.RmpPnl = new System.Windows.Forms.Panel();
            this.label157 = new System.Windows.Forms.Label();
            this.label137 = new System.Windows.Forms.Label();
            this.EngStateLbl = new System.Windows.Forms.Label();
            this.ActualRpmBox = new System.Windows.Forms.TextBox();
            this.RpmLbl = new System.Windows.Forms.Label();
            this.TargetRpmLbl = new System.Windows.Forms.Label();
            this.RpmGauge = new WControls.Gauges.CircularGauge();
            this.EngineDataGrid = new System.Windows.Forms.DataGridView();
            this.button32 = new System.Windows.Forms.Button();
            this.FwVersionLbl = new System.Windows.Forms.Label();
            this.TestCellTimeLbl = new System.Windows.Forms.Label();
            this.RpmGraph = new Gigasoft.ProEssentials.Pesgo();
            this.SetupTab = new System.Windows.Forms.TabPage();
            this.SetupGridView = new System.Windows.Forms.DataGridView();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.groupBox19 = new System.Windows.Forms.GroupBox();
            this.groupBox30 = new System.Windows.Forms.GroupBox();
            this.SetSetupBtn = new System.Windows.Forms.Button();
            this.groupBox29 = new System.Windows.Forms.GroupBox();
            this.buttonHelpSetupTab = new System.Windows.Forms.Button();
            this.labelStatFileSaved = new System.Windows.Forms.Label();
            this.buttonExportStats = new System.Windows.Forms.Button();
            this.groupBox28 = new System.Windows.Forms.GroupBox();
            this.buttonRecoverFromEEPROM = new System.Windows.Forms.Button();
            this.ClearStatsBtn = new System.Windows.Forms.Button();
            this.label74 = new System.Windows.Forms.Label();
            this.label154 = new System.Windows.Forms.Label();
            this.label153 = new System.Windows.Forms.Label();
            this.label152 = new System.Windows.Forms.Label();
            this.StatsGridView = new System.Windows.Forms.DataGridView();
            this.EngStatsGridView = new System.Windows.Forms.DataGridView();
            this.AessGridView = new System.Windows.Forms.DataGridView();
            this.groupBox27 = new System.Windows.Forms.GroupBox();
            this.SystemKeyLbl = new System.Windows.Forms.Label();
            this.labelEEPROMState = new System.Windows.Forms.Label();
            this.PsVerLbl = new System.Windows.Forms.Label();
            this.UnitsLbl = new System.Windows.Forms.Label();
            this.CpuSerialNumLbl = new System.Windows.Forms.Label();
            this.PsFwVerLbl = new System.Windows.Forms.Label();
            this.IdleLimitLbl = new System.Windows.Forms.Label();
            this.CustomerIdLbl = new System.Windows.Forms.Label();
            this.LocoIdLbl = new System.Windows.Forms.Label();
            this.FwInstallDateLbl = new System.Windows.Forms.Label();
            this.WinGovRealTime = new System.Windows.Forms.TabPage();
            this.ShutDownGroupBox = new System.Windows.Forms.GroupBox();
            this.labelActuatorShutDownReasons = new System.Windows.Forms.Label();
            this.EngTypePnl = new System.Windows.Forms.Panel();
            this.ControlGroupBox = new System.Windows.Forms.GroupBox();
            this.DStateBox = new System.Windows.Forms.TextBox();
            this.RpmSetpointTextBox = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.label66 = new System.Windows.Forms.Label();
            this.label67 = new System.Windows.Forms.Label();
            this.StepperAdjustRateBox = new System.Windows.Forms.TextBox();
            this.SpringCntrlTextBox = new System.Windows.Forms.TextBox();
            this.EngStableTextBox = new System.Windows.Forms.TextBox();
            this.label68 = new System.Windows.Forms.Label();
            this.IStateBox = new System.Windows.Forms.TextBox();
            this.label69 = new System.Windows.Forms.Label();
            this.label70 = new System.Windows.Forms.Label();
            this.StepperPosBox = new System.Windows.Forms.TextBox();
            this.GovMachStateBox = new System.Windows.Forms.TextBox();
            this.ErrorValueBox = new System.Windows.Forms.TextBox();
            this.label71 = new System.Windows.Forms.Label();
            this.label72 = new System.Windows.Forms.Label();
            this.CntrlValueBox = new System.Windows.Forms.TextBox();
            this.DigitalGroupBox = new System.Windows.Forms.GroupBox();
            this.buttonViewSignalLog = new System.Windows.Forms.Button();
            this.label73 = new System.Windows.Forms.Label();
            this.SDBox = new System.Windows.Forms.TextBox();
            this.label75 = new System.Windows.Forms.Label();
            this.label76 = new System.Windows.Forms.Label();
            this.label77 = new System.Windows.Forms.Label();
            this.label78 = new System.Windows.Forms.Label();
            this.label79 = new System.Windows.Forms.Label();
            this.label80 = new System.Windows.Forms.Label();
            this.label81 = new System.Windows.Forms.Label();
            this.LotBox = new System.Windows.Forms.TextBox();
            this.DosBox = new System.Windows.Forms.TextBox();
            this.LosBox = new System.Windows.Forms.TextBox();
            this.OpsBox = new System.Windows.Forms.TextBox();
            this.label82 = new System.Windows.Forms.Label();
            this.OrsBox = new System.Windows.Forms.TextBox();
            this.DvBox = new System.Windows.Forms.TextBox();
            this.CvBox = new System.Windows.Forms.TextBox();
            this.BvBox = new System.Windows.Forms.TextBox();
            this.label83 = new System.Windows.Forms.Label();
            this.AvBox = new System.Windows.Forms.TextBox();
            this.ReadingsGroupBox = new System.Windows.Forms.GroupBox();
            this.LrVoltageFeedbackBox = new System.Windows.Forms.TextBox();
            this.label84 = new System.Windows.Forms.Label();
            this.label91 = new System.Windows.Forms.Label();
            this.label92 = new System.Windows.Forms.Label();
            this.label93 = new System.Windows.Forms.Label();
            this.AirPressTextBox = new System.Windows.Forms.TextBox();
            this.OilPressTextBox = new System.Windows.Forms.TextBox();
            this.circularGauge1 = new WControls.Gauges.CircularGauge();
            this.label94 = new System.Windows.Forms.Label();
            this.label95 = new System.Windows.Forms.Label();
            this.label96 = new System.Windows.Forms.Label();
            this.FuelRackPosTextBox = new System.Windows.Forms.TextBox();
            this.FuelRackPosGauge = new WControls.Gauges.CircularGauge();
            this.ResolverPosGauge = new WControls.Gauges.CircularGauge();
            this.ResolverPosTextBox = new System.Windows.Forms.TextBox();
            this.ActualRpmTextBox = new System.Windows.Forms.TextBox();
            this.TemperatureTextBox = new System.Windows.Forms.TextBox();
            this.PidRtGraph = new Gigasoft.ProEssentials.Pesgo();
            this.label97 = new System.Windows.Forms.Label();
            this.label98 = new System.Windows.Forms.Label();
            this.WinGovEngConfig = new System.Windows.Forms.TabPage();
            this.groupBox25 = new System.Windows.Forms.GroupBox();
            this.comboBoxActResolverConstant = new System.Windows.Forms.ComboBox();
            this.textBoxActStepperStallguardIScale = new System.Windows.Forms.TextBox();
            this.label172 = new System.Windows.Forms.Label();
            this.textBoxActStepperRateMax = new System.Windows.Forms.TextBox();
            this.label170 = new System.Windows.Forms.Label();
            this.textBoxActStepperRateMin = new System.Windows.Forms.TextBox();
            this.label171 = new System.Windows.Forms.Label();
            this.textBoxActStepperPTerm = new System.Windows.Forms.TextBox();
            this.label169 = new System.Windows.Forms.Label();
            this.label168 = new System.Windows.Forms.Label();
            this.groupBox24 = new System.Windows.Forms.GroupBox();
            this.textBoxLRConstantDown = new System.Windows.Forms.TextBox();
            this.label173 = new System.Windows.Forms.Label();
            this.textBoxLRBackoffTime = new System.Windows.Forms.TextBox();
            this.label164 = new System.Windows.Forms.Label();
            this.textBoxLRDiffRateDown = new System.Windows.Forms.TextBox();
            this.label165 = new System.Windows.Forms.Label();
            this.textBoxLRORSRateDown = new System.Windows.Forms.TextBox();
            this.label166 = new System.Windows.Forms.Label();
            this.textBoxLRMinRateUp = new System.Windows.Forms.TextBox();
            this.label167 = new System.Windows.Forms.Label();
            this.textBoxLRMinRateDown = new System.Windows.Forms.TextBox();
            this.label160 = new System.Windows.Forms.Label();
            this.textBoxLRLowLRThreshold = new System.Windows.Forms.TextBox();
            this.label161 = new System.Windows.Forms.Label();
            this.textBoxLRMaxRateUpLowLR = new System.Windows.Forms.TextBox();
            this.label162 = new System.Windows.Forms.Label();
            this.textBoxLRMaxRateUpLowNotch = new System.Windows.Forms.TextBox();
            this.label163 = new System.Windows.Forms.Label();
            this.textBoxLRMaxRateUp = new System.Windows.Forms.TextBox();
            this.label142 = new System.Windows.Forms.Label();
            this.textBoxLRMaxRateDown = new System.Windows.Forms.TextBox();
            this.label156 = new System.Windows.Forms.Label();
            this.textBoxLRConstantUpLowNotch = new System.Windows.Forms.TextBox();
            this.label141 = new System.Windows.Forms.Label();
            this.textBoxLRConstantUp = new System.Windows.Forms.TextBox();
            this.label140 = new System.Windows.Forms.Label();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBox21 = new System.Windows.Forms.GroupBox();
            this.groupBox22 = new System.Windows.Forms.GroupBox();
            this.checkBoxDashtoLoadRegulator = new System.Windows.Forms.CheckBox();
            this.labelConfigNumber = new System.Windows.Forms.Label();
            this.textBoxConfigNumber = new System.Windows.Forms.TextBox();
            this.StartupRpmTextBox = new System.Windows.Forms.TextBox();
            this.label99 = new System.Windows.Forms.Label();
            this.MinOilPressureTextBox = new System.Windows.Forms.TextBox();
            this.CrankControlTextBox = new System.Windows.Forms.TextBox();
            this.label100 = new System.Windows.Forms.Label();
            this.label102 = new System.Windows.Forms.Label();
            this.ConfigNameTextBox = new System.Windows.Forms.TextBox();
            this.ConfigSetTextBox = new System.Windows.Forms.TextBox();
            this.OverSpeedRPMTextBox = new System.Windows.Forms.TextBox();
            this.label109 = new System.Windows.Forms.Label();
            this.label110 = new System.Windows.Forms.Label();
            this.label111 = new System.Windows.Forms.Label();
            this.EngConfigDataGridView = new System.Windows.Forms.DataGridView();
            this.groupBox23 = new System.Windows.Forms.GroupBox();
            this.AdjustRateTextBox = new System.Windows.Forms.TextBox();
            this.DgainTextBox = new System.Windows.Forms.TextBox();
            this.IgainTextBox = new System.Windows.Forms.TextBox();
            this.label112 = new System.Windows.Forms.Label();
            this.label113 = new System.Windows.Forms.Label();
            this.label116 = new System.Windows.Forms.Label();
            this.label130 = new System.Windows.Forms.Label();
            this.EngineTypeComboBox = new System.Windows.Forms.ComboBox();
            this.label139 = new System.Windows.Forms.Label();
            this.PgainTextBox = new System.Windows.Forms.TextBox();
            this.DiagnosticTab = new System.Windows.Forms.TabPage();
            this.groupBox26 = new System.Windows.Forms.GroupBox();
            this.labelIERFlashWrap = new System.Windows.Forms.Label();
            this.labelIERFlashStats = new System.Windows.Forms.Label();
            this.label175 = new System.Windows.Forms.Label();
            this.labelIERFlashEnd = new System.Windows.Forms.Label();
            this.labelIERFlashStart = new System.Windows.Forms.Label();
            this.label178 = new System.Windows.Forms.Label();
            this.label179 = new System.Windows.Forms.Label();
            this.labelIERFlashPage = new System.Windows.Forms.Label();
            this.label181 = new System.Windows.Forms.Label();
            this.label182 = new System.Windows.Forms.Label();
            this.RepairCalibrationBtn = new System.Windows.Forms.Button();
            this.buttonGetFlashInfo = new System.Windows.Forms.Button();
            this.FlashStatusGroupBox = new System.Windows.Forms.GroupBox();
            this.label151 = new System.Windows.Forms.Label();
            this.label148 = new System.Windows.Forms.Label();
            this.label145 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.label65 = new System.Windows.Forms.Label();
            this.FlashInfo2GroupBox = new System.Windows.Forms.GroupBox();
            this.label149 = new System.Windows.Forms.Label();
            this.label138 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.FlashInfo1GroupBox = new System.Windows.Forms.GroupBox();
            this.label150 = new System.Windows.Forms.Label();
            this.label144 = new System.Windows.Forms.Label();
            this.FlashEnabledLbl = new System.Windows.Forms.Label();
            this.EndLbl = new System.Windows.Forms.Label();
            this.StartLbl = new System.Windows.Forms.Label();
            this.ReadyLbl = new System.Windows.Forms.Label();
            this.MakerIdLbl = new System.Windows.Forms.Label();
            this.PageLbl = new System.Windows.Forms.Label();
            this.DevIdLbl = new System.Windows.Forms.Label();
            this.StatusLbl = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.button31 = new System.Windows.Forms.Button();
            this.bankNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label26 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.flashAddrText = new System.Windows.Forms.TextBox();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.button6 = new System.Windows.Forms.Button();
            this.progressBarPanel = new System.Windows.Forms.Panel();
            this.BytesDownloadedLbl = new System.Windows.Forms.Label();
            this.FileNameLbl = new System.Windows.Forms.Label();
            this.TimeRemainingLbl = new System.Windows.Forms.Label();
            this.updateProgressBar = new System.Windows.Forms.ProgressBar();
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.timerDownloadLogChecker = new System.Windows.Forms.Timer(this.components);
            this.timer5 = new System.Windows.Forms.Timer(this.components);
            this.timer6 = new System.Windows.Forms.Timer(this.components);
            this.DownloadTimer = new System.Windows.Forms.Timer(this.components);
            this.button3 = new System.Windows.Forms.Button();
            this.StatusTimer = new System.Windows.Forms.Timer(this.components);
            this.AsciiProgressPanel = new System.Windows.Forms.Panel();
            this.button8 = new System.Windows.Forms.Button();
            this.label30 = new System.Windows.Forms.Label();
            this.AsciiProgressBar = new System.Windows.Forms.ProgressBar();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.timer7 = new System.Windows.Forms.Timer(this.components);
            this.timer8 = new System.Windows.Forms.Timer(this.components);
            this.FlashLogTimer = new System.Windows.Forms.Timer(this.components);
            this.timer9 = new System.Windows.Forms.Timer(this.components);
            this.OpenFwUpdateFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.AlarmTimer = new System.Windows.Forms.Timer(this.components);
            this.NalysisStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLbl = new System.Windows.Forms.ToolStripStatusLabel();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.TestCellCommTimer = new System.Windows.Forms.Timer(this.components);
            this.TimerGetNForceSetupStats = new System.Windows.Forms.Timer(this.components);
            this.timerPassThru = new System.Windows.Forms.Timer(this.components);
            this.timerRealTimeExit = new System.Windows.Forms.Timer(this.components);
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
            this.label174 = new System.Windows.Forms.Label();
            this.textBoxFuelDerateDelay = new System.Windows.Forms.TextBox();
            this.label176 = new System.Windows.Forms.Label();
            this.textBoxEngStatus = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.TargetRpmUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EngSelectUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NgenSelectUpDown)).BeginInit();
            this.NcorderGroupBox.SuspendLayout();
            this.WaitPanel.SuspendLayout();
            this.groupBox18.SuspendLayout();
            this.commportPnl.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.groupBoxNCorderVersion.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FuelRackPosTrackBar)).BeginInit();
            this.EmailPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.MsgPnl.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.TerminalTab.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.NcompassTab.SuspendLayout();
            this.ApnPnl.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.GpsGroupBox.SuspendLayout();
            this.RealtimeGroupBox.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.RadioParamGroupBox.SuspendLayout();
            this.NForceTab.SuspendLayout();
            this.SerialMsgBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTempRecordingRequestInterval)).BeginInit();
            this.groupBox8.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.MainDisplayGroupBox.SuspendLayout();
            this.ScrnSelectGroupBox.SuspendLayout();
            this.NForceGeneralGroup.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.EventRecorderTab.SuspendLayout();
            this.TestCellTab.SuspendLayout();
            this.SevenSegmentGroupBox.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FaultCodesDataGrid)).BeginInit();
            this.LampsGroupBox.SuspendLayout();
            this.groupBox20.SuspendLayout();
            this.PressurePnl.SuspendLayout();
            this.TemperaturePnl.SuspendLayout();
            this.CoolantTempPnl.SuspendLayout();
            this.RmpPnl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EngineDataGrid)).BeginInit();
            this.SetupTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SetupGridView)).BeginInit();
            this.groupBox17.SuspendLayout();
            this.groupBox19.SuspendLayout();
            this.groupBox30.SuspendLayout();
            this.groupBox29.SuspendLayout();
            this.groupBox28.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.StatsGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EngStatsGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AessGridView)).BeginInit();
            this.groupBox27.SuspendLayout();
            this.WinGovRealTime.SuspendLayout();
            this.ShutDownGroupBox.SuspendLayout();
            this.EngTypePnl.SuspendLayout();
            this.ControlGroupBox.SuspendLayout();
            this.DigitalGroupBox.SuspendLayout();
            this.ReadingsGroupBox.SuspendLayout();
            this.WinGovEngConfig.SuspendLayout();
            this.groupBox25.SuspendLayout();
            this.groupBox24.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.groupBox21.SuspendLayout();
            this.groupBox22.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EngConfigDataGridView)).BeginInit();
            this.groupBox23.SuspendLayout();
            this.DiagnosticTab.SuspendLayout();
            this.groupBox26.SuspendLayout();
            this.FlashStatusGroupBox.SuspendLayout();
            this.FlashInfo2GroupBox.SuspendLayout();
            this.FlashInfo1GroupBox.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bankNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.progressBarPanel.SuspendLayout();
            this.AsciiProgressPanel.SuspendLayout();
            this.NalysisStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // toolTip1
            // 
            this.toolTip1.OwnerDraw = true;
            this.toolTip1.ShowAlways = true;
            // 
            // FwUpdateBtn
            // 
            this.FwUpdateBtn.Location = new System.Drawing.Point(1193, 553);
            this.FwUpdateBtn.Name = "FwUpdateBtn";
            this.FwUpdateBtn.Size = new System.Drawing.Size(80, 23);
            this.FwUpdateBtn.TabIndex = 16;
            this.FwUpdateBtn.Text = "FW Update";
            this.toolTip1.SetToolTip(this.FwUpdateBtn, "Upload new CPU Firmware (ecm file)");
            this.FwUpdateBtn.UseVisualStyleBackColor = true;
            this.FwUpdateBtn.Visible = false;
            this.FwUpdateBtn.Click += new System.EventHandler(this.button12_Click);
            // 
            // resetBtn
            // 
            this.resetBtn.Location = new System.Drawing.Point(1193, 598);
            this.resetBtn.Name = "resetBtn";
            this.resetBtn.Size = new System.Drawing.Size(80, 23);
            this.resetBtn.TabIndex = 28;
            this.resetBtn.Text = "Reset";
            this.toolTip1.SetToolTip(this.resetBtn, "Reset the CPU");
            this.resetBtn.UseVisualStyleBackColor = true;
            this.resetBtn.Visible = false;
            this.resetBtn.Click += new System.EventHandler(this.resetBtn_Click);
            // 
            // commandComboBox
            // 
            this.commandComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.commandComboBox.FormattingEnabled = true;
            this.commandComboBox.Items.AddRange(new object[] {
            "GC",
            "GD",
            "GE",
            "GF",
            "GS",
            "GB",
            "FS0",
            "FS1",
            "FS2",
            "FS3",
            "FS4",
            "FS5",
            "FS6",
            "FS7",
            "FS8",
            "FS9",
            "FSA",
            "FSB",
            "FSC",
            "FSD",
            "FSE",
            "FSF",
            "FSN",
            "GA",
            "SA",
            "D",
            "h",
            "1",
            "2",
            "3",
            "4"});
            this.commandComboBox.Location = new System.Drawing.Point(1025, 118);
            this.commandComboBox.Name = "commandComboBox";
            this.commandComboBox.Size = new System.Drawing.Size(80, 21);
            this.commandComboBox.TabIndex = 38;
            this.toolTip1.SetToolTip(this.commandComboBox, "GD     -Get Diagnositc Log\r\nGF     -Get Fault Log\r\nGS     -Get Statistics Log\r\nGB     -Get FLASH Backed Up Stats Log\r\nFS0   -Stats: Power/distance");
            this.commandComboBox.Visible = false;
            // 
            // helpBtn
            // 
            this.helpBtn.Location = new System.Drawing.Point(1025, 208);
            this.helpBtn.Name = "helpBtn";
            this.helpBtn.Size = new System.Drawing.Size(80, 23);
            this.helpBtn.TabIndex = 40;
            this.helpBtn.Text = "Help";
            this.toolTip1.SetToolTip(this.helpBtn, "Display Help Menu");
            this.helpBtn.UseVisualStyleBackColor = true;
            this.helpBtn.Click += new System.EventHandler(this.helpBtn_Click);
            // 
            // exitBtn
            // 
            this.exitBtn.Location = new System.Drawing.Point(1025, 254);
            this.exitBtn.Name = "exitBtn";
            this.exitBtn.Size = new System.Drawing.Size(80, 23);
            this.exitBtn.TabIndex = 41;
            this.exitBtn.Text = "exit";
            this.toolTip1.SetToolTip(this.exitBtn, "Stop Serial Messaging");
            this.exitBtn.UseVisualStyleBackColor = true;
            this.exitBtn.Click += new System.EventHandler(this.exitBtn_Click_1);
            // 
            // SendCommandBtn
            // 
            this.SendCommandBtn.Location = new System.Drawing.Point(1025, 163);
            this.SendCommandBtn.Name = "SendCommandBtn";
            this.SendCommandBtn.Size = new System.Drawing.Size(80, 23);
            this.SendCommandBtn.TabIndex = 43;
            this.SendCommandBtn.Text = "Send";
            this.toolTip1.SetToolTip(this.SendCommandBtn, "Send Selected Command");
            this.SendCommandBtn.UseVisualStyleBackColor = true;
            this.SendCommandBtn.Click += new System.EventHandler(this.SendCommandBtn_Click);
            // 
            // ReadFlashBtn
            // 
            this.ReadFlashBtn.Location = new System.Drawing.Point(355, 22);
            this.ReadFlashBtn.Name = "ReadFlashBtn";
            this.ReadFlashBtn.Size = new System.Drawing.Size(70, 23);
            this.ReadFlashBtn.TabIndex = 2;
            this.ReadFlashBtn.Text = "Read Flash";
            this.toolTip1.SetToolTip(this.ReadFlashBtn, "Read Selected Page");
            this.ReadFlashBtn.UseVisualStyleBackColor = true;
            this.ReadFlashBtn.Click += new System.EventHandler(this.ReadFlashBtn_Click);
            // 
            // NextBtn
            // 
            this.NextBtn.Location = new System.Drawing.Point(270, 22);
            this.NextBtn.Name = "NextBtn";
            this.NextBtn.Size = new System.Drawing.Size(70, 23);
            this.NextBtn.TabIndex = 5;
            this.NextBtn.Text = "Next";
            this.toolTip1.SetToolTip(this.NextBtn, "Read Next Page");
            this.NextBtn.UseVisualStyleBackColor = true;
            this.NextBtn.Click += new System.EventHandler(this.NextBtn_Click);
            // 
            // CloseRtBtn
            // 
            this.CloseRtBtn.Location = new System.Drawing.Point(1025, 342);
            this.CloseRtBtn.Name = "CloseRtBtn";
            this.CloseRtBtn.Size = new System.Drawing.Size(80, 23);
            this.CloseRtBtn.TabIndex = 52;
            this.CloseRtBtn.Text = "Close RT";
            this.toolTip1.SetToolTip(this.CloseRtBtn, "Close Real Time Display");
            this.CloseRtBtn.UseVisualStyleBackColor = true;
            this.CloseRtBtn.Click += new System.EventHandler(this.CloseRtBtn_Click);
            // 
            // buttonGetNCompassSettings
            // 
            this.buttonGetNCompassSettings.Location = new System.Drawing.Point(20, 175);
            this.buttonGetNCompassSettings.Name = "buttonGetNCompassSettings";
            this.buttonGetNCompassSettings.Size = new System.Drawing.Size(75, 23);
            this.buttonGetNCompassSettings.TabIndex = 9;
            this.buttonGetNCompassSettings.Text = "Get";
            this.toolTip1.SetToolTip(this.buttonGetNCompassSettings, "Get NCompass Setup Parameters");
            this.buttonGetNCompassSettings.UseVisualStyleBackColor = true;
            this.buttonGetNCompassSettings.Click += new System.EventHandler(this.buttonGetNCompassSettings_Click);
            // 
            // buttonSendNCompassSettings
            // 
            this.buttonSendNCompassSettings.Location = new System.Drawing.Point(125, 175);
            this.buttonSendNCompassSettings.Name = "buttonSendNCompassSettings";
            this.buttonSendNCompassSettings.Size = new System.Drawing.Size(75, 23);
            this.buttonSendNCompassSettings.TabIndex = 10;
            this.buttonSendNCompassSettings.Text = "Send";
            this.toolTip1.SetToolTip(this.buttonSendNCompassSettings, "Send Setup Parameters to NCompass");
            this.buttonSendNCompassSettings.UseMnemonic = false;
            this.buttonSendNCompassSettings.UseVisualStyleBackColor = true;
            this.buttonSendNCompassSettings.Click += new System.EventHandler(this.buttonSendNCompassSettings_Click);
            // 
            // StartGpsBtn
            // 
            this.StartGpsBtn.Location = new System.Drawing.Point(232, 173);
            this.StartGpsBtn.Name = "StartGpsBtn";
            this.StartGpsBtn.Size = new System.Drawing.Size(75, 23);
            this.StartGpsBtn.TabIndex = 18;
            this.StartGpsBtn.Text = "Start GPS";
            this.toolTip1.SetToolTip(this.StartGpsBtn, "Start/Stop GPS Acquisition");
            this.StartGpsBtn.UseVisualStyleBackColor = true;
            this.StartGpsBtn.Visible = false;
            this.StartGpsBtn.Click += new System.EventHandler(this.StartGpsBtn_Click);
            // 
            // PrevBtn
            // 
            this.PrevBtn.Location = new System.Drawing.Point(185, 22);
            this.PrevBtn.Name = "PrevBtn";
            this.PrevBtn.Size = new System.Drawing.Size(70, 23);
            this.PrevBtn.TabIndex = 10;
            this.PrevBtn.Text = "Previous";
            this.toolTip1.SetToolTip(this.PrevBtn, "Read Previous Page");
            this.PrevBtn.UseVisualStyleBackColor = true;
            this.PrevBtn.Click += new System.EventHandler(this.PrevBtn_Click);
            // 
            // button14
            // 
            this.button14.Location = new System.Drawing.Point(20, 168);
            this.button14.Name = "button14";
            this.button14.Size = new System.Drawing.Size(75, 23);
            this.button14.TabIndex = 22;
            this.button14.Text = "Get";
            this.toolTip1.SetToolTip(this.button14, "Get NCompass Operation Data");
            this.button14.UseVisualStyleBackColor = true;
            this.button14.Visible = false;
            this.button14.Click += new System.EventHandler(this.button14_Click);
            // 
            // button11
            // 
            this.button11.Location = new System.Drawing.Point(55, 100);
            this.button11.Name = "button11";
            this.button11.Size = new System.Drawing.Size(70, 23);
            this.button11.TabIndex = 28;
            this.button11.Text = "Connect";
            this.toolTip1.SetToolTip(this.button11, "Open Selected Commport");
            this.button11.UseVisualStyleBackColor = true;
            this.button11.Click += new System.EventHandler(this.button11_Click);
            // 
            // readRamBtn
            // 
            this.readRamBtn.Location = new System.Drawing.Point(355, 55);
            this.readRamBtn.Name = "readRamBtn";
            this.readRamBtn.Size = new System.Drawing.Size(70, 23);
            this.readRamBtn.TabIndex = 20;
            this.readRamBtn.Text = "Read RAM";
            this.toolTip1.SetToolTip(this.readRamBtn, "Read RTC Battery Backed RAM");
            this.readRamBtn.UseVisualStyleBackColor = true;
            this.readRamBtn.Click += new System.EventHandler(this.readRamBtn_Click);
            // 
            // CancelTransferBtn
            // 
            this.CancelTransferBtn.Location = new System.Drawing.Point(625, 18);
            this.CancelTransferBtn.Name = "CancelTransferBtn";
            this.CancelTransferBtn.Size = new System.Drawing.Size(75, 20);
            this.CancelTransferBtn.TabIndex = 37;
            this.CancelTransferBtn.Text = "Cancel";
            this.toolTip1.SetToolTip(this.CancelTransferBtn, "Cancel download");
            this.CancelTransferBtn.UseVisualStyleBackColor = true;
            this.CancelTransferBtn.Click += new System.EventHandler(this.CancelTransferBtn_Click);
            // 
            // buttonEraseStats
            // 
            this.buttonEraseStats.Location = new System.Drawing.Point(515, 88);
            this.buttonEraseStats.Name = "buttonEraseStats";
            this.buttonEraseStats.Size = new System.Drawing.Size(75, 23);
            this.buttonEraseStats.TabIndex = 6;
            this.buttonEraseStats.Text = "Erase Stats";
            this.toolTip1.SetToolTip(this.buttonEraseStats, "Erase Event Recorder Log");
            this.buttonEraseStats.UseVisualStyleBackColor = true;
            this.buttonEraseStats.Click += new System.EventHandler(this.buttonEraseStats_Click);
            // 
            // buttonEraseEPL
            // 
            this.buttonEraseEPL.Location = new System.Drawing.Point(515, 53);
            this.buttonEraseEPL.Name = "buttonEraseEPL";
            this.buttonEraseEPL.Size = new System.Drawing.Size(75, 23);
            this.buttonEraseEPL.TabIndex = 7;
            this.buttonEraseEPL.Text = "Erase EPL Log";
            this.toolTip1.SetToolTip(this.buttonEraseEPL, "Erase EPL Log");
            this.buttonEraseEPL.UseVisualStyleBackColor = true;
            this.buttonEraseEPL.Click += new System.EventHandler(this.buttonEraseEPL_Click);
            // 
            // buttonEraseFault
            // 
            this.buttonEraseFault.Location = new System.Drawing.Point(515, 18);
            this.buttonEraseFault.Name = "buttonEraseFault";
            this.buttonEraseFault.Size = new System.Drawing.Size(75, 23);
            this.buttonEraseFault.TabIndex = 8;
            this.buttonEraseFault.Text = "Erase Fault Log";
            this.toolTip1.SetToolTip(this.buttonEraseFault, "Erase Fault Log");
            this.buttonEraseFault.UseVisualStyleBackColor = true;
            this.buttonEraseFault.Click += new System.EventHandler(this.buttonEraseFault_Click);
            // 
            // StartNconnectBtn
            // 
            this.StartNconnectBtn.Location = new System.Drawing.Point(195, 20);
            this.StartNconnectBtn.Name = "StartNconnectBtn";
            
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
            this.InitializeComponentPart6();
            this.InitializeComponentPart7();
        }
    }
}
