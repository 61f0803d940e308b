/*
 * Hosts many setup dialogs in one form. The constructor reads theMainForm.PanelSelect, stacks the
 * panels at the same corner, then makes one panel visible and sizes the window for it. Several
 * branches ask the recorder for data: they push a command number into theMainForm.nforceMsging's
 * buffer, sleep for a fixed time on the UI thread, and then copy the reply fields that
 * nforceMsging holds into the controls. Other branches read serial settings through GetSetupInfo,
 * or flags on the main form. PanelSelect must therefore be set on the main form before this form
 * is constructed.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using NALYSIS;
using System.IO;
using System.Threading;
using Constants = NALYSIS.Constants;
using NALYSIS.FileIO;
using NALYSIS.DataAccessLayer;
using ERRORCHECK;

namespace NALYSIS.GUI
{
    public partial class Form2 : Form
    {
        
        /// <summary>
        /// The constructor compares these members as integers against theMainForm.PanelSelect, so
        /// their order fixes their numbers: GET_ONLINE_DATA is 0 and SETUP_WHEEL_DIA is 2.
        /// Inserting or reordering members renumbers every later member.
        /// </summary>
        public enum PROGRAM_SELECT { GET_ONLINE_DATA, SETUP_DATE_TIME, SETUP_WHEEL_DIA, SETUP_LOC_ID, PLAYBACK_RESULTS, SETUP_COM, SETUP_THRESHOLDS, LOG_XFER, LIC_UPDATE, GENERATE_KEY, SETUP_SPEEDOMETER, DISP_HELP, CHAMBER_TEST_SETUP, ADMIN_PRIVILEGES, SETUP_MILEPOST, SETUP_DIAMETER, PLOT_SIGNALS, USER_SELECT, SET_EXTENDABLE_PERF_TEST, SETUP_SIGNAL, SETUP_VIGILANCE_TIMING, SETUP_PPR_WHEEL, SETUP_OTHER };
        
        /// <summary>
        /// The five threshold defaults below fill the threshold boxes before any recorder reply is
        /// read, so they stay on screen if no reply arrives or the read throws.
        /// </summary>
        private const int PERIODIC_INTERVAL_DEFAULT = 720;
        private const int BC_THRESHOLD_DEFAULT      = 2;      
        private const int BP_THRESHOLD_DEFAULT      = 2;      
        private const int DBV_THRESHOLD_DEFAULT     = 5;      
        /// <summary>
        /// TMC threshold default, shown as entered; unlike the DBV box, its reply value is not
        /// divided by ten.
        /// </summary>
        private const int TMC_THRESHOLD_DEFAULT    = 100;      
        /// <summary>
        /// Speed default, written as the plain string "1". The threshold read loop waits for the
        /// speed text to differ from "0.0", and this text already does.
        /// </summary>
        private const int SPEED_THRESHOLD_DEFAULT = 1;     
        private string ADMIN_PSWD = "<admin-password>";
        public int CommandToSend;
        public Boolean KeyValid;
        public Boolean AdminEnabled;
        private cErrorCheck m_errCheck = new cErrorCheck();
        private Form1 theMainForm;
        public bool Cancel;
        cFileHandle fhandle;
        FileStream fs;
        /// <summary>
        /// Panel selector kept as a public field; the constructor itself switches on
        /// theMainForm.PanelSelect, not on this field.
        /// </summary>
        public PROGRAM_SELECT programSelect;
        public bool MilePostChanged;
        public bool WheelDiameterChanged;
        /// <summary>
        /// Chooses the zero-padding in FormatFWVersion: values below 1000 add a leading zero.
        /// </summary>
        private int m_iPseudoFWVersion;
        private int m_iActualFWVersion;

        private IContainer components;
        private GroupBox WheelDiaBox;
        private NumericUpDown wheelDiaUpDown;
        private Button button1;
        private Button button2;
        private Panel commportPnl;
        private Label label12;
        private Label label11;
        private ComboBox BaudRateComboBox;
        private Button button11;
        private ComboBox CommportComboBox;
        private GroupBox SetlocoIdBox;
        private Button button4;
        private Button button5;
        private GroupBox DateTimePickerBox;
        private Button CancelRTCSendBtn;
        private Button OKRTCSendBtn;
        private DateTimePicker timePicker;
        private DateTimePicker datePicker;
        private GroupBox SetExtendedPerfBox;
        private Button button7;
        private Button button8;
        private NumericUpDown extendedPerfUpDown;
        private System.Windows.Forms.Timer timer1;
        private Panel progressBarPanel;
        private Label FileNameLbl;
        private Label TimeRemainingLbl;
        public ProgressBar pnlUpdateProgressBar;
        private GroupBox PeriodicIntervalBox;
        private MaskedTextBox periodicIntervalTextBox;
        private Button button3;
        private Button button6;
        private Label labelThresholdSpeed;
        private Label label4;
        private Label labelThresholdBrakePipe;
        private Label labelThresholdBrakeCylinder;
        private Label label1;
        private MaskedTextBox dbvThresTextBox;
        private MaskedTextBox bpThresTextBox;
        private MaskedTextBox bcThresTextBox;
        private GroupBox lkeyGrpBox;
        private MaskedTextBox userKeyTextBox;
        private Button button9;
        private Button button10;
        private GroupBox kenGenGroupBox;
        private MaskedTextBox keyGenBox;
        private Button button12;
        private Button button13;
        private TextBox EmailTextBox;
        private Label label7;
        private TextBox UserNameTextBox;
        private Label label6;
        private Button button14;
        private ToolTip toolTip1;
        private GroupBox SpeedIndicatorBox;
        private Label label10;
        private Label label13;
        private Label label14;
        private Button button15;
        private Button button16;
        private GroupBox WebBrowserBox;
        private WebBrowser webBrowser1;
        private NumericUpDown OverspeedSettingBox;
        private NumericUpDown WheelDiameterSettingBox;
        private ComboBox PprComboBox;
        private CheckBox LatchCheckBox;
        private Label label8;
        private MaskedTextBox tmcThresTextBox;
        private Label label9;
        private MaskedTextBox locoIdTextBox;
        private Label label15;
        private Label Diameterlbl;
        private TextBox customerIdTextBox;
        private Label label16;
        private GroupBox ChamberTstSetupBox;
        private Button button17;
        private Button button18;
        private TextBox SaerSerialNumberBox;
        private Label label97;
        private SaveFileDialog saveFileDialog1;
        private GroupBox AdminPrivGroupBox;
        private TextBox passwordBox;
        private Label label17;
        private Button button19;
        private Button button20;
        private GroupBox groupBox1;
        private RadioButton binaryRadioBtn;
        private RadioButton asciiRadioBtn;
        private Label label18;
        private Label label19;
        private ComboBox evrPprComboBox;
        private NumericUpDown wheelDiaTextBox;
        private NumericUpDown nbrAxlesTextBox;
        private GroupBox SpeedoUnitsGroupBox;
        private RadioButton imperialRadioBtn;
        private RadioButton metricRadioBtn;
        private NumericUpDown tmcScaleTextBox;
        private Label label20;
        private GroupBox MilePostBox;
        private NumericUpDown MilePostSetting;
        private Label label21;
        private Button button21;
        private Button button22;
        private GroupBox DiameterChangeBox;
        private NumericUpDown DiameterChangeSetting;
        private Label label22;
        private Button button23;
        private Button button24;
        private GroupBox groupBox2;
        private RadioButton MilePostDecending;
        private RadioButton MilePostAscending;
        private TextBox speedTextBox;
        private GroupBox PlotSignalsGroupBox;
        private Button button27;
        public CheckedListBox PanelPlotItemCheckedListBox;
        private Button button25;
        private Button button31;
        private GroupBox groupBox4;
        private RadioButton radioButton2;
        private RadioButton radioButton1;
        private GroupBox SetSignalsBox;
        private Button button32;
        private Label label29;
        private Label label30;
        private Label label31;
        private Label label32;
        private Label label33;
        private Label label34;
        private Button button33;
        private Button button34;
        private ComboBox AnalogInSpare1ComBox;
        private ComboBox AnalogInSpare2ComBox;
        private ComboBox DigitalInSpare1ComBox;
        private ComboBox DigitalInSpare3ComBox;
        private ComboBox DigitalInSpare2ComBox;
        private ComboBox AnalogInSpare3ComBox;
        private Label label23;
        private ComboBox DigitalInSpare4ComBox;
        private ComboBox DigitalInSpare8ComBox;
        private ComboBox DigitalInSpare9ComBox;
        private ComboBox DigitalInSpare7ComBox;
        private ComboBox DigitalInSpare6ComBox;
        private ComboBox DigitalInSpare5ComBox;
        private Label label28;
        private Label label27;
        private Label label26;
        private Label label25;
        private Label label24;
        private ComboBox DigitalInSpare13ComBox;
        private ComboBox DigitalInSpare12ComBox;
        private ComboBox DigitalInSpare11ComBox;
        private Label label38;
        private Label label37;
        private Label label36;
        private ComboBox DigitalInSpare10ComBox;
        private Label label35;
        private Label label42;
        private Label label41;
        private Label label40;
        private Label label39;
        private ComboBox DigitalInSpare17ComBox;
        private ComboBox DigitalInSpare16ComBox;
        private ComboBox DigitalInSpare15ComBox;
        private ComboBox DigitalInSpare14ComBox;
        private ComboBox DigitalInSpare18ComBox;
        private Label label43;
        private TextBox localIdTextBox;
        private Button button35;
        private Button button36;
        private GroupBox groupBox5;
        private RadioButton SaRadioBtn;
        private RadioButton FraRadioBtn;
        private GroupBox PprDiaBox;
        private Button button37;
        private Button button38;
        private ComboBox NfPprComboBox;
        private RadioButton UicRadioBtn;
        private RadioButton CgRadioBtn;
        private Button button39;
        private Button button40;
        private OpenFileDialog openFileDialog1;
        private RadioButton radioButton3;
        private ComboBox VigTimingComboBox;
        private Button button41;
        private Label label45;
        private GroupBox NcorderUnitsGroupBox;
        private ComboBox MetricComboBox;
        private Label label47;
        private ComboBox PressUnitsComboBox;
        private Label label46;
        private Button button42;
        private Button button43;
        private ComboBox EotTypeComboBox;
        private GroupBox groupBox3;
        private GroupBox groupBoxVigilanceTiming;
        private GroupBox groupBox6;
        private ComboBox AnalogInSpare4ComBox;
        private Label label44;



        /// <summary>
        /// mainForm must already have PanelSelect set and nforceMsging created, since most branches
        /// below dereference them without a null check.
        /// </summary>
        public Form2(Form1 mainForm)            
        {
            
            // Designer controls must exist before any of the positioning below touches them.
            InitializeComponent();
            
            this.theMainForm = mainForm;     

            // Base size for the small panels; most cases below enlarge the form for their own
            // panel.
            this.Top = 200;
            this.Left = 400;
            this.Width = 220;
            this.Height = 200;

            // Every panel is placed at this same point, so only the one made visible by the switch
            // appears. Panels that get their own Location inside a case (PeriodicIntervalBox,
            // SpeedIndicatorBox, SetExtendedPerfBox) copy WheelDiaBox.Location instead.
            WheelDiaBox.Top = 10;
            WheelDiaBox.Left = 10;

            SetlocoIdBox.Top = WheelDiaBox.Top;
            SetlocoIdBox.Left = WheelDiaBox.Left;

            DateTimePickerBox.Top = WheelDiaBox.Top;
            DateTimePickerBox.Left = WheelDiaBox.Left;

            commportPnl.Top = WheelDiaBox.Top;
            commportPnl.Left = WheelDiaBox.Left;

            progressBarPanel.Top = WheelDiaBox.Top;
            progressBarPanel.Left = WheelDiaBox.Left;


            lkeyGrpBox.Top = WheelDiaBox.Top;
            lkeyGrpBox.Left = WheelDiaBox.Left;

            kenGenGroupBox.Top = WheelDiaBox.Top;
            kenGenGroupBox.Left = WheelDiaBox.Left;

            WebBrowserBox.Top = WheelDiaBox.Top;
            WebBrowserBox.Left = WheelDiaBox.Left;

            ChamberTstSetupBox.Top = WheelDiaBox.Top;
            ChamberTstSetupBox.Left = WheelDiaBox.Left;

            AdminPrivGroupBox.Top = WheelDiaBox.Top;
            AdminPrivGroupBox.Left = WheelDiaBox.Left;

            MilePostBox.Top = WheelDiaBox.Top;
            MilePostBox.Left = WheelDiaBox.Left;

            DiameterChangeBox.Top = WheelDiaBox.Top;
            DiameterChangeBox.Left = WheelDiaBox.Left;

            PlotSignalsGroupBox.Top = WheelDiaBox.Top;
            PlotSignalsGroupBox.Left = WheelDiaBox.Left;

            SetSignalsBox.Top = WheelDiaBox.Top;
            SetSignalsBox.Left = WheelDiaBox.Left;

            PprDiaBox.Top = WheelDiaBox.Top;
            PprDiaBox.Left = WheelDiaBox.Left;

            NcorderUnitsGroupBox.Top = WheelDiaBox.Top;
            NcorderUnitsGroupBox.Left = WheelDiaBox.Left;

            string sPort;

            // Cases not listed in the switch (for example GET_ONLINE_DATA, PLAYBACK_RESULTS,
            // USER_SELECT or SETUP_VIGILANCE_TIMING) make no panel visible here.
            int panelSelect = theMainForm.PanelSelect;

            switch (panelSelect)
            { 
                case (int)PROGRAM_SELECT.SETUP_WHEEL_DIA:
                    
                    WheelDiaBox.Visible = true;
                    
                    break;

                case (int)PROGRAM_SELECT.SETUP_DATE_TIME:

                    this.Height = 230;
                    DateTimePickerBox.Visible = true;

                    break;


                case (int)PROGRAM_SELECT.SETUP_LOC_ID:

                    SetlocoIdBox.Visible = true;
                    
                    break;

                case (int)PROGRAM_SELECT.SETUP_COM:
                    
                    #region Setup Reply Stuff
                    // Probes port slots 0 through 31 on the main form and lists only the non-empty
                    // names, so the combo holds just the ports that were found.
                    for (int i = 0; i < 32; i++)
                    {
                        sPort = theMainForm.GetCommports(i);

                        if (sPort != "")
                        {
                            CommportComboBox.Items.Add(sPort);
                        }
                    }

                    Constants.SERIAL_SETTINGS setupInfo = GetSetupInfo();

                    // The stored port number is turned into a name such as "COM3" and matched by
                    // prefix. FindString returns -1 when no listed port matches, which leaves the
                    // combo with no selection.
                    sPort = "COM" + setupInfo.comport.ToString();

                    CommportComboBox.SelectedIndex = CommportComboBox.FindString(sPort);

                    PopulateBaudList(setupInfo.baudRate);

                    // The button text reflects the current port state, so the same button acts as
                    // connect or disconnect.
                    if (theMainForm.nforceMsging.CheckPort())
                    {
                        button11.Text = "Disconnect";
                    }
                    else
                    {
                        button11.Text = "Connect";
                    }

                    this.Text = "Communications";

                    commportPnl.Visible = true;

                    #endregion

                    break;

                case (int)PROGRAM_SELECT.SETUP_THRESHOLDS:

                    this.Width  = 420;
                    this.Height = 480;
                    // The threshold panel is not in the stacking list above, so it copies
                    // WheelDiaBox's location here.
                    PeriodicIntervalBox.Location = WheelDiaBox.Location;

                    // Defaults are shown first. If the recorder never answers, the user still sees
                    // the fixed defaults and "NA" for the identity fields.
                    VigTimingComboBox.SelectedIndex = 0;
                    EotTypeComboBox.SelectedIndex = 0;
                    bcThresTextBox.Text = BC_THRESHOLD_DEFAULT.ToString();
                    bpThresTextBox.Text = BP_THRESHOLD_DEFAULT.ToString();
                    dbvThresTextBox.Text = DBV_THRESHOLD_DEFAULT.ToString();
                    tmcThresTextBox.Text = TMC_THRESHOLD_DEFAULT.ToString();
                    speedTextBox.Text = SPEED_THRESHOLD_DEFAULT.ToString();

                    locoIdTextBox.Text = "NA";
                    wheelDiaTextBox.Text = "NA";
                    customerIdTextBox.Text = "NA";


                    /////////////////////////////////////////
                    // Clear stale values that other
                    // functions use
                    ///////////////////////////////////////////
                    theMainForm.nforceMsging.EvrThresholds.speed = 0;
                    // Resetting speed to 0 means the retry loop below can only finish early once a
                    // fresh reply has set a non-zero speed. Without it, a stale value from an
                    // earlier request would end the loop at once.
                    theMainForm.nforceMsging.EvrThresholds.wheelDia = 0;
                    theMainForm.nforceMsging.EvrThresholds.ppr = 0;
                    theMainForm.nforceMsging.EvrThresholds.tmcScale = 0;

                    // While a chamber test runs, no request is sent and the panel is shown
                    // disabled with the defaults, so thresholds cannot be changed mid-test.
                    if (theMainForm.ChamberTestStart)
                    {

                        PeriodicIntervalBox.Enabled = false;
                        PeriodicIntervalBox.Visible = true;

                        MessageBox.Show("Chamber test running, thresholds cannot be adjusted at this time","Setup",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);

                    }
                    else
                    {
                        PeriodicIntervalBox.Enabled = true;
                        // Sends command 15 up to 11 times, one every 200 ms. The loop ends early
                        // once the speed box is no longer "0.0" and the PPR combo has text; after
                        // the 11th pass, iAttempts exceeds 10 and the loop stops. The UI thread
                        // blocks for the whole loop, roughly 2.2 s at most.
                        bool abortFlag = false;
                        int iAttempts = 0;
                        do
                        {
                            theMainForm.nforceMsging.PushIntoBuffer(15, theMainForm.nforceMsging.MsgBuf);
                            // The fields are read right after a fixed sleep, so they hold whatever
                            // reply data nforceMsging has stored by then.
                            Thread.Sleep(200);

                            try
                            {
                                // A crc that differs from the fixed expected value only raises a
                                // warning, and the fields are still loaded. Because this sits
                                // inside the retry loop, the warning can appear once per attempt.
                                if (theMainForm.nforceMsging.EvrThresholds.crc != 23205)
                                {
                                    MessageBox.Show("Threshold CRC Error", "Setup", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                }

                                // Periodic is clamped to at least 10 before integer division by
                                // ten. For example, 7 becomes 10 and shows "1", while 725 shows
                                // "72".
                                if (theMainForm.nforceMsging.EvrThresholds.periodic < 10)
                                    theMainForm.nforceMsging.EvrThresholds.periodic = 10;
                                periodicIntervalTextBox.Text = (theMainForm.nforceMsging.EvrThresholds.periodic / 10).ToString();

                                // Analog slots map to boxes by index: 0 is brake pipe, 1 is brake
                                // cylinder, 3 is DBV (divided by ten, so 55 shows "5"), and 5 is
                                // TMC.
                                bpThresTextBox.Text = theMainForm.nforceMsging.EvrThresholds.analog[0].ToString();
                                bcThresTextBox.Text = theMainForm.nforceMsging.EvrThresholds.analog[1].ToString();
                                dbvThresTextBox.Text = (theMainForm.nforceMsging.EvrThresholds.analog[3] / 10).ToString();
                                tmcThresTextBox.Text = theMainForm.nforceMsging.EvrThresholds.analog[5].ToString();

                                // The lookup key is built from the main form's actual version
                                // number, e.g. 512 becomes "820-0512" when m_iPseudoFWVersion is
                                // below 1000.
                                string key = FormatFWVersion(mainForm.m_iActualNCorderVersion);
                                cNCorderSignalDAO nCorderDAO = new cNCorderSignalDAO();

                                // Analog thresholds are checked further when the DAO returns 999
                                // for the key, or when the main form's major version differs from
                                // its actual version.
                                if (nCorderDAO.GetNCorderType(key) == 999 || theMainForm.NcorderMajorVersion != theMainForm.m_iActualNCorderVersion)
                                {
                                    CheckAnalogThresholds(key);
                                }

                                // The unit is taken from the speed label's text. Speed arrives in
                                // tenths. In the kph branch it is scaled by 1.609 and rounded to a
                                // whole number before the one-decimal format: 300 gives 30.0 ×
                                // 1.609 = 48.27, which rounds to 48 and shows "48.0".
                                if (labelThresholdSpeed.Text.ToLower().Contains("kph"))
                                {
                                    double converted = Math.Round((theMainForm.nforceMsging.EvrThresholds.speed * .1 * 1.609));
                                    speedTextBox.Text = String.Format("{0:0.0}", Math.Round(converted * 10.0) / 10.0);
                                }
                                else
                                {
                                    // mph branch: tenths become one decimal place, so 255 shows
                                    // "25.5" and 0 shows "0.0", which keeps the retry loop going.
                                    speedTextBox.Text = (Convert.ToDecimal(theMainForm.nforceMsging.EvrThresholds.speed) / 10).ToString("0.0");
                                }
                                locoIdTextBox.Text = theMainForm.nforceMsging.EvrThresholds.locoId.ToString();

                                // Wheel diameter is divided by ten with integer division, so any
                                // tenths are dropped before display.
                                wheelDiaTextBox.Text = (theMainForm.nforceMsging.EvrThresholds.wheelDia / 10).ToString();

                                evrPprComboBox.Text = theMainForm.nforceMsging.EvrThresholds.ppr.ToString();
                                nbrAxlesTextBox.Text = theMainForm.nforceMsging.EvrThresholds.nbrAxles.ToString();
                                tmcScaleTextBox.Text = theMainForm.nforceMsging.EvrThresholds.tmcScale.ToString();

                                // Bit 0 of ncorderType selects which of the two buttons gets the
                                // yellow border.
                                if ((theMainForm.nforceMsging.EvrThresholds.ncorderType & 1) == 0)
                                {
                                    button35.FlatAppearance.BorderColor = Color.Yellow;
                                    button36.FlatAppearance.BorderColor = Color.White;
                                }
                                else
                                {
                                    button35.FlatAppearance.BorderColor = Color.White;
                                    button36.FlatAppearance.BorderColor = Color.Yellow;
                                }

                                /////////////////////////////
                                // Clearing the Type Numeric Logging
                                // from the command center.
                                ///////////////////////////
                                groupBox5.Visible = false;

                                // The vigilance timing index comes from bits 0x2000, 0x1000 and
                                // the 0xC000 pair. With 0x2000 set, 0xC000 values 0, 0x4000 and
                                // 0x8000 give indexes 4, 6 and 7; for 0xC000 no branch matches and
                                // index 0 from the defaults remains. With 0x2000 clear, 0xC000,
                                // 0x8000 and 0x4000 give 3, 0 and 2. When both 0xC000 bits are
                                // clear, bit 0x1000 chooses 5 over 1.
                                if ((theMainForm.nforceMsging.EvrThresholds.ncorderType & 0x00002000) == 0x00002000)
                                {
                                    if ((theMainForm.nforceMsging.EvrThresholds.ncorderType & 0x00000000C000) == 0x00000000)
                                    {
                                        VigTimingComboBox.SelectedIndex = 4;
                                    }
                                    else if ((theMainForm.nforceMsging.EvrThresholds.ncorderType & 0x00000000C000) == 0x000000004000)
                                    {
                                        VigTimingComboBox.SelectedIndex = 6;
                                    }
                                    else if ((theMainForm.nforceMsging.EvrThresholds.ncorderType & 0x00000000C000) == 0x000000008000)
                                    {
                                        VigTimingComboBox.SelectedIndex = 7;
                                    }
                                }
                                else if ((theMainForm.nforceMsging.EvrThresholds.ncorderType & 0x00000000C000) == 0x00000000C000)
                                {
                                    VigTimingComboBox.SelectedIndex = 3;
                                }
                                else if ((theMainForm.nforceMsging.EvrThresholds.ncorderType & 0x00000000C000) == 0x000000008000)
                                {
                                    VigTimingComboBox.SelectedIndex = 0;
                                }
                                else if ((theMainForm.nforceMsging.EvrThresholds.ncorderType & 0x00000000C000) == 0x000000004000)
                                {
                                    VigTimingComboBox.SelectedIndex = 2;
                                }
                                else if ((theMainForm.nforceMsging.EvrThresholds.ncorderType & 0x00000000C000) == 0x00000000)
                                {
                                    if ((theMainForm.nforceMsging.EvrThresholds.ncorderType & 0x000000001000) == 0x000000001000)
                                    {

                                        VigTimingComboBox.SelectedIndex = 5;
                                    }
                                    else
                                    {
                                        VigTimingComboBox.SelectedIndex = 1;
                                    }
                                }

                                // The EOT index is the two bits under mask 0x18: 0 gives 0, 0x08
                                // gives 1, 0x10 gives 2 and 0x18 gives 3. This is the same as
                                // (ncorderType >> 3) & 3.
                                if ((theMainForm.nforceMsging.EvrThresholds.ncorderType & 0x00000000018) == 0)
                                {
                                    EotTypeComboBox.SelectedIndex = 0;
                                }
                                else if ((theMainForm.nforceMsging.EvrThresholds.ncorderType & 0x00000000018) == 0x000000008)
                                {
                                    EotTypeComboBox.SelectedIndex = 1;
                                }
                                else if ((theMainForm.nforceMsging.EvrThresholds.ncorderType & 0x00000000018) == 0x00000000010)
                                {
                                    EotTypeComboBox.SelectedIndex = 2;
                                }
                                else if ((theMainForm.nforceMsging.EvrThresholds.ncorderType & 0x00000000018) == 0x00000000018)
                                {
                                    EotTypeComboBox.SelectedIndex = 3;
                                }

                                // Each customerId element is narrowed to one byte in a fixed
                                // 50-byte buffer. All 50 bytes are decoded as ASCII, so the unused
                                // zero bytes become NUL characters at the end of the text.
                                byte[] bytes = new byte[50];
                                for (int i = 0; i < theMainForm.nforceMsging.EvrThresholds.customerId.Length; i++)
                                {
                                    bytes[i] = (byte)theMainForm.nforceMsging.EvrThresholds.customerId[i];
                                }

                                customerIdTextBox.Text = Encoding.ASCII.GetString(bytes);
                            }
                            catch(Exception e_)
                            {
                                // Any failure while reading the reply is logged and the loop
                                // carries on, so the next attempt can still fill the boxes.
                                CErrorLog log_ = new CErrorLog();
                                log_.Write("Panels::Form2 Error: " + e_.Message);
                            }

                            // The panel is shown after each attempt, even one that threw, so it
                            // becomes visible once the loop ends, whatever the outcome.
                            PeriodicIntervalBox.Visible = true;

                            if (speedTextBox.Text != "0.0" && evrPprComboBox.Text != "")
                            {
                                abortFlag = true;
                            }

                            iAttempts++;

                            if (iAttempts > 10)
                                abortFlag = true;
                              
                        } while (!abortFlag);
                    }                                               

                    break;

                case (int)PROGRAM_SELECT.LOG_XFER:

                    // The log-transfer panel gets a wider form to fit the file name, time label
                    // and progress bar.
                    this.Width = 400;
                    this.Height = 200;

                    progressBarPanel.Visible = true;
                    break;

                case (int)PROGRAM_SELECT.LIC_UPDATE:

                     lkeyGrpBox.Visible = true;
                    
                    break;

                case (int)PROGRAM_SELECT.GENERATE_KEY:

                    this.Width = 375;
                    this.Height = 240;

                    kenGenGroupBox.Visible = true;
                    break;
               
                case (int)PROGRAM_SELECT.SETUP_SPEEDOMETER:

                    this.Width = 235;
                    this.Height = 300;
                    // The speedometer panel is not in the stacking list, so it copies
                    // WheelDiaBox's location here.
                    SpeedIndicatorBox.Location = WheelDiaBox.Location;

                    // Command 55 requests speed setup data. As with thresholds, SpeedSetupData is
                    // read after a fixed 150 ms sleep, with no retry.
                    theMainForm.nforceMsging.PushIntoBuffer(55, theMainForm.nforceMsging.MsgBuf);
                    Thread.Sleep(150);


                    label13.Text = "Pulses/rev (ppr)";
                    PprComboBox.Text = theMainForm.nforceMsging.SpeedSetupData.ppr.ToString();

                    // A clearLowSpeed of zero clears the latch box; any other value sets it.
                    if (theMainForm.nforceMsging.SpeedSetupData.clearLowSpeed == 0)
                    {
                        LatchCheckBox.Checked = false;
                    }
                    else 
                    {
                        LatchCheckBox.Checked = true;
                    }

                    // imperial == 0 selects metric. Overspeed arrives in tenths: in metric it is
                    // scaled by 1.609 and divided by ten, so 200 shows 32.18. Diameter is
                    // multiplied by 0.254, so 4000 shows 1016.
                    if (theMainForm.nforceMsging.SpeedSetupData.imperial == 0)
                    {
                                                                     
                        metricRadioBtn.Checked = true;

                        OverspeedSettingBox.Text = ((double)theMainForm.nforceMsging.SpeedSetupData.overspeed * 1.609/10.0).ToString();
                        WheelDiameterSettingBox.DecimalPlaces = 0;
                        WheelDiameterSettingBox.Text = ((double)theMainForm.nforceMsging.SpeedSetupData.diameter * .254).ToString();

                        // A zero overspeed is replaced with 32, the metric counterpart of the
                        // imperial default of 20 (20 × 1.609 ≈ 32).
                        if (OverspeedSettingBox.Text == "0")
                        {
                            OverspeedSettingBox.Text = "32";
                        }

                        OverspeedSettingBox.Maximum = 160;

                        // The metric limits 812 to 1194 are the imperial limits 32 to 47
                        // multiplied by 25.4 and rounded.
                        WheelDiameterSettingBox.Minimum = 812;
                        WheelDiameterSettingBox.Maximum = 1194;
                    }
                    else
                    {
                        imperialRadioBtn.Checked = true;

                        // Imperial: overspeed tenths are cut to whole units by integer division
                        // (205 shows "20"), and diameter is divided by 100 and shown with one
                        // decimal place.
                        OverspeedSettingBox.Text = ((int)(theMainForm.nforceMsging.SpeedSetupData.overspeed / 10)).ToString();
                        WheelDiameterSettingBox.DecimalPlaces = 1;
                        WheelDiameterSettingBox.Text = ((double)theMainForm.nforceMsging.SpeedSetupData.diameter / 100.0).ToString();


                        if (OverspeedSettingBox.Text == "0")
                        {
                            OverspeedSettingBox.Text = "20";
                        }
                        
                        OverspeedSettingBox.Maximum = 100;
                        WheelDiameterSettingBox.Minimum = 32;
                        WheelDiameterSettingBox.Maximum = 47;
                    }

                    SpeedIndicatorBox.Visible = true; 

                break;

               case (int)PROGRAM_SELECT.DISP_HELP:

                    this.Height = 340;
                    this.Width = 580;

                    WebBrowserBox.Visible = true;
                    webBrowser1.Navigate("http://www.recorder-vendor.example/Nalysis.html");

                break;

                case (int)PROGRAM_SELECT.CHAMBER_TEST_SETUP:

                    this.Height = 230;
                    this.Width = 250;

                    // ChamberTestType 0, 1 and 2 check radioButton1, 2 and 3. Any other value
                    // leaves all three as the designer set them.
                    if (theMainForm.ChamberTestType == 0)
                    {
                        radioButton1.Checked = true;
                    }
                    else if(theMainForm.ChamberTestType == 1)
                    {
                        radioButton2.Checked = true;
                    }
                    else if(theMainForm.ChamberTestType == 2)
                    {
                        radioButton3.Checked = true;
                    }
                    ChamberTstSetupBox.Visible = true;
                break;	
               
                case (int)PROGRAM_SELECT.ADMIN_PRIVILEGES:

                    this.Height = 200;
                    this.Width = 250;

                    AdminPrivGroupBox.Visible = true;
                break;
                                
                case (int)PROGRAM_SELECT.SETUP_MILEPOST:

                    this.Height = 200;
                    this.Width = 225;

                    MilePostBox.Visible = true;

                    break;

                case (int)PROGRAM_SELECT.SETUP_DIAMETER:

                    this.Height = 200;
                    this.Width = 200;

                    DiameterChangeBox.Visible = true;

                    break;

                case (int)PROGRAM_SELECT.PLOT_SIGNALS:

                    // The plot panel is sized from the form: with height 800, the list is 650
                    // tall, the group box is 730 by 215, and the three buttons sit 40 above the
                    // box's bottom edge, at 690.
                    this.Height = 800;
                    this.Width = 265;
                    this.Top = 50;

                    PanelPlotItemCheckedListBox.Height = this.Height - 150;

                    PlotSignalsGroupBox.Height = this.Height - 70;
                    PlotSignalsGroupBox.Width = this.Width - 50;

                    button27.Top = PlotSignalsGroupBox.Height - 40;
                    button25.Top = PlotSignalsGroupBox.Height - 40;
                    button41.Top = PlotSignalsGroupBox.Height - 40;

                    PlotSignalsGroupBox.Visible = true;

                    break;

                case (int)PROGRAM_SELECT.SETUP_SIGNAL:

                    this.Top = 200;
                    this.Left = 200;
                    // This form is sized around the designer size of SetSignalsBox rather than
                    // fixed numbers, so changing that box resizes the form.
                    this.Height = SetSignalsBox.Height + 50;
                    this.Width = SetSignalsBox.Width + 25;

                    // Command 78 is sent and, after a 200 ms sleep, GetSpareSigDescription(0)
                    // fills the signal boxes from what has arrived.
                    theMainForm.nforceMsging.PushIntoBuffer(78, theMainForm.nforceMsging.MsgBuf);
                    Thread.Sleep(200);

                    GetSpareSigDescription(0);

                    SetSignalsBox.Visible = true;

                break;

                case (int)PROGRAM_SELECT.SETUP_PPR_WHEEL:

                    // The PPR combo starts on its first entry; nothing is requested from the
                    // recorder for this panel.
                    NfPprComboBox.SelectedIndex = 0;

                    PprDiaBox.Visible = true;
                    break;

                case (int)PROGRAM_SELECT.SET_EXTENDABLE_PERF_TEST:

                    // The extended test panel is not in the stacking list, so it copies
                    // WheelDiaBox's location here.
                    SetExtendedPerfBox.Location = WheelDiaBox.Location;
                    SetExtendedPerfBox.Visible = true;
                    break;


                case (int)PROGRAM_SELECT.SETUP_OTHER:

                    Constants.SERIAL_SETTINGS setup = this.GetSetupInfo();

                    try
                    {
                        // The stored pressure unit is used directly as a list index. A value
                        // outside the combo's range throws, so the index falls back to 1 and the
                        // error is logged.
                        PressUnitsComboBox.SelectedIndex = (int)setup.pressUnits;
                    }
                    catch (Exception e_)
                    {
                        PressUnitsComboBox.SelectedIndex = 1;
                        CErrorLog log_ = new CErrorLog();
                        log_.Write("Panels::Form2 Error: " + e_.Message);
                    }

                    // evrMetric true selects index 1, false selects index 0.
                    if (setup.evrMetric == true)
                    {
                        MetricComboBox.SelectedIndex = 1;
                    }
                    else
                    {
                        MetricComboBox.SelectedIndex = 0;
                    }                

                    NcorderUnitsGroupBox.Visible = true;
                break;
                         
            }

        }

        /// <summary>
        /// Enables or disables the four analog threshold boxes as a group; the speed, periodic and
        /// identity boxes are not affected.
        /// </summary>
        private void EnableAnalogThresholds(Boolean bVal_)
        {
            bcThresTextBox.Enabled = bVal_;
            bpThresTextBox.Enabled = bVal_;
            dbvThresTextBox.Enabled = bVal_;
            tmcThresTextBox.Enabled = bVal_;
        }



        /// <summary>
        /// Only changes visibility; the panel keeps the position and form size set by the
        /// constructor.
        /// </summary>
        public void OpenWheelDiaSelect()
        {
            WheelDiaBox.Visible = true;
            
        }

        public void CloseWheelDiaSelect()
        {
            WheelDiaBox.Visible = false;
        }

        /// <summary>
        /// Builds a "820-" key from iVal_. The padding depends on m_iPseudoFWVersion, not on iVal_:
        /// when that field is below 1000 a "0" is inserted, so 512 becomes "820-0512", otherwise
        /// "820-512".
        /// </summary>
        private string FormatFWVersion(int iVal_)
        {
            string temp = "";
         
            if (m_iPseudoFWVersion < 1000)
            {
                temp = String.Format("820-0{0}",iVal_);
            }
            else
            {
                temp = String.Format("820-{0}",iVal_);
            }
         
            return (temp);
        }
    }
}
