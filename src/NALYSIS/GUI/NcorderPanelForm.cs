/*
 * A single form shows one of eight panels at a time: log header, signal finder, time finder, FRA
 * scan, fuel estimate, fuel usage, duty cycle and calculation range. Each Populate method resizes
 * the form, calls HideAllPanels, fills that panel's controls and makes its group box visible. The
 * caller reads the user's choices back through public fields: FindParameters for find criteria and
 * the time value, FuelEstimateUsage and the static LocoType for the fuel table, and CalcRange for
 * the range choice. The log header is decoded from raw configuration bytes by cEventRecorder.
 * PrintHeader picks one of four page handlers, each of which renders a panel's text onto a single
 * page.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Windows;

using NALYSIS.Devices;
using NALYSIS.FileIO;

namespace NALYSIS.GUI
{
    /// <summary>
    /// The Cancel buttons and bad input set a -1 marker in a public field instead of throwing, so
    /// after the dialog closes the caller tells cancel from OK by reading FindParameters or
    /// FuelEstimateUsage.
    /// </summary>
    public class NcorderPanelForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Holds the decoded configuration after SetConfigInfo. PopulateLogHeader reads
        /// EventRecorderConfig from it, so SetConfigInfo must run before any field is read.
        /// </summary>
        private cEventRecorder  EventRecorder = new cEventRecorder();

        /// <summary>
        /// Sixteen criterion slots. Slot n pairs with item n of FindListBox, because each add
        /// writes slot FindListBox.Items.Count and then appends the item. A signal of -1 marks a
        /// slot as empty.
        /// </summary>
        public  Constants.FIND_PARAMETERS[] FindParameters = new Constants.FIND_PARAMETERS[16];
        List<Constants.ITEMS> RealTimeItems = new List<Constants.ITEMS>(); 
        public  Constants.ITEMS Theitems;

        /// <summary>
        /// Eleven rates in litres per hour. Index 0 is idle, 1 to 8 are notches 1 to 8, 9 is
        /// dynamic brake and 10 is low idle. The same order is used for the text boxes, the .ftl
        /// file and the usage and duty-cycle arrays.
        /// </summary>
        public  float[] FuelEstimateUsage = new float[11];
        /// <summary>
        /// Stays empty until PopulateLogHeader succeeds past the firmware field. After that it
        /// holds the first 8 characters of the firmware text box.
        /// </summary>
        string m_sFirmwareVersion = "";
        private const int ONE_INCH_IN_PIXELS = 96;
       
        /// <summary>
        /// Index in SignalListBox where the digital signals begin. Entries below it are analog.
        /// Digital slots store their index relative to this value.
        /// </summary>
        int StartDigitals;
        /// <summary>
        /// Set only by the range panel's OK and Cancel buttons, to a Constants.CALC_RANGE value.
        /// </summary>
        public  int CalcRange;
        /// <summary>
        /// Static, so every instance of the form shares the last loco type that was saved, loaded
        /// or calculated.
        /// </summary>
        public static string LocoType;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox  LogHeaderGroupBox;
        private System.Windows.Forms.TextBox ManufacturerTextBox;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox NcorderSnTextBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox FwTextBox;
        private System.Windows.Forms.TextBox WheelDiaTextBox;
        private System.Windows.Forms.Label  label3;
        private System.Windows.Forms.TextBox LocoIdTextBox;
        private System.Windows.Forms.Label   label4;
        private System.Windows.Forms.TextBox CustomerTextBox;
        private System.Windows.Forms.Label   label5;
        private System.Windows.Forms.PrintDialog printDlg;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;

        private System.Windows.Forms.Button  PrintLogHeaderBtn;
        private System.Windows.Forms.ToolTip  toolTip1;
        private System.Windows.Forms.Button OkBtn;
        private System.Windows.Forms.GroupBox FinderGroupBox;
        private System.Windows.Forms.GroupBox AnalogBox;
        private System.Windows.Forms.RadioButton SpeedLessThan;
        private System.Windows.Forms.RadioButton SpeedGreaterThan;

        private System.Windows.Forms.Button button26;
        private System.Windows.Forms.Button button28;
        private System.Windows.Forms.ListBox SignalListBox;
        private System.Windows.Forms.ListBox FindListBox;
        private System.Windows.Forms.Button FindSelectBtn;
        private System.Windows.Forms.GroupBox DigitalBox;
        private System.Windows.Forms.RadioButton DigtialOff;
        private System.Windows.Forms.RadioButton DigitalOn;
        private System.Windows.Forms.TextBox FinderValueBox;
        private System.Windows.Forms.Label FindLbl;
        private System.Windows.Forms.GroupBox FinderTimeGroupBox;
        private System.Windows.Forms.DateTimePicker timePicker2;
        private System.Windows.Forms.DateTimePicker datePicker2;
        private System.Windows.Forms.Label FindLbl2;
        private System.Windows.Forms.Button button29;
        private System.Windows.Forms.Button button30;
        private System.Windows.Forms.GroupBox FraGroupBox;
        private System.Windows.Forms.ListBox FraListBox;
   
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.GroupBox FuelEstimateGroupBox;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.TextBox N4FuelTextBox;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox N8FuelTextBox;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox N3FuelTextBox;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox N1FuelTextBox;
        private System.Windows.Forms.TextBox N2FuelTextBox;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox IdleFuelTextBox;
        private System.Windows.Forms.TextBox N7FuelTextBox;
        private System.Windows.Forms.TextBox N6FuelTextBox;
        private System.Windows.Forms.TextBox N5FuelTextBox;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox DbFuelTextBox;
        private System.Windows.Forms.TextBox LowIdleFuelTextBox;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.GroupBox FuelUsageGroupBox;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.ListBox FuelUsageListBox;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.TextBox LocoTypeTextBox;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.GroupBox DutyCycleGroupBox;
        private System.Windows.Forms.Button button10;
        private System.Windows.Forms.Button button11;
        private System.Windows.Forms.ListBox DutyCycleListBox;
        private System.Windows.Forms.GroupBox CalcRangeGroupBox;
        private System.Windows.Forms.RadioButton AllRadioBtn;
        private System.Windows.Forms.RadioButton FromCursorRadioBtn;
        private System.Windows.Forms.RadioButton ToCursorRadioBtn;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Button button12;
        private System.Windows.Forms.Button button13;



        public NcorderPanelForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // A starting size only. Every Populate method sets its own Top, Left, Height and
            // Width.
            this.Top    = 600;
            this.Left   = 600;
            this.Width  = 220;
            this.Height = 200;

           LogHeaderGroupBox.Top    = 10;
           LogHeaderGroupBox.Left   = 10;

           // Every group box is moved to the log header's corner at (10,10). The spread-out
           // designer locations are replaced, so whichever panel is visible fills the same area of
           // the small form.
           FinderGroupBox.Top       = LogHeaderGroupBox.Top;
           FinderGroupBox.Left      = LogHeaderGroupBox.Left;

           FinderTimeGroupBox.Top   = LogHeaderGroupBox.Top;
           FinderTimeGroupBox.Left  = LogHeaderGroupBox.Left;

           FraGroupBox.Top          = LogHeaderGroupBox.Top;
           FraGroupBox.Left         = LogHeaderGroupBox.Left;

           FuelEstimateGroupBox.Top  = LogHeaderGroupBox.Top;
           FuelEstimateGroupBox.Left = LogHeaderGroupBox.Left;

           FuelUsageGroupBox.Top  = LogHeaderGroupBox.Top;
           FuelUsageGroupBox.Left = LogHeaderGroupBox.Left;

           DutyCycleGroupBox.Top  = LogHeaderGroupBox.Top;
           DutyCycleGroupBox.Left = LogHeaderGroupBox.Left;

           CalcRangeGroupBox.Top  = LogHeaderGroupBox.Top;
           CalcRangeGroupBox.Left = LogHeaderGroupBox.Left;



           // AnalogBox and DigitalBox sit on top of each other inside the finder panel.
           // SignalDisplayFindType shows only one of them, so the pair looks like a single box
           // that changes with the signal type.
           AnalogBox.Top    = 15;
           AnalogBox.Left   = 255;
           AnalogBox.Width  = FindListBox.Width;

           DigitalBox.Top   = AnalogBox.Top;
           DigitalBox.Left  = AnalogBox.Left;
           DigitalBox.Width = AnalogBox.Width;
        }

        /// <summary>
        /// Every Populate method calls this before showing its own box, so a panel from an earlier
        /// call never stays visible under the new one.
        /// </summary>
        private void HideAllPanels()
        {
            LogHeaderGroupBox.Visible   = false;
            FinderGroupBox.Visible      = false;
            FinderTimeGroupBox.Visible  = false;
            FraGroupBox.Visible         = false;
            FuelEstimateGroupBox.Visible = false;
            FuelUsageGroupBox.Visible    = false;
            DutyCycleGroupBox.Visible   = false;
            CalcRangeGroupBox.Visible   = false;
        }

        /// <summary>
        /// Returns an empty string until PopulateLogHeader has filled in the firmware field.
        /// </summary>
        public string GetFirmwareVersion()
        {
            return m_sFirmwareVersion;
        }

        /// <summary>
        /// WheelResolution is the divisor for the raw wheel diameter. tempBuf is the raw
        /// configuration block that is handed to cEventRecorder.
        /// </summary>
        public void PopulateLogHeader(ushort WheelResolution, params byte[] tempBuf)
        {
            Height = 375;
                Width = 315;

            int i;

            // One 25-byte scratch buffer is reused for three text fields. Any field longer than 25
            // elements throws IndexOutOfRangeException, which the catch below logs.
            byte[] XsCName = new byte[25];

            HideAllPanels();

            LogHeaderGroupBox.Visible = true;
            // The configuration is decoded before the try block, so an exception from
            // SetConfigInfo reaches the caller instead of the error log.
            EventRecorder.SetConfigInfo(tempBuf);

            try
            {
                // The manufacturer box always shows the same fixed string. It does not come from
                // the configuration bytes.
                ManufacturerTextBox.Text = "SYDENOR";

                for (i = 0; i < EventRecorder.EventRecorderConfig.fwVersion.Length; i++)
                {
                    // Each element is cast to one byte and then decoded as ASCII. The decoded
                    // string covers all 25 bytes, so the zero bytes after a short field are
                    // decoded as well.
                    XsCName[i] = (byte)EventRecorder.EventRecorderConfig.fwVersion[i];
                }
                FwTextBox.Text = "820-" + System.Text.Encoding.ASCII.GetString(XsCName);

                // Keeps the fixed four-character prefix plus the first four firmware characters.
                // For example, firmware bytes "A1B2C3" give "820-A1B2".
                m_sFirmwareVersion = FwTextBox.Text.Substring(0, 8);
                


                // If either half of the serial number is zero, the box shows "NA". Otherwise the
                // two halves are joined with a hyphen in decimal, so 12 and 3456 give "12-3456".
                if ((EventRecorder.EventRecorderConfig.cpuSerialNumberHi == 0x0) ||
                     (EventRecorder.EventRecorderConfig.cpuSerialNumberLo == 0x0))
                {
                    NcorderSnTextBox.Text = "NA";
                }
                else
                {
                    NcorderSnTextBox.Text = (EventRecorder.EventRecorderConfig.cpuSerialNumberHi).ToString() + "-" +
                                            (EventRecorder.EventRecorderConfig.cpuSerialNumberLo).ToString();
                }

                // A resolution of 1000 shows three decimals, and any other resolution shows one.
                // For example, a raw value of 40125 at 1000 shows "40.125", and 405 at 10 shows
                // "40.5". A resolution of zero does not throw, because float division gives
                // infinity or NaN.
                if (WheelResolution == 1000)
                {
                    WheelDiaTextBox.Text = ((float)EventRecorder.EventRecorderConfig.wheelDiameter / (float)WheelResolution).ToString("0.000");
                }
                else
                {
                    WheelDiaTextBox.Text = ((float)EventRecorder.EventRecorderConfig.wheelDiameter / (float)WheelResolution).ToString("0.0");
                }
                

                // The buffer is cleared before each reuse, so a short loco ID does not keep the
                // firmware bytes left over from the previous field.
                Array.Clear(XsCName, 0, XsCName.Length);


                for (i = 0; i < EventRecorder.EventRecorderConfig.locoId.Length; i++)
                {
                    XsCName[i] = (byte)EventRecorder.EventRecorderConfig.locoId[i];
                }
        
                LocoIdTextBox.Text = System.Text.Encoding.ASCII.GetString(XsCName);


                Array.Clear(XsCName, 0, XsCName.Length);

                for (i = 0; i < EventRecorder.EventRecorderConfig.customerId.Length; i++)
                {
                    XsCName[i] = (byte)EventRecorder.EventRecorderConfig.customerId[i];
                }
  
                CustomerTextBox.Text =  System.Text.Encoding.ASCII.GetString(XsCName);

            }
            catch (Exception ex)
            {
                // If a step fails, the failure is only logged. The panel stays visible with
                // whatever fields were filled before it.
                CErrorLog ErrorLog = new CErrorLog();

                ErrorLog.Write("NCorderPanels::PopulateLogHeaders Error: " + ex.Message);
            }
        }

        /// <summary>
        /// Each call appends one signal to SignalListBox and empties FindListBox. The signal list
        /// therefore grows across calls until ClearFinderPanel is called. The FindParameters slots
        /// are not reset here.
        /// </summary>
        public void PopulateFinderPanel(string signal, int startDigitals)
        {
                Top  = 600;
                Left = 600;
                Height = 375;
                Width =  450;

            HideAllPanels();

            // The position of the signal in this list is the SelectedIndex that
            // FindSelectBtn_Click later compares against StartDigitals.
            SignalListBox.Items.Add(signal);
            StartDigitals = startDigitals;

            FindListBox.Items.Clear();
            FinderValueBox.Text = "";

            FinderGroupBox.Visible      = true;
        }

        public void PopulateTimeFinderPanel()
        {
                Top    = 600;
                Left   = 600;
                Height = 225;
                Width  = 225;
            
            HideAllPanels();

            FinderTimeGroupBox.Visible   = true;      
        }

        /// <summary>
        /// Appends one "signal condition" line to the FRA list on each call. The list is emptied
        /// only by ClearFraPanel.
        /// </summary>
        public void PopulateFraPanel(string signalName, string condition)
        {
            string sFraFind;

                Top    = 600;
                Left   = 600;
                Height = 375;
                Width  = 450;

            HideAllPanels();

            sFraFind = signalName + " " + condition;
            FraListBox.Items.Add(sFraFind);

            FraGroupBox.Visible      = true;
        }
      

        /// <summary>
        /// Empties the twelve entry boxes but leaves FuelEstimateUsage untouched. The array changes
        /// only when Save Table, Calculate or Load Table reads new values.
        /// </summary>
        public void PopulateFuelEstimatePanel()
        {
                Top    = 600;
                Left   = 600;
                Height = 425;
                Width  = 325;
            
            HideAllPanels();

            LocoTypeTextBox.Text = "";
            IdleFuelTextBox.Text = "";
            N1FuelTextBox.Text   = "";
            N2FuelTextBox.Text   = "";
            N3FuelTextBox.Text   = "";
            N4FuelTextBox.Text   = "";
            N5FuelTextBox.Text   = "";
            N6FuelTextBox.Text   = "";
            N7FuelTextBox.Text   = "";
            N8FuelTextBox.Text   = "";
            LowIdleFuelTextBox.Text = "";
            DbFuelTextBox.Text = "";

            FuelEstimateGroupBox.Visible = true;

        }

        /// <summary>
        /// After Save Table the text box has been padded with spaces to 20 characters, so the value
        /// returned here can carry trailing spaces.
        /// </summary>
        public string GetLocoType()
        {
            return LocoTypeTextBox.Text;
        }

        /// <summary>
        /// fuelUsage needs at least 11 entries, in the FuelEstimateUsage order. The rows are listed
        /// as brake, low idle, idle, then notches 1 to 8. Fewer entries throw
        /// IndexOutOfRangeException to the caller.
        /// </summary>
        public void PopulateFuelUsagePanel(string sLocalType_, float totalFuelUsage, params float[] fuelUsage)
        {
                Top = 600;
                Left = 600;
                Height = 375;
                Width = 325;

            HideAllPanels();

            FuelUsageListBox.Items.Clear();
            FuelUsageListBox.Items.Add("Locomotive Type " + sLocalType_);
            FuelUsageListBox.Items.Add("Usage in liters");
            FuelUsageListBox.Items.Add("");
            // The format "{0,7:#####0.0}" right-aligns one decimal place in 7 characters. For
            // example, 12.34 becomes "   12.3", which keeps the columns straight in the monospaced
            // list.
            FuelUsageListBox.Items.Add("Dynamic Brake  " + string.Format("{0,7:#####0.0}", fuelUsage[9]));
            FuelUsageListBox.Items.Add("Low idle       " + string.Format("{0,7:#####0.0}", fuelUsage[10]));
            FuelUsageListBox.Items.Add("Idle           " + string.Format("{0,7:#####0.0}", fuelUsage[0]));
            FuelUsageListBox.Items.Add("Notch1:        " + string.Format("{0,7:#####0.0}", fuelUsage[1]));
            FuelUsageListBox.Items.Add("Notch2:        " + string.Format("{0,7:#####0.0}", fuelUsage[2]));
            FuelUsageListBox.Items.Add("Notch3:        " + string.Format("{0,7:#####0.0}", fuelUsage[3]));
            FuelUsageListBox.Items.Add("Notch4:        " + string.Format("{0,7:#####0.0}", fuelUsage[4]));
            FuelUsageListBox.Items.Add("Notch5:        " + string.Format("{0,7:#####0.0}", fuelUsage[5]));
            FuelUsageListBox.Items.Add("Notch6:        " + string.Format("{0,7:#####0.0}", fuelUsage[6]));
            FuelUsageListBox.Items.Add("Notch7:        " + string.Format("{0,7:#####0.0}", fuelUsage[7]));
            FuelUsageListBox.Items.Add("Notch8:        " + string.Format("{0,7:#####0.0}", fuelUsage[8]));
            FuelUsageListBox.Items.Add("");
            FuelUsageListBox.Items.Add("Total:         " + string.Format("{0,7:#####0.0}", totalFuelUsage));

            FuelUsageGroupBox.Visible = true;
        }

        /// <summary>
        /// dutyCycle uses the same 11-entry index order as the fuel arrays. Total comes before the
        /// blank line and the units footnote, so the list holds 16 items.
        /// </summary>
        public void PopulateDutyCyclePanel(float totalTime, params Double[] dutyCycle)
        {
                Top = 600;
                Left = 600;
                Height = 360;
                Width = 320;

            HideAllPanels();

            DutyCycleListBox.Items.Clear();
            DutyCycleListBox.Items.Add("Throttle Notch      Time in Notch");
            DutyCycleListBox.Items.Add("");
            DutyCycleListBox.Items.Add("Dynamic Brake       " + string.Format("{0,7:#####0.0}", dutyCycle[9]));
            DutyCycleListBox.Items.Add("Low idle            " + string.Format("{0,7:#####0.0}", dutyCycle[10]));
            DutyCycleListBox.Items.Add("Idle                " + string.Format("{0,7:#####0.0}", dutyCycle[0]));
            DutyCycleListBox.Items.Add("Notch1:             " + string.Format("{0,7:#####0.0}", dutyCycle[1]));
            DutyCycleListBox.Items.Add("Notch2:             " + string.Format("{0,7:#####0.0}", dutyCycle[2]));
            DutyCycleListBox.Items.Add("Notch3:             " + string.Format("{0,7:#####0.0}", dutyCycle[3]));
            DutyCycleListBox.Items.Add("Notch4:             " + string.Format("{0,7:#####0.0}", dutyCycle[4]));
            DutyCycleListBox.Items.Add("Notch5:             " + string.Format("{0,7:#####0.0}", dutyCycle[5]));
            DutyCycleListBox.Items.Add("Notch6:             " + string.Format("{0,7:#####0.0}", dutyCycle[6]));
            DutyCycleListBox.Items.Add("Notch7:             " + string.Format("{0,7:#####0.0}", dutyCycle[7]));
            DutyCycleListBox.Items.Add("Notch8:             " + string.Format("{0,7:#####0.0}", dutyCycle[8]));
            DutyCycleListBox.Items.Add("Total:              " + string.Format("{0,7:#####0.0}", totalTime));
            DutyCycleListBox.Items.Add("");
            DutyCycleListBox.Items.Add("Time is in hours");


            DutyCycleGroupBox.Visible = true;
        }
        public void PopulateCalcRangePanel()
        {
            Top    = 600;
            Left   = 600;
            Height = 250;
            Width  = 200;
            
            HideAllPanels();

            CalcRangeGroupBox.Visible   = true;      
        }

        
        
        /// <summary>
        /// Must be called before a new series of PopulateFinderPanel calls, otherwise the signals
        /// from the previous series stay in the list.
        /// </summary>
        public void ClearFinderPanel()
        {   
            SignalListBox.Items.Clear();
        }



        public void ClearFraPanel()
        {
            FraListBox.Items.Clear();
        }
        
    
        /// <summary>
        /// Adds the selected signal as a criterion in the next free slot. The slot's analog flag
        /// is set by SignalDisplayFindType from the current selection.
        /// </summary>
        private void FindSelectBtn_Click(object sender, System.EventArgs e) 
        {
            float workValue;
            float Value = 0;
            bool bAlreadThere= false;
            float scaleFactor;
            string type;

            // Analog slots store the SignalListBox index directly, while digital slots store it
            // minus StartDigitals. Adding StartDigitals back lets both kinds be compared with the
            // current selection.
            for (int i = 0; i < FindListBox.Items.Count; i++)
            {
                if (FindParameters[i].item.analog)
                {
                    if (SignalListBox.SelectedIndex == FindParameters[i].item.signal)
                    {
                        bAlreadThere = true;
                    }
                }
                else
                {
                    if (SignalListBox.SelectedIndex == (FindParameters[i].item.signal + StartDigitals))
                    {
                        bAlreadThere = true;    
                    }
                }
                if(bAlreadThere)
                {
                    MessageBox.Show(SignalListBox.Items[SignalListBox.SelectedIndex].ToString() +" has alread been" +
                                    " selected, please choose a different signal",
                                    "Find", 
                                    MessageBoxButtons.OK, 
                                    MessageBoxIcon.Exclamation);
                    return;
                }
            }
                              
                scaleFactor = SignalLookupScaleFactor(SignalListBox.SelectedIndex);
              
                try
                {
                    // Only analog signals read the value box. A digital criterion keeps Value at
                    // 0. A selection of -1 is also below StartDigitals, so an empty value box with
                    // nothing selected shows "Invalid entry" before "Please select a signal".
                    if( SignalListBox.SelectedIndex < StartDigitals)
                    { 
                       Value   =  Convert.ToSingle(FinderValueBox.Text);
                    }

                }
                catch (Exception)
                {
                        MessageBox.Show("Invalid entry",
                        "Find", 
                        MessageBoxButtons.OK, 
                        MessageBoxIcon.Exclamation);
                    return;
                } 

                // This check must come before the Items lookup below, because indexing Items with
                // -1 would throw.
                if (SignalListBox.SelectedIndex < 0)
                {

                    MessageBox.Show("Please select a signal",
                                "Find", 
                                MessageBoxButtons.OK, 
                                MessageBoxIcon.Exclamation);
                
                    return;
                     
                }
                else
                {
                    type = SignalListBox.Items[SignalListBox.SelectedIndex].ToString();
                }

                // SignalLookupScaleFactor returns 1 for the listed signals and for every other
                // index, so workValue equals the typed value.
                workValue  = Value*scaleFactor;
                // Called again here so the analog flag of the slot about to be filled matches the
                // current selection, even if it changed without a click or key-up.
                SignalDisplayFindType();

                // Every write below targets the same slot, FindListBox.Items.Count. The Items.Add
                // comes last in each branch so the count does not move mid-fill. For example, with
                // two criteria listed, slot 2 is filled and the item becomes number 2.
                FindParameters[FindListBox.Items.Count].item.value = workValue;

                if(FindParameters[FindListBox.Items.Count].item.analog)
                { 
                    FindParameters[FindListBox.Items.Count].item.signal = SignalListBox.SelectedIndex;
                    // Threshold 1 means greater than and 0 means less than. For example, Greater
                    // than with 45 typed appends ">45.0" to the signal's list text.
                    if (SpeedGreaterThan.Checked)
                    {
                        FindParameters[FindListBox.Items.Count].item.threshold = 1;
                        type += ">" + Value.ToString("0.0");
                        FindListBox.Items.Add(type);
                    }
                    else
                    {
                        FindParameters[FindListBox.Items.Count].item.threshold = 0;
                        type += "<" + Value.ToString("0.0");
                        FindListBox.Items.Add(type);
                    }
                }
                else
                {
                    // For example, selecting index StartDigitals + 3 stores signal 3. Threshold 1
                    // means On and 0 means Off.
                    FindParameters[FindListBox.Items.Count].item.signal = (SignalListBox.SelectedIndex - StartDigitals);
                    
                    if (DigitalOn.Checked)
                    {
                       FindParameters[FindListBox.Items.Count].item.threshold = 1;
                       type += " On";
                       FindListBox.Items.Add(type);
                    }
                    else
                    {
                       FindParameters[FindListBox.Items.Count].item.threshold = 0;
                       type += " Off";
                       FindListBox.Items.Add(type);
                    }
                }
        }

        /// <summary>
        /// Both the click handler and the key-up handler refresh the sub-box, so selecting with the
        /// mouse or the arrow keys swaps the analog and digital controls alike.
        /// </summary>
        private void SignalListBox_Click(object sender, System.EventArgs e) 
        {
            SignalDisplayFindType();
        }


        private void SignalListBox_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e) 
        {
            SignalDisplayFindType();
        }



        /// <summary>
        /// Cancel marks slot 0 as empty with -1, the same marker that OK and Remove use for unused
        /// slots.
        /// </summary>
        private void button26_Click(object sender, System.EventArgs e) 
        {
            FindParameters[0].item.signal = -1;
        }

        private float SignalLookupScaleFactor(int signal)
        { 
            float Value;
            
            Value = 1;
            switch (signal)
            {
                case (int)Constants.SIGNAL_NAMES.SPEED_NTF:
                case (int)Constants.SIGNAL_NAMES.AXLE1_SPEED_NTF:
                case (int)Constants.SIGNAL_NAMES.AXLE2_SPEED_NTF:
                case (int)Constants.SIGNAL_NAMES.THROTTLE_NTF:
                case (int)Constants.SIGNAL_NAMES.PEAK_TE_NTF:
                case (int)Constants.SIGNAL_NAMES.CALC_TE_NTF:
                case (int)Constants.SIGNAL_NAMES.HORSEPOWER_NTF:
                case (int)Constants.SIGNAL_NAMES.GPSP_SPEED_NTF:
                        Value = 1;
                    break;
            }
            return Value;
        }

        private void SignalDisplayFindType()
        {
                DigitalBox.Visible   = false;
                AnalogBox.Visible    = false;

            // Besides showing the right sub-box, this writes the analog flag into the next free
            // slot. FindSelectBtn_Click and the duplicate check later read that flag.
            if (SignalListBox.SelectedIndex < StartDigitals)
            {
                AnalogBox.Visible     = true;
                FindParameters[FindListBox.Items.Count].item.analog = true;
            }
            else
            {
                DigitalBox.Visible    = true;
                FindParameters[FindListBox.Items.Count].item.analog = false;
            }
        }
        
        private void button30_Click(object sender, System.EventArgs e) 
        {
          try
          {
              // Takes the date from one picker and the time of day from the other, with
              // milliseconds set to zero, into one DateTime.
              DateTime dateTime = new DateTime(datePicker2.Value.Year, 
                                               datePicker2.Value.Month,
                                               datePicker2.Value.Day,
                                               timePicker2.Value.Hour,
                                               timePicker2.Value.Minute,
                                               timePicker2.Value.Second,
                                               0);
              // Stored as an OLE Automation date, which counts days with the time as a fraction.
              // For example, noon adds 0.5 to the whole-day count.
              FindParameters[0].item.value = dateTime.ToOADate();
          }
          catch (Exception ex)
          {
              // A failure leaves -1 in the value, so the caller sees an invalid time instead of a
              // stale one.
              FindParameters[0].item.value = -1;

              CErrorLog ErrorLog = new CErrorLog();

              ErrorLog.Write("NCorderPanel::button30 Error: " + ex.Message);
          }
        }

        /// <summary>
        /// Cancel on the time panel uses the same slot-0 -1 marker as the finder panel's Cancel.
        /// </summary>
        private void button29_Click(object sender, System.EventArgs e) 
        {
            FindParameters[0].item.signal = -1;  
        }

        /// <summary>
        /// request 0 prints the log header, 1 the FRA scan, 2 fuel usage and 3 the duty cycle. Any
        /// other value attaches no page handler.
        /// </summary>
        public void PrintHeader(string Title, int request)
        {
            PrintDocument pd = new PrintDocument();

            if (request == 0)
            {
                pd.PrintPage += new PrintPageEventHandler(this.printLogheaderPage);
            }
            else if (request == 1)
            {
                pd.PrintPage += new PrintPageEventHandler(this.printFraPage);
            }
            else if (request == 2)
            {
                pd.PrintPage += new PrintPageEventHandler(this.printFuelUsagePage);
            }
            else if (request == 3)
            {
                pd.PrintPage += new PrintPageEventHandler(this.printDutyCyclePage);
            }

            pd.DocumentName = Title;
            printDlg.Document = pd;

            printDlg.AllowSelection = true;
            printDlg.AllowSomePages = true;
      
            // Call ShowDialog
            try
            {
                // Print runs only if the user confirms the dialog. Exceptions from the dialog or
                // from printing, including those raised inside the page handlers, end in the
                // warning below.
                if (printDlg.ShowDialog() == DialogResult.OK)
                {
                    pd.Print();
                }
            }
             catch (Exception ex)
             {
                    System.Windows.Forms.MessageBox.Show("Nothing to print. " +
                                                         ex.Message, "Print",
                                                         System.Windows.Forms.MessageBoxButtons.OK,
                                                         System.Windows.Forms.MessageBoxIcon.Warning);
             }
        }

        private void printLogheaderPage(object sender1, PrintPageEventArgs e1) 
        {
                float linesPerPage = e1.MarginBounds.Height;
                string Out = "";

                // Each line joins the designer label text, which already ends in ": ", with the
                // value from its text box.
                Out = "Log Header for Locomotive " + LocoIdTextBox.Text + "\n\n";
               
                Out += this.label6.Text + this.ManufacturerTextBox.Text + "\t\n";
                Out += this.label1.Text + this.FwTextBox.Text + "\t\n";
                Out += this.label2.Text + this.NcorderSnTextBox.Text + "\t\n";
                Out += this.label3.Text + this.WheelDiaTextBox.Text + "\t\n";
                Out += this.label4.Text + this.LocoIdTextBox.Text + "\t\n";
                Out += this.label5.Text + this.CustomerTextBox.Text + "\t\n";

                e1.Graphics.DrawString(Out, new System.Drawing.Font("Courier New",
                                       8), System.Drawing.Brushes.Black, 0, 20); 
             
                // Everything is drawn as one string, so the report is always a single page.
                e1.HasMorePages = false;
        }

        private void printFraPage(object sender1, PrintPageEventArgs e1) 
        {
            float linesPerPage = e1.MarginBounds.Height;
            string Out = "";

            Out = "FRA Scan for Locomotive " + LocoIdTextBox.Text + "\n\n";
            // The loop walks the list by moving the selection and reading ListBox.Text, so
            // printing leaves the last item selected on screen. On an empty list, setting
            // SelectedIndex to 0 throws, and PrintHeader reports it.
            this.FraListBox.SelectedIndex = 0;
            // Stops after the last item or after 100 lines, whichever comes first.
            for (int i = 0; i < 100; i++)
            {
                Out += this.FraListBox.Text + "\n";

                
                if (FraListBox.SelectedIndex >= (FraListBox.Items.Count-1))
                {
                    break;
                }
                this.FraListBox.SelectedIndex++;


            }

            

            e1.Graphics.DrawString(Out, new System.Drawing.Font("Courier New",
                                   8), System.Drawing.Brushes.Black, 0, 20); 

            e1.HasMorePages = false;
         
         
        }


        private void printFuelUsagePage(object sender1, PrintPageEventArgs e1) 
        {
            string Out = "";

            Out = "Fuel Usage for Locomotive " + LocoIdTextBox.Text + "\n\n";
           
            // Reads the items directly, so unlike the FRA and duty-cycle pages, the on-screen
            // selection is not changed.
            for (int i = 0; i < FuelUsageListBox.Items.Count; i++)
            {
                Out +=  FuelUsageListBox.Items[i] + "\n";
            }
            

            e1.Graphics.DrawString(Out, new System.Drawing.Font("Courier New",
                                   8), System.Drawing.Brushes.Black, 96, 96); 

            e1.HasMorePages = false;
        }

        private void printDutyCyclePage(object sender1, PrintPageEventArgs e1) 
        {
            float linesPerPage = e1.MarginBounds.Height;
            string Out = "";

            Out = "Duty Cycle Report for Locomotive " + LocoIdTextBox.Text + "\n\n";
            this.DutyCycleListBox.SelectedIndex = 0;
            for (int i = 0; i < 100; i++)
            {
                Out += this.DutyCycleListBox.Text + "\n";


                this.DutyCycleListBox.SelectedIndex++;
                if (DutyCycleListBox.SelectedIndex >= (DutyCycleListBox.Items.Count - 1))
                {
                    break;
                }


            }

            

            // Adds the last item, which the loop above leaves out, without a trailing newline.
            Out += DutyCycleListBox.Text;   

            e1.Graphics.DrawString(Out, new System.Drawing.Font("Courier New",
                                   8), System.Drawing.Brushes.Black, 96, 96);

            e1.HasMorePages = false;
        }


        private void PrintLogHeaderBtn_Click(object sender, System.EventArgs e)
        {
            PrintHeader("Loco " + LocoIdTextBox.Text + " Log Header", 0);
        }

        private void button1_Click(object sender, System.EventArgs e) 
        {
            PrintHeader("Loco " + LocoIdTextBox.Text + " FRA Scan", 1); 
        }

        private void button7_Click_1(object sender, EventArgs e)
        {
            PrintHeader("Loco " + LocoIdTextBox.Text + " Fuel Usage", 2); 
        }

        private void button5_Click(object sender, System.EventArgs e) 
        {
            
            FileStream fs1 = null;
            cFileHandle cfileHandle = new cFileHandle();
            Byte[] lFcn        = new Byte[44];
            Byte[] typeStringAsBytes = new Byte[20];
            ASCIIEncoding typeStringAsASCII = new ASCIIEncoding(); 


            
            // The typed rates are validated and copied into FuelEstimateUsage first. A bad entry
            // stops here, before the file dialog opens.
            if (!ReadFuelEstimateUsage())
            {
                return;
            }

            
            saveFileDialog1.Filter = "Fuel Table (*.ftl)|*.ftl";
            saveFileDialog1.Title = "SYDENOR Text File";
            saveFileDialog1.FileName = "*.ftl";

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Pads the text box itself with spaces to 20 characters. Its MaxLength is 20, so
                // the ASCII type field is exactly 20 bytes.
                for (int i = LocoTypeTextBox.TextLength; i < 20; i++)
                {
                    LocoTypeTextBox.Text += " ";
                }
                LocoType = LocoTypeTextBox.Text;

                // ASCIIEncoding writes one byte per character and turns non-ASCII characters into
                // '?', so the field length stays at 20.
                typeStringAsBytes = typeStringAsASCII.GetBytes(LocoTypeTextBox.Text);

                if (!cfileHandle.Open(saveFileDialog1.FileName, out fs1, (UInt32)cFileHandle.PERMISSIONS.READ_WRITE))
                {
                    MessageBox.Show("File Open Error",
                                "Fuel Table",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Hand);
                    return;
                }
                cfileHandle.Write(fs1, (UInt32)typeStringAsBytes.Length, typeStringAsBytes);
            
                // Copies the 11 floats (44 bytes) in machine byte order after the 20-byte type, so
                // a table file is 64 bytes. Load Table reads back this same layout.
                Buffer.BlockCopy(FuelEstimateUsage, 0, lFcn, 0, lFcn.Length);

                cfileHandle.Write(fs1, (UInt32)lFcn.Length, lFcn);

                cfileHandle.Close(fs1);
            }
        
        }

        /// <summary>
        /// notch uses the FuelEstimateUsage index order, 0 to 10. There is no bounds check.
        /// </summary>
        public float GetFuelUsageValue(int notch)
        {
            return FuelEstimateUsage[notch];
        }

        private void button8_Click(object sender, System.EventArgs e) 
        {
      
            FileStream fs1 = null;
            cFileHandle cfileHandle = new cFileHandle();
            Byte[] lFcn       = new Byte[25];
     
       
 

            openFileDialog1.Filter = "Fuel File (*.ftl)|*.ftl";
            openFileDialog1.FileName = "*.ftl";
            openFileDialog1.Title = "Fuel Table";

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                if (!cfileHandle.Open(openFileDialog1.FileName, out fs1, (UInt32)cFileHandle.PERMISSIONS.READ_ONLY))
                {
                    MessageBox.Show("File Open Error",
                                "File Processed",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Hand);
                    return;
                }

                // Reads the 20-byte type field into a 25-byte buffer and decodes the whole buffer.
                cfileHandle.Read(fs1, 20, lFcn);

                LocoTypeTextBox.Text = System.Text.Encoding.ASCII.GetString(lFcn);
                LocoTypeTextBox.Text = LocoTypeTextBox.Text.Trim();
                LocoType = LocoTypeTextBox.Text;

                // Reads the 11 rates, 4 bytes each, in the order Save Table wrote them. The buffer
                // is reused, and BitConverter reads only its first 4 bytes.
                for (int i = 0; i < 11; i++)
                {
                    cfileHandle.Read(fs1, 4, lFcn);
                    FuelEstimateUsage[i] = BitConverter.ToSingle(lFcn,0);
                }
                    
                cfileHandle.Close(fs1);



                // The boxes show one decimal while the array keeps full precision. For example, a
                // saved 12.34 shows as "12.3" but stays 12.34 in FuelEstimateUsage.
                IdleFuelTextBox.Text = FuelEstimateUsage[0].ToString("0.0");
                N1FuelTextBox.Text   = FuelEstimateUsage[1].ToString("0.0");
                N2FuelTextBox.Text   = FuelEstimateUsage[2].ToString("0.0");
                N3FuelTextBox.Text   = FuelEstimateUsage[3].ToString("0.0");
                N4FuelTextBox.Text   = FuelEstimateUsage[4].ToString("0.0");
                N5FuelTextBox.Text   = FuelEstimateUsage[5].ToString("0.0");
                N6FuelTextBox.Text   = FuelEstimateUsage[6].ToString("0.0");
                N7FuelTextBox.Text   = FuelEstimateUsage[7].ToString("0.0");
                N8FuelTextBox.Text   = FuelEstimateUsage[8].ToString("0.0");
                DbFuelTextBox.Text   = FuelEstimateUsage[9].ToString("0.0");
                LowIdleFuelTextBox.Text = FuelEstimateUsage[10].ToString("0.0");


            }
        }


        private void button9_Click(object sender, EventArgs e)
        {
            // -1 in slot 0 tells the caller the fuel estimate was cancelled.
            FuelEstimateUsage[0] = -1;
        }
        private void button28_Click(object sender, System.EventArgs e) 
        {
            // Marks every slot from the current count to 15 as empty. For example, with three
            // criteria listed, slots 3 to 15 get -1, and with none listed, all 16 slots do.
            for (int i = FindListBox.Items.Count; i < 16; i++)
            {
                FindParameters[i].item.signal = -1;
            }
        }

        private void button4_Click(object sender, EventArgs e)
        {
            int j = 0;

            try
            {
                // With nothing selected, SelectedIndex is -1, so the array index throws and the
                // catch below shows the warning. Neither the slots nor the list change in that
                // case.
                FindParameters[FindListBox.SelectedIndex].item.signal = -1;

                FindListBox.Items.RemoveAt(FindListBox.SelectedIndex);

                // Compacts the slots in order by copying each one that is not -1 down to position
                // j. For example, signals 2, 5, 7 with index 1 removed become 2, 7 in slots 0 and
                // 1. Slots from j up keep old copies, which the next add or OK overwrites.
                for (int i = 0; i < 16; i++)
                {
                    if (FindParameters[i].item.signal != -1)
                    {
                        FindParameters[j].item = FindParameters[i].item;
                        j++;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Please select a signal to remove. " + ex.Message, "Remove",
                                                  System.Windows.Forms.MessageBoxButtons.OK,
                                                  System.Windows.Forms.MessageBoxIcon.Warning);
            }
            
        }

        private void button11_Click(object sender, EventArgs e)
        {
            PrintHeader("Loco " + LocoIdTextBox.Text + " Duty Cycle Report", 3); 
        }
        private void button13_Click(object sender, EventArgs e)
        {
            // If neither cursor option is checked, the choice falls through to the whole log. The
            // designer starts with "Usage to cursor" checked.
            if (ToCursorRadioBtn.Checked)
            {
                 CalcRange = (int)Constants.CALC_RANGE.RANGE_TO;
            }
            else if (FromCursorRadioBtn.Checked)
            {
                 CalcRange = (int)Constants.CALC_RANGE.RANGE_FROM;
            }
            else
            {
                 CalcRange = (int)Constants.CALC_RANGE.RANGE_ALL;
            }
        }

        private void button12_Click(object sender, EventArgs e)
        {
            CalcRange = (int)Constants.CALC_RANGE.RANGE_CANCEL;

        }

        /// <summary>
        /// Reads the 11 typed rates into FuelEstimateUsage, in its index order. One bad entry shows
        /// "Invalid entry" and gives false.
        /// </summary>
        private bool ReadFuelEstimateUsage()
        {
            try
            {   
                // Values are stored as they parse. If one box fails, the entries before it are
                // already updated and the rest keep their old values. For example, a bad Notch 3
                // leaves indexes 0 to 2 new and 3 to 10 unchanged.
                FuelEstimateUsage[0] = Convert.ToSingle(IdleFuelTextBox.Text);
                FuelEstimateUsage[1] = Convert.ToSingle(N1FuelTextBox.Text);
                FuelEstimateUsage[2] = Convert.ToSingle(N2FuelTextBox.Text);
                FuelEstimateUsage[3] = Convert.ToSingle(N3FuelTextBox.Text);
                FuelEstimateUsage[4] = Convert.ToSingle(N4FuelTextBox.Text);
                FuelEstimateUsage[5] = Convert.ToSingle(N5FuelTextBox.Text);
                FuelEstimateUsage[6] = Convert.ToSingle(N6FuelTextBox.Text);
                FuelEstimateUsage[7] = Convert.ToSingle(N7FuelTextBox.Text);
                FuelEstimateUsage[8] = Convert.ToSingle(N8FuelTextBox.Text);
                FuelEstimateUsage[9] = Convert.ToSingle(DbFuelTextBox.Text);
                FuelEstimateUsage[10] = Convert.ToSingle(LowIdleFuelTextBox.Text);

            }
            catch (Exception)
            {
                    MessageBox.Show("Invalid entry",
                    "Fuel Table", 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Exclamation);
                return false;
            } 
            return true;
        }

        /// <summary>
        /// Calculate takes the typed rates and loco type as Save Table does, without the file. A bad
        /// entry skips the calculation, as Cancel does.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            if (ReadFuelEstimateUsage())
                LocoType = LocoTypeTextBox.Text;
            else
                FuelEstimateUsage[0] = -1;
        }
      
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components holds the tooltip, which was created with this container.
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }
          
        /// <summary>
        /// The designer places the group boxes apart, but the constructor moves them all to the
        /// same corner. Buttons given a DialogResult close a modal dialog with that result after
        /// their Click handler runs. Save Table and Load Table have none, so the fuel panel stays
        /// open. The defaults checked at start are Greater than, On and Usage to cursor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NcorderPanelForm));
            this.LogHeaderGroupBox = new System.Windows.Forms.GroupBox();
            this.OkBtn = new System.Windows.Forms.Button();
            this.PrintLogHeaderBtn = new System.Windows.Forms.Button();
            this.CustomerTextBox = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.LocoIdTextBox = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.WheelDiaTextBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.FwTextBox = new System.Windows.Forms.TextBox();
            this.NcorderSnTextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.ManufacturerTextBox = new System.Windows.Forms.TextBox();
            this.printDlg = new System.Windows.Forms.PrintDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.button1 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.button11 = new System.Windows.Forms.Button();
            this.FinderGroupBox = new System.Windows.Forms.GroupBox();
            this.button4 = new System.Windows.Forms.Button();
            this.DigitalBox = new System.Windows.Forms.GroupBox();
            this.DigtialOff = new System.Windows.Forms.RadioButton();
            this.DigitalOn = new System.Windows.Forms.RadioButton();
            this.FindSelectBtn = new System.Windows.Forms.Button();
            this.SignalListBox = new System.Windows.Forms.ListBox();
            this.FindListBox = new System.Windows.Forms.ListBox();
            this.AnalogBox = new System.Windows.Forms.GroupBox();
            this.FinderValueBox = new System.Windows.Forms.TextBox();
            this.FindLbl = new System.Windows.Forms.Label();
            this.SpeedLessThan = new System.Windows.Forms.RadioButton();
            this.SpeedGreaterThan = new System.Windows.Forms.RadioButton();
            this.button26 = new System.Windows.Forms.Button();
            this.button28 = new System.Windows.Forms.Button();
            this.FinderTimeGroupBox = new System.Windows.Forms.GroupBox();
            this.timePicker2 = new System.Windows.Forms.DateTimePicker();
            this.datePicker2 = new System.Windows.Forms.DateTimePicker();
            this.FindLbl2 = new System.Windows.Forms.Label();
            this.button29 = new System.Windows.Forms.Button();
            this.button30 = new System.Windows.Forms.Button();
            this.FraGroupBox = new System.Windows.Forms.GroupBox();
            this.button2 = new System.Windows.Forms.Button();
            this.FraListBox = new System.Windows.Forms.ListBox();
            this.FuelEstimateGroupBox = new System.Windows.Forms.GroupBox();
            this.label18 = new System.Windows.Forms.Label();
            this.LocoTypeTextBox = new System.Windows.Forms.TextBox();
            this.button9 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.DbFuelTextBox = new System.Windows.Forms.TextBox();
            this.LowIdleFuelTextBox = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.N7FuelTextBox = new System.Windows.Forms.TextBox();
            this.N6FuelTextBox = new System.Windows.Forms.TextBox();
            this.N5FuelTextBox = new System.Windows.Forms.TextBox();
            this.button5 = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.button3 = new System.Windows.Forms.Button();
            this.N4FuelTextBox = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.N8FuelTextBox = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.N3FuelTextBox = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.N1FuelTextBox = new System.Windows.Forms.TextBox();
            this.N2FuelTextBox = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.IdleFuelTextBox = new System.Windows.Forms.TextBox();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.FuelUsageGroupBox = new System.Windows.Forms.GroupBox();
            this.button6 = new System.Windows.Forms.Button();
            this.FuelUsageListBox = new System.Windows.Forms.ListBox();
            this.DutyCycleGroupBox = new System.Windows.Forms.GroupBox();
            this.button10 = new System.Windows.Forms.Button();
            this.DutyCycleListBox = new System.Windows.Forms.ListBox();
            this.CalcRangeGroupBox = new System.Windows.Forms.GroupBox();
            this.AllRadioBtn = new System.Windows.Forms.RadioButton();
            this.FromCursorRadioBtn = new System.Windows.Forms.RadioButton();
            this.ToCursorRadioBtn = new System.Windows.Forms.RadioButton();
            this.label19 = new System.Windows.Forms.Label();
            this.button12 = new System.Windows.Forms.Button();
            this.button13 = new System.Windows.Forms.Button();
            this.LogHeaderGroupBox.SuspendLayout();
            this.FinderGroupBox.SuspendLayout();
            this.DigitalBox.SuspendLayout();
            this.AnalogBox.SuspendLayout();
            this.FinderTimeGroupBox.SuspendLayout();
            this.FraGroupBox.SuspendLayout();
            this.FuelEstimateGroupBox.SuspendLayout();
            this.FuelUsageGroupBox.SuspendLayout();
            this.DutyCycleGroupBox.SuspendLayout();
            this.CalcRangeGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // LogHeaderGroupBox
            // 
            this.LogHeaderGroupBox.Controls.Add(this.OkBtn);
            this.LogHeaderGroupBox.Controls.Add(this.PrintLogHeaderBtn);
            this.LogHeaderGroupBox.Controls.Add(this.CustomerTextBox);
            this.LogHeaderGroupBox.Controls.Add(this.label5);
            this.LogHeaderGroupBox.Controls.Add(this.LocoIdTextBox);
            this.LogHeaderGroupBox.Controls.Add(this.label4);
            this.LogHeaderGroupBox.Controls.Add(this.WheelDiaTextBox);
            this.LogHeaderGroupBox.Controls.Add(this.label3);
            this.LogHeaderGroupBox.Controls.Add(this.FwTextBox);
            this.LogHeaderGroupBox.Controls.Add(this.NcorderSnTextBox);
            this.LogHeaderGroupBox.Controls.Add(this.label2);
            this.LogHeaderGroupBox.Controls.Add(this.label1);
            this.LogHeaderGroupBox.Controls.Add(this.label6);
            this.LogHeaderGroupBox.Controls.Add(this.ManufacturerTextBox);
            this.LogHeaderGroupBox.Location = new System.Drawing.Point(12, 12);
            this.LogHeaderGroupBox.Name = "LogHeaderGroupBox";
            this.LogHeaderGroupBox.Size = new System.Drawing.Size(274, 318);
            this.LogHeaderGroupBox.TabIndex = 0;
            this.LogHeaderGroupBox.TabStop = false;
            this.LogHeaderGroupBox.Text = "Log Header";
            this.LogHeaderGroupBox.Visible = false;
            // 
            // OkBtn
            // 
            this.OkBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkBtn.Location = new System.Drawing.Point(193, 284);
            this.OkBtn.Name = "OkBtn";
            this.OkBtn.Size = new System.Drawing.Size(75, 23);
            this.OkBtn.TabIndex = 15;
            this.OkBtn.Text = "OK";
            this.OkBtn.UseVisualStyleBackColor = true;
            // 
            // PrintLogHeaderBtn
            // 
            this.PrintLogHeaderBtn.Location = new System.Drawing.Point(193, 255);
            this.PrintLogHeaderBtn.Name = "PrintLogHeaderBtn";
            this.PrintLogHeaderBtn.Size = new System.Drawing.Size(75, 23);
            this.PrintLogHeaderBtn.TabIndex = 14;
            this.PrintLogHeaderBtn.Text = "Print";
            this.toolTip1.SetToolTip(this.PrintLogHeaderBtn, "Print Log Header");
            this.PrintLogHeaderBtn.UseVisualStyleBackColor = true;
            this.PrintLogHeaderBtn.Click += new System.EventHandler(this.PrintLogHeaderBtn_Click);
            // 
            // CustomerTextBox
            // 
            this.CustomerTextBox.BackColor = System.Drawing.Color.White;
            this.CustomerTextBox.Location = new System.Drawing.Point(100, 183);
            this.CustomerTextBox.Name = "CustomerTextBox";
            this.CustomerTextBox.ReadOnly = true;
            this.CustomerTextBox.Size = new System.Drawing.Size(70, 20);
            this.CustomerTextBox.TabIndex = 13;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(15, 185);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(57, 13);
            this.label5.TabIndex = 12;
            this.label5.Text = "Customer: ";
            // 
            // LocoIdTextBox
            // 
            this.LocoIdTextBox.BackColor = System.Drawing.Color.White;
            this.LocoIdTextBox.Location = new System.Drawing.Point(100, 153);
            this.LocoIdTextBox.Name = "LocoIdTextBox";
            this.LocoIdTextBox.ReadOnly = true;
            this.LocoIdTextBox.Size = new System.Drawing.Size(70, 20);
            this.LocoIdTextBox.TabIndex = 11;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 155);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(51, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "Loco ID: ";
            // 
            // WheelDiaTextBox
            // 
            this.WheelDiaTextBox.BackColor = System.Drawing.Color.White;
            this.WheelDiaTextBox.Location = new System.Drawing.Point(100, 123);
            this.WheelDiaTextBox.Name = "WheelDiaTextBox";
            this.WheelDiaTextBox.ReadOnly = true;
            this.WheelDiaTextBox.Size = new System.Drawing.Size(70, 20);
            this.WheelDiaTextBox.TabIndex = 9;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 125);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(89, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Wheel Diameter: ";
            // 
            // FwTextBox
            // 
            this.FwTextBox.BackColor = System.Drawing.Color.White;
            this.FwTextBox.Location = new System.Drawing.Point(100, 63);
            this.FwTextBox.Name = "FwTextBox";
            this.FwTextBox.ReadOnly = true;
            this.FwTextBox.Size = new System.Drawing.Size(80, 20);
            this.FwTextBox.TabIndex = 7;
            // 
            // NcorderSnTextBox
            // 
            this.NcorderSnTextBox.BackColor = System.Drawing.Color.White;
            this.NcorderSnTextBox.Location = new System.Drawing.Point(100, 93);
            this.NcorderSnTextBox.Name = "NcorderSnTextBox";
            this.NcorderSnTextBox.ReadOnly = true;
            this.NcorderSnTextBox.Size = new System.Drawing.Size(120, 20);
            this.NcorderSnTextBox.TabIndex = 6;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 95);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(75, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "NCorder S/N: ";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 65);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "FW Version: ";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(15, 35);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(76, 13);
            this.label6.TabIndex = 3;
            this.label6.Text = "Manufacturer: ";
            // 
            // ManufacturerTextBox
            // 
            this.ManufacturerTextBox.BackColor = System.Drawing.Color.White;
            this.ManufacturerTextBox.Location = new System.Drawing.Point(100, 33);
            this.ManufacturerTextBox.Name = "ManufacturerTextBox";
            this.ManufacturerTextBox.ReadOnly = true;
            this.ManufacturerTextBox.Size = new System.Drawing.Size(70, 20);
            this.ManufacturerTextBox.TabIndex = 2;
            // 
            // printDlg
            // 
            this.printDlg.AllowSomePages = true;
            this.printDlg.UseEXDialog = true;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(20, 284);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 78;
            this.button1.Text = "Print";
            this.toolTip1.SetToolTip(this.button1, "Print Log Header");
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(20, 284);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(75, 23);
            this.button7.TabIndex = 78;
            this.button7.Text = "Print";
            this.toolTip1.SetToolTip(this.button7, "Print Log Header");
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.button7_Click_1);
            // 
            // button11
            // 
            this.button11.Location = new System.Drawing.Point(20, 284);
            this.button11.Name = "button11";
            this.button11.Size = new System.Drawing.Size(75, 23);
            this.button11.TabIndex = 78;
            this.button11.Text = "Print";
            this.toolTip1.SetToolTip(this.button11, "Print Log Header");
            this.button11.UseVisualStyleBackColor = true;
            this.button11.Click += new System.EventHandler(this.button11_Click);
            // 
            // FinderGroupBox
            // 
            this.FinderGroupBox.Controls.Add(this.button4);
            this.FinderGroupBox.Controls.Add(this.DigitalBox);
            this.FinderGroupBox.Controls.Add(this.FindSelectBtn);
            this.FinderGroupBox.Controls.Add(this.SignalListBox);
            this.FinderGroupBox.Controls.Add(this.FindListBox);
            this.FinderGroupBox.Controls.Add(this.AnalogBox);
            this.FinderGroupBox.Controls.Add(this.button26);
            this.FinderGroupBox.Controls.Add(this.button28);
            this.FinderGroupBox.Location = new System.Drawing.Point(292, 12);
            this.FinderGroupBox.Name = "FinderGroupBox";
            this.FinderGroupBox.Size = new System.Drawing.Size(420, 305);
            this.FinderGroupBox.TabIndex = 68;
            this.FinderGroupBox.TabStop = false;
            this.FinderGroupBox.Text = "Find";
            this.FinderGroupBox.Visible = false;
            // 
            // button4
            // 
            this.button4.Image = ((System.Drawing.Image)(resources.GetObject("button4.Image")));
            this.button4.Location = new System.Drawing.Point(210, 185);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(40, 23);
            this.button4.TabIndex = 80;
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // DigitalBox
            // 
            this.DigitalBox.Controls.Add(this.DigtialOff);
            this.DigitalBox.Controls.Add(this.DigitalOn);
            this.DigitalBox.Location = new System.Drawing.Point(156, 17);
            this.DigitalBox.Name = "DigitalBox";
            this.DigitalBox.Size = new System.Drawing.Size(120, 130);
            this.DigitalBox.TabIndex = 79;
            this.DigitalBox.TabStop = false;
            this.DigitalBox.Text = "Signal";
            this.DigitalBox.Visible = false;
            // 
            // DigtialOff
            // 
            this.DigtialOff.AutoSize = true;
            this.DigtialOff.Location = new System.Drawing.Point(17, 45);
            this.DigtialOff.Name = "DigtialOff";
            this.DigtialOff.Size = new System.Drawing.Size(39, 17);
            this.DigtialOff.TabIndex = 1;
            this.DigtialOff.Text = "Off";
            this.DigtialOff.UseVisualStyleBackColor = true;
            // 
            // DigitalOn
            // 
            this.DigitalOn.AutoSize = true;
            this.DigitalOn.Checked = true;
            this.DigitalOn.Location = new System.Drawing.Point(17, 20);
            this.DigitalOn.Name = "DigitalOn";
            this.DigitalOn.Size = new System.Drawing.Size(39, 17);
            this.DigitalOn.TabIndex = 0;
            this.DigitalOn.TabStop = true;
            this.DigitalOn.Text = "On";
            this.DigitalOn.UseVisualStyleBackColor = true;
            // 
            // FindSelectBtn
            // 
            this.FindSelectBtn.Image = ((System.Drawing.Image)(resources.GetObject("FindSelectBtn.Image")));
            this.FindSelectBtn.Location = new System.Drawing.Point(210, 155);
            this.FindSelectBtn.Name = "FindSelectBtn";
            this.FindSelectBtn.Size = new System.Drawing.Size(40, 23);
            this.FindSelectBtn.TabIndex = 77;
            this.FindSelectBtn.UseVisualStyleBackColor = true;
            this.FindSelectBtn.Click += new System.EventHandler(this.FindSelectBtn_Click);
            // 
            // SignalListBox
            // 
            this.SignalListBox.BackColor = System.Drawing.SystemColors.Window;
            this.SignalListBox.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SignalListBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.SignalListBox.FormattingEnabled = true;
            this.SignalListBox.IntegralHeight = false;
            this.SignalListBox.ItemHeight = 14;
            this.SignalListBox.Location = new System.Drawing.Point(15, 15);
            this.SignalListBox.Name = "SignalListBox";
            this.SignalListBox.Size = new System.Drawing.Size(189, 250);
            this.SignalListBox.TabIndex = 76;
            this.SignalListBox.Click += new System.EventHandler(this.SignalListBox_Click);
            this.SignalListBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.SignalListBox_KeyUp);
            // 
            // FindListBox
            // 
            this.FindListBox.BackColor = System.Drawing.SystemColors.Window;
            this.FindListBox.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FindListBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.FindListBox.FormattingEnabled = true;
            this.FindListBox.IntegralHeight = false;
            this.FindListBox.ItemHeight = 14;
            this.FindListBox.Location = new System.Drawing.Point(255, 155);
            this.FindListBox.Name = "FindListBox";
            this.FindListBox.Size = new System.Drawing.Size(160, 105);
            this.FindListBox.TabIndex = 75;
            // 
            // AnalogBox
            // 
            this.AnalogBox.Controls.Add(this.FinderValueBox);
            this.AnalogBox.Controls.Add(this.FindLbl);
            this.AnalogBox.Controls.Add(this.SpeedLessThan);
            this.AnalogBox.Controls.Add(this.SpeedGreaterThan);
            this.AnalogBox.Location = new System.Drawing.Point(270, 15);
            this.AnalogBox.Name = "AnalogBox";
            this.AnalogBox.Size = new System.Drawing.Size(120, 130);
            this.AnalogBox.TabIndex = 74;
            this.AnalogBox.TabStop = false;
            this.AnalogBox.Text = "Signal";
            this.AnalogBox.Visible = false;
            // 
            // FinderValueBox
            // 
            this.FinderValueBox.Location = new System.Drawing.Point(48, 91);
            this.FinderValueBox.MaxLength = 6;
            this.FinderValueBox.Name = "FinderValueBox";
            this.FinderValueBox.Size = new System.Drawing.Size(50, 20);
            this.FinderValueBox.TabIndex = 74;
            // 
            // FindLbl
            // 
            this.FindLbl.AutoSize = true;
            this.FindLbl.Location = new System.Drawing.Point(14, 94);
            this.FindLbl.Name = "FindLbl";
            this.FindLbl.Size = new System.Drawing.Size(34, 13);
            this.FindLbl.TabIndex = 52;
            this.FindLbl.Text = "Value";
            // 
            // SpeedLessThan
            // 
            this.SpeedLessThan.AutoSize = true;
            this.SpeedLessThan.Location = new System.Drawing.Point(17, 45);
            this.SpeedLessThan.Name = "SpeedLessThan";
            this.SpeedLessThan.Size = new System.Drawing.Size(71, 17);
            this.SpeedLessThan.TabIndex = 1;
            this.SpeedLessThan.Text = "Less than";
            this.SpeedLessThan.UseVisualStyleBackColor = true;
            // 
            // SpeedGreaterThan
            // 
            this.SpeedGreaterThan.AutoSize = true;
            this.SpeedGreaterThan.Checked = true;
            this.SpeedGreaterThan.Location = new System.Drawing.Point(17, 20);
            this.SpeedGreaterThan.Name = "SpeedGreaterThan";
            this.SpeedGreaterThan.Size = new System.Drawing.Size(84, 17);
            this.SpeedGreaterThan.TabIndex = 0;
            this.SpeedGreaterThan.TabStop = true;
            this.SpeedGreaterThan.Text = "Greater than";
            this.SpeedGreaterThan.UseVisualStyleBackColor = true;
            // 
            // button26
            // 
            this.button26.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button26.Location = new System.Drawing.Point(340, 270);
            this.button26.Name = "button26";
            this.button26.Size = new System.Drawing.Size(60, 23);
            this.button26.TabIndex = 2;
            this.button26.Text = "Cancel";
            this.button26.UseVisualStyleBackColor = true;
            this.button26.Click += new System.EventHandler(this.button26_Click);
            // 
            // button28
            // 
            this.button28.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button28.Location = new System.Drawing.Point(270, 270);
            this.button28.Name = "button28";
            this.button28.Size = new System.Drawing.Size(60, 23);
            this.button28.TabIndex = 1;
            this.button28.Text = "OK";
            this.button28.UseVisualStyleBackColor = true;
            this.button28.Click += new System.EventHandler(this.button28_Click);
            // 
            // FinderTimeGroupBox
            // 
            this.FinderTimeGroupBox.Controls.Add(this.timePicker2);
            this.FinderTimeGroupBox.Controls.Add(this.datePicker2);
            this.FinderTimeGroupBox.Controls.Add(this.FindLbl2);
            this.FinderTimeGroupBox.Controls.Add(this.button29);
            this.FinderTimeGroupBox.Controls.Add(this.button30);
            this.FinderTimeGroupBox.Location = new System.Drawing.Point(723, 35);
            this.FinderTimeGroupBox.Name = "FinderTimeGroupBox";
            this.FinderTimeGroupBox.Size = new System.Drawing.Size(150, 140);
            this.FinderTimeGroupBox.TabIndex = 69;
            this.FinderTimeGroupBox.TabStop = false;
            this.FinderTimeGroupBox.Text = "Find";
            this.FinderTimeGroupBox.Visible = false;
            // 
            // timePicker2
            // 
            this.timePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.timePicker2.Location = new System.Drawing.Point(10, 70);
            this.timePicker2.Name = "timePicker2";
            this.timePicker2.ShowUpDown = true;
            this.timePicker2.Size = new System.Drawing.Size(130, 20);
            this.timePicker2.TabIndex = 53;
            this.timePicker2.Value = new System.DateTime(1900, 1, 1, 10, 28, 0, 0);
            // 
            // datePicker2
            // 
            this.datePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.datePicker2.Location = new System.Drawing.Point(10, 40);
            this.datePicker2.Name = "datePicker2";
            this.datePicker2.Size = new System.Drawing.Size(130, 20);
            this.datePicker2.TabIndex = 52;
            this.datePicker2.Value = new System.DateTime(2016, 6, 15, 10, 28, 0, 0);
            // 
            // FindLbl2
            // 
            this.FindLbl2.AutoSize = true;
            this.FindLbl2.Location = new System.Drawing.Point(5, 20);
            this.FindLbl2.Name = "FindLbl2";
            this.FindLbl2.Size = new System.Drawing.Size(59, 13);
            this.FindLbl2.TabIndex = 51;
            this.FindLbl2.Text = "Find Signal";
            // 
            // button29
            // 
            this.button29.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button29.Location = new System.Drawing.Point(85, 105);
            this.button29.Name = "button29";
            this.button29.Size = new System.Drawing.Size(60, 23);
            this.button29.TabIndex = 2;
            this.button29.Text = "Cancel";
            this.button29.UseVisualStyleBackColor = true;
            this.button29.Click += new System.EventHandler(this.button29_Click);
            // 
            // button30
            // 
            this.button30.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button30.Location = new System.Drawing.Point(10, 105);
            this.button30.Name = "button30";
            this.button30.Size = new System.Drawing.Size(60, 23);
            this.button30.TabIndex = 1;
            this.button30.Text = "OK";
            this.button30.UseVisualStyleBackColor = true;
            this.button30.Click += new System.EventHandler(this.button30_Click);
            // 
            // FraGroupBox
            // 
            this.FraGroupBox.Controls.Add(this.button2);
            this.FraGroupBox.Controls.Add(this.button1);
            this.FraGroupBox.Controls.Add(this.FraListBox);
            this.FraGroupBox.Location = new System.Drawing.Point(731, 195);
            this.FraGroupBox.Name = "FraGroupBox";
            this.FraGroupBox.Size = new System.Drawing.Size(280, 311);
            this.FraGroupBox.TabIndex = 70;
            this.FraGroupBox.TabStop = false;
            this.FraGroupBox.Text = "FRA Scan";
            this.FraGroupBox.Visible = false;
            // 
            // button2
            // 
            this.button2.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button2.Location = new System.Drawing.Point(115, 284);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 79;
            this.button2.Text = "OK";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // FraListBox
            // 
            this.FraListBox.BackColor = System.Drawing.SystemColors.Window;
            this.FraListBox.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FraListBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.FraListBox.FormattingEnabled = true;
            this.FraListBox.IntegralHeight = false;
            this.FraListBox.ItemHeight = 14;
            this.FraListBox.Location = new System.Drawing.Point(20, 28);
            this.FraListBox.Name = "FraListBox";
            this.FraListBox.Size = new System.Drawing.Size(250, 250);
            this.FraListBox.TabIndex = 77;
            // 
            // FuelEstimateGroupBox
            // 
            this.FuelEstimateGroupBox.Controls.Add(this.label18);
            this.FuelEstimateGroupBox.Controls.Add(this.LocoTypeTextBox);
            this.FuelEstimateGroupBox.Controls.Add(this.button9);
            this.FuelEstimateGroupBox.Controls.Add(this.button8);
            this.FuelEstimateGroupBox.Controls.Add(this.label17);
            this.FuelEstimateGroupBox.Controls.Add(this.DbFuelTextBox);
            this.FuelEstimateGroupBox.Controls.Add(this.LowIdleFuelTextBox);
            this.FuelEstimateGroupBox.Controls.Add(this.label16);
            this.FuelEstimateGroupBox.Controls.Add(this.N7FuelTextBox);
            this.FuelEstimateGroupBox.Controls.Add(this.N6FuelTextBox);
            this.FuelEstimateGroupBox.Controls.Add(this.N5FuelTextBox);
            this.FuelEstimateGroupBox.Controls.Add(this.button5);
            this.FuelEstimateGroupBox.Controls.Add(this.label15);
            this.FuelEstimateGroupBox.Controls.Add(this.label14);
            this.FuelEstimateGroupBox.Controls.Add(this.label13);
            this.FuelEstimateGroupBox.Controls.Add(this.button3);
            this.FuelEstimateGroupBox.Controls.Add(this.N4FuelTextBox);
            this.FuelEstimateGroupBox.Controls.Add(this.label7);
            this.FuelEstimateGroupBox.Controls.Add(this.N8FuelTextBox);
            this.FuelEstimateGroupBox.Controls.Add(this.label8);
            this.FuelEstimateGroupBox.Controls.Add(this.N3FuelTextBox);
            this.FuelEstimateGroupBox.Controls.Add(this.label9);
            this.FuelEstimateGroupBox.Controls.Add(this.N1FuelTextBox);
            this.FuelEstimateGroupBox.Controls.Add(this.N2FuelTextBox);
            this.FuelEstimateGroupBox.Controls.Add(this.label10);
            this.FuelEstimateGroupBox.Controls.Add(this.label11);
            this.FuelEstimateGroupBox.Controls.Add(this.label12);
            this.FuelEstimateGroupBox.Controls.Add(this.IdleFuelTextBox);
            this.FuelEstimateGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FuelEstimateGroupBox.Location = new System.Drawing.Point(12, 336);
            this.FuelEstimateGroupBox.Name = "FuelEstimateGroupBox";
            this.FuelEstimateGroupBox.Size = new System.Drawing.Size(274, 372);
            this.FuelEstimateGroupBox.TabIndex = 71;
            this.FuelEstimateGroupBox.TabStop = false;
            this.FuelEstimateGroupBox.Text = "Fuel Estimate ( liters/hr )";
            this.FuelEstimateGroupBox.Visible = false;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(13, 26);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(61, 13);
            this.label18.TabIndex = 30;
            this.label18.Text = "Loco Type:";
            // 
            // LocoTypeTextBox
            // 
            this.LocoTypeTextBox.BackColor = System.Drawing.Color.White;
            this.LocoTypeTextBox.Location = new System.Drawing.Point(100, 23);
            this.LocoTypeTextBox.MaxLength = 20;
            this.LocoTypeTextBox.Name = "LocoTypeTextBox";
            this.LocoTypeTextBox.Size = new System.Drawing.Size(100, 20);
            this.LocoTypeTextBox.TabIndex = 29;
            // 
            // button9
            // 
            this.button9.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button9.Location = new System.Drawing.Point(105, 325);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(75, 23);
            this.button9.TabIndex = 28;
            this.button9.Text = "Cancel";
            this.button9.UseVisualStyleBackColor = true;
            this.button9.Click += new System.EventHandler(this.button9_Click);
            // 
            // button8
            // 
            this.button8.Location = new System.Drawing.Point(193, 115);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(75, 23);
            this.button8.TabIndex = 27;
            this.button8.Text = "Load Table";
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(13, 51);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(79, 13);
            this.label17.TabIndex = 26;
            this.label17.Text = "Dynamic Brake";
            // 
            // DbFuelTextBox
            // 
            this.DbFuelTextBox.BackColor = System.Drawing.Color.White;
            this.DbFuelTextBox.Location = new System.Drawing.Point(100, 48);
            this.DbFuelTextBox.Name = "DbFuelTextBox";
            this.DbFuelTextBox.Size = new System.Drawing.Size(50, 20);
            this.DbFuelTextBox.TabIndex = 0;
            // 
            // LowIdleFuelTextBox
            // 
            this.LowIdleFuelTextBox.BackColor = System.Drawing.Color.White;
            this.LowIdleFuelTextBox.Location = new System.Drawing.Point(100, 73);
            this.LowIdleFuelTextBox.Name = "LowIdleFuelTextBox";
            this.LowIdleFuelTextBox.Size = new System.Drawing.Size(50, 20);
            this.LowIdleFuelTextBox.TabIndex = 1;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(13, 76);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(50, 13);
            this.label16.TabIndex = 23;
            this.label16.Text = "Low Idle:";
            // 
            // N7FuelTextBox
            // 
            this.N7FuelTextBox.BackColor = System.Drawing.Color.White;
            this.N7FuelTextBox.Location = new System.Drawing.Point(100, 273);
            this.N7FuelTextBox.Name = "N7FuelTextBox";
            this.N7FuelTextBox.Size = new System.Drawing.Size(50, 20);
            this.N7FuelTextBox.TabIndex = 9;
            // 
            // N6FuelTextBox
            // 
            this.N6FuelTextBox.BackColor = System.Drawing.Color.White;
            this.N6FuelTextBox.Location = new System.Drawing.Point(100, 248);
            this.N6FuelTextBox.Name = "N6FuelTextBox";
            this.N6FuelTextBox.Size = new System.Drawing.Size(50, 20);
            this.N6FuelTextBox.TabIndex = 8;
            // 
            // N5FuelTextBox
            // 
            this.N5FuelTextBox.BackColor = System.Drawing.Color.White;
            this.N5FuelTextBox.Location = new System.Drawing.Point(100, 223);
            this.N5FuelTextBox.Name = "N5FuelTextBox";
            this.N5FuelTextBox.Size = new System.Drawing.Size(50, 20);
            this.N5FuelTextBox.TabIndex = 7;
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(193, 75);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(75, 23);
            this.button5.TabIndex = 19;
            this.button5.Text = "Save Table";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(13, 301);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(48, 13);
            this.label15.TabIndex = 18;
            this.label15.Text = "Notch 8:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(13, 276);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(48, 13);
            this.label14.TabIndex = 17;
            this.label14.Text = "Notch 7:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(13, 251);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(48, 13);
            this.label13.TabIndex = 16;
            this.label13.Text = "Notch 6:";
            // 
            // button3
            // 
            this.button3.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button3.Location = new System.Drawing.Point(16, 325);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 23);
            this.button3.TabIndex = 15;
            this.button3.Text = "Calculate";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // N4FuelTextBox
            // 
            this.N4FuelTextBox.BackColor = System.Drawing.Color.White;
            this.N4FuelTextBox.Location = new System.Drawing.Point(100, 198);
            this.N4FuelTextBox.Name = "N4FuelTextBox";
            this.N4FuelTextBox.Size = new System.Drawing.Size(50, 20);
            this.N4FuelTextBox.TabIndex = 6;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(13, 226);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(48, 13);
            this.label7.TabIndex = 12;
            this.label7.Text = "Notch 5:";
            // 
            // N8FuelTextBox
            // 
            this.N8FuelTextBox.BackColor = System.Drawing.Color.White;
            this.N8FuelTextBox.Location = new System.Drawing.Point(100, 298);
            this.N8FuelTextBox.Name = "N8FuelTextBox";
            this.N8FuelTextBox.Size = new System.Drawing.Size(50, 20);
            this.N8FuelTextBox.TabIndex = 10;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(13, 201);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(48, 13);
            this.label8.TabIndex = 10;
            this.label8.Text = "Notch 4:";
            // 
            // N3FuelTextBox
            // 
            this.N3FuelTextBox.BackColor = System.Drawing.Color.White;
            this.N3FuelTextBox.Location = new System.Drawing.Point(100, 173);
            this.N3FuelTextBox.Name = "N3FuelTextBox";
            this.N3FuelTextBox.Size = new System.Drawing.Size(50, 20);
            this.N3FuelTextBox.TabIndex = 5;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(13, 176);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(48, 13);
            this.label9.TabIndex = 8;
            this.label9.Text = "Notch 3:";
            // 
            // N1FuelTextBox
            // 
            this.N1FuelTextBox.BackColor = System.Drawing.Color.White;
            this.N1FuelTextBox.Location = new System.Drawing.Point(100, 123);
            this.N1FuelTextBox.Name = "N1FuelTextBox";
            this.N1FuelTextBox.Size = new System.Drawing.Size(50, 20);
            this.N1FuelTextBox.TabIndex = 3;
            // 
            // N2FuelTextBox
            // 
            this.N2FuelTextBox.BackColor = System.Drawing.Color.White;
            this.N2FuelTextBox.Location = new System.Drawing.Point(100, 148);
            this.N2FuelTextBox.Name = "N2FuelTextBox";
            this.N2FuelTextBox.Size = new System.Drawing.Size(50, 20);
            this.N2FuelTextBox.TabIndex = 4;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(13, 151);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(48, 13);
            this.label10.TabIndex = 5;
            this.label10.Text = "Notch 2:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(13, 126);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(48, 13);
            this.label11.TabIndex = 4;
            this.label11.Text = "Notch 1:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(13, 101);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(27, 13);
            this.label12.TabIndex = 3;
            this.label12.Text = "Idle:";
            // 
            // IdleFuelTextBox
            // 
            this.IdleFuelTextBox.BackColor = System.Drawing.Color.White;
            this.IdleFuelTextBox.Location = new System.Drawing.Point(100, 98);
            this.IdleFuelTextBox.Name = "IdleFuelTextBox";
            this.IdleFuelTextBox.Size = new System.Drawing.Size(50, 20);
            this.IdleFuelTextBox.TabIndex = 2;
            // 
            // FuelUsageGroupBox
            // 
            this.FuelUsageGroupBox.Controls.Add(this.button6);
            this.FuelUsageGroupBox.Controls.Add(this.button7);
            this.FuelUsageGroupBox.Controls.Add(this.FuelUsageListBox);
            this.FuelUsageGroupBox.Location = new System.Drawing.Point(307, 323);
            this.FuelUsageGroupBox.Name = "FuelUsageGroupBox";
            this.FuelUsageGroupBox.Size = new System.Drawing.Size(280, 314);
            this.FuelUsageGroupBox.TabIndex = 72;
            this.FuelUsageGroupBox.TabStop = false;
            this.FuelUsageGroupBox.Text = "Fuel Usage";
            this.FuelUsageGroupBox.Visible = false;
            // 
            // button6
            // 
            this.button6.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button6.Location = new System.Drawing.Point(115, 284);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(75, 23);
            this.button6.TabIndex = 79;
            this.button6.Text = "OK";
            this.button6.UseVisualStyleBackColor = true;
            // 
            // FuelUsageListBox
            // 
            this.FuelUsageListBox.BackColor = System.Drawing.SystemColors.Window;
            this.FuelUsageListBox.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FuelUsageListBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.FuelUsageListBox.FormattingEnabled = true;
            this.FuelUsageListBox.IntegralHeight = false;
            this.FuelUsageListBox.ItemHeight = 14;
            this.FuelUsageListBox.Location = new System.Drawing.Point(20, 28);
            this.FuelUsageListBox.Name = "FuelUsageListBox";
            this.FuelUsageListBox.Size = new System.Drawing.Size(250, 250);
            this.FuelUsageListBox.TabIndex = 77;
            // 
            // DutyCycleGroupBox
            // 
            this.DutyCycleGroupBox.Controls.Add(this.button10);
            this.DutyCycleGroupBox.Controls.Add(this.button11);
            this.DutyCycleGroupBox.Controls.Add(this.DutyCycleListBox);
            this.DutyCycleGroupBox.Location = new System.Drawing.Point(733, 512);
            this.DutyCycleGroupBox.Name = "DutyCycleGroupBox";
            this.DutyCycleGroupBox.Size = new System.Drawing.Size(280, 311);
            this.DutyCycleGroupBox.TabIndex = 73;
            this.DutyCycleGroupBox.TabStop = false;
            this.DutyCycleGroupBox.Text = "Duty Cycle";
            this.DutyCycleGroupBox.Visible = false;
            // 
            // button10
            // 
            this.button10.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button10.Location = new System.Drawing.Point(115, 284);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(75, 23);
            this.button10.TabIndex = 79;
            this.button10.Text = "OK";
            this.button10.UseVisualStyleBackColor = true;
            // 
            // DutyCycleListBox
            // 
            this.DutyCycleListBox.BackColor = System.Drawing.SystemColors.Window;
            this.DutyCycleListBox.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DutyCycleListBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.DutyCycleListBox.FormattingEnabled = true;
            this.DutyCycleListBox.IntegralHeight = false;
            this.DutyCycleListBox.ItemHeight = 14;
            this.DutyCycleListBox.Location = new System.Drawing.Point(20, 28);
            this.DutyCycleListBox.Name = "DutyCycleListBox";
            this.DutyCycleListBox.Size = new System.Drawing.Size(250, 250);
            this.DutyCycleListBox.TabIndex = 77;
            // 
            // CalcRangeGroupBox
            // 
            this.CalcRangeGroupBox.Controls.Add(this.AllRadioBtn);
            this.CalcRangeGroupBox.Controls.Add(this.FromCursorRadioBtn);
            this.CalcRangeGroupBox.Controls.Add(this.ToCursorRadioBtn);
            this.CalcRangeGroupBox.Controls.Add(this.label19);
            this.CalcRangeGroupBox.Controls.Add(this.button12);
            this.CalcRangeGroupBox.Controls.Add(this.button13);
            this.CalcRangeGroupBox.Location = new System.Drawing.Point(610, 333);
            this.CalcRangeGroupBox.Name = "CalcRangeGroupBox";
            this.CalcRangeGroupBox.Size = new System.Drawing.Size(150, 167);
            this.CalcRangeGroupBox.TabIndex = 74;
            this.CalcRangeGroupBox.TabStop = false;
            this.CalcRangeGroupBox.Text = "Range";
            this.CalcRangeGroupBox.Visible = false;
            // 
            // AllRadioBtn
            // 
            this.AllRadioBtn.AutoSize = true;
            this.AllRadioBtn.Location = new System.Drawing.Point(22, 95);
            this.AllRadioBtn.Name = "AllRadioBtn";
            this.AllRadioBtn.Size = new System.Drawing.Size(69, 17);
            this.AllRadioBtn.TabIndex = 54;
            this.AllRadioBtn.Text = "Entire log";
            this.AllRadioBtn.UseVisualStyleBackColor = true;
            // 
            // FromCursorRadioBtn
            // 
            this.FromCursorRadioBtn.AutoSize = true;
            this.FromCursorRadioBtn.Location = new System.Drawing.Point(22, 72);
            this.FromCursorRadioBtn.Name = "FromCursorRadioBtn";
            this.FromCursorRadioBtn.Size = new System.Drawing.Size(111, 17);
            this.FromCursorRadioBtn.TabIndex = 53;
            this.FromCursorRadioBtn.Text = "Usage from cursor";
            this.FromCursorRadioBtn.UseVisualStyleBackColor = true;
            // 
            // ToCursorRadioBtn
            // 
            this.ToCursorRadioBtn.AutoSize = true;
            this.ToCursorRadioBtn.Checked = true;
            this.ToCursorRadioBtn.Location = new System.Drawing.Point(22, 49);
            this.ToCursorRadioBtn.Name = "ToCursorRadioBtn";
            this.ToCursorRadioBtn.Size = new System.Drawing.Size(100, 17);
            this.ToCursorRadioBtn.TabIndex = 52;
            this.ToCursorRadioBtn.TabStop = true;
            this.ToCursorRadioBtn.Text = "Usage to cursor";
            this.ToCursorRadioBtn.UseVisualStyleBackColor = true;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(5, 20);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(59, 13);
            this.label19.TabIndex = 51;
            this.label19.Text = "Find Signal";
            // 
            // button12
            // 
            this.button12.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button12.Location = new System.Drawing.Point(84, 130);
            this.button12.Name = "button12";
            this.button12.Size = new System.Drawing.Size(60, 23);
            this.button12.TabIndex = 2;
            this.button12.Text = "Cancel";
            this.button12.UseVisualStyleBackColor = true;
            this.button12.Click += new System.EventHandler(this.button12_Click);
            // 
            // button13
            // 
            this.button13.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button13.Location = new System.Drawing.Point(10, 130);
            this.button13.Name = "button13";
            this.button13.Size = new System.Drawing.Size(60, 23);
            this.button13.TabIndex = 1;
            this.button13.Text = "OK";
            this.button13.UseVisualStyleBackColor = true;
            this.button13.Click += new System.EventHandler(this.button13_Click);
            // 
            // NcorderPanelForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(969, 734);
            this.Controls.Add(this.CalcRangeGroupBox);
            this.Controls.Add(this.DutyCycleGroupBox);
            this.Controls.Add(this.FuelUsageGroupBox);
            this.Controls.Add(this.FuelEstimateGroupBox);
            this.Controls.Add(this.FraGroupBox);
            this.Controls.Add(this.FinderTimeGroupBox);
            this.Controls.Add(this.FinderGroupBox);
            this.Controls.Add(this.LogHeaderGroupBox);
            this.Name = "NcorderPanelForm";
            this.Text = "NCorder";
            this.LogHeaderGroupBox.ResumeLayout(false);
            this.LogHeaderGroupBox.PerformLayout();
            this.FinderGroupBox.ResumeLayout(false);
            this.DigitalBox.ResumeLayout(false);
            this.DigitalBox.PerformLayout();
            this.AnalogBox.ResumeLayout(false);
            this.AnalogBox.PerformLayout();
            this.FinderTimeGroupBox.ResumeLayout(false);
            this.FinderTimeGroupBox.PerformLayout();
            this.FraGroupBox.ResumeLayout(false);
            this.FuelEstimateGroupBox.ResumeLayout(false);
            this.FuelEstimateGroupBox.PerformLayout();
            this.FuelUsageGroupBox.ResumeLayout(false);
            this.DutyCycleGroupBox.ResumeLayout(false);
            this.CalcRangeGroupBox.ResumeLayout(false);
            this.CalcRangeGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
