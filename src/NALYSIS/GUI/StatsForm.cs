/*
 * A small settings dialog that shows one of three stacked group boxes, chosen by the main form's
 * PanelSelect: load-meter gain and offset (1), a single setup value with a unit (2), or an
 * event-recorder simulator panel (3). All data goes through the main form's nforceMsging object
 * rather than being kept here. In mode 3 the constructor pushes message 68, waits, and then fills
 * the controls from EventRecordersimData. After that, every simulator control change calls
 * button2_Click, which packs the controls back into that struct and pushes message 67. Load-meter
 * edits pack LdmData and push message 85.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Dynamic;

namespace NALYSIS.GUI
{
    public class StatsForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.GroupBox SetLoadMeterBox;
        private System.Windows.Forms.NumericUpDown LdmOffsetSetting;
        private System.Windows.Forms.Button button39;
        private System.Windows.Forms.Button button40;
        private System.Windows.Forms.NumericUpDown LdmGainSetting;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label CustomerIdLbl;
        private System.Windows.Forms.NumericUpDown LdmSetting;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox NcorderSimBox;
        private System.Windows.Forms.Button Gt6Switch;
        private System.Windows.Forms.NumericUpDown NcorderBpSetting;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown NcorderSpeedSetting;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.NumericUpDown NCorderBcSetting;
        private System.Windows.Forms.NumericUpDown NcorderTmcSetting;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TrackBar NcorderThrottleSetting;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TrackBar NcorderReverserSetting;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.GroupBox SetNgaugeOffsetBox;
        private System.Windows.Forms.Label labelSetupRowName;
        private System.Windows.Forms.NumericUpDown NgaugeOffsetSetting;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button NullifySwitch;
        private System.Windows.Forms.Label label12;

        private Form1 theMainForm;
        /// <summary>
        /// Single-bit states (0 or 1) of three simulated digital inputs. They are read from digIn
        /// in the constructor, toggled by their buttons, and written back as bits by button2_Click.
        /// </summary>
        private ushort GfMu6t;
        private ushort VigReset;
        private ushort Nullify;
        /// <summary>
        /// Stays false until the mode 3 constructor has finished loading the controls. This makes
        /// button2_Click do nothing while the loading assignments raise ValueChanged events.
        /// </summary>
        private bool SimDataEnable;
        /// <summary>
        /// The description and unit set by SetDesc. button5_Click uses m_sUnit to pick which main
        /// form setter to call.
        /// </summary>
        private string m_sDesc;
        private string m_sUnit;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public NforceMsging.cNforceMsging nforceMsging = new NforceMsging.cNforceMsging();

        public StatsForm(Form1 mainForm)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            theMainForm = mainForm;
            // The designer places the three boxes apart on a 936-wide client area. Here all three
            // are moved to the same (10,10) corner, so whichever box the switch makes visible
            // fills the small window.
            this.Top = 300;
            this.Left = 400;

            Width = 220;
            Height = 200;

            SetLoadMeterBox.Top = 10;
            SetLoadMeterBox.Left = 10;

            NcorderSimBox.Top = SetLoadMeterBox.Top;
            NcorderSimBox.Left = SetLoadMeterBox.Left;

            SetNgaugeOffsetBox.Top = SetLoadMeterBox.Top;
            SetNgaugeOffsetBox.Left = SetLoadMeterBox.Left;

            // Any PanelSelect value other than 1, 2 or 3 leaves every box hidden and the window at
            // 220x200.
            switch (theMainForm.PanelSelect)
            {
                case 1:
                    Height = 230;
                    try
                    {
                        // Setting Value raises ValueChanged when the value differs, so loading the
                        // stored gain and offset also goes through numericUpDown1_ValueChanged and
                        // pushes message 85. A value outside the control's range throws, is
                        // logged, and skips the remaining assignment.
                        LdmGainSetting.Value = theMainForm.GetLdmGain();
                        LdmOffsetSetting.Value = theMainForm.GetLdmOffset();
                    }
                    catch (Exception ex)
                    {
                        NALYSIS.FileIO.CErrorLog errorLog = new FileIO.CErrorLog();
                        errorLog.Write("PlotForm::StatsForm Error: " + ex.Message);
                    }

                    SetLoadMeterBox.Visible = true;
                    break;
                case 2:
                    Height = 230;
                    // Resets the input to 0 on each opening. Callers label it through SetDesc and
                    // set its precision through SetNgaugeOffsetSettingDecimalPlace.
                    NgaugeOffsetSetting.Value = (decimal)0;
                    SetNgaugeOffsetBox.Visible = true;
                    break;
                case 3:
                    Width = 300;
                    Height = 450;

                    // A fresh 16-element digIn ensures that digIn[0] and digIn[1] exist for the
                    // bit reads below. If nothing replaces it during the wait, all bits read as
                    // zero, giving throttle position 1 and reverser position 1.
                    theMainForm.nforceMsging.EventRecordersimData.digIn = new ushort[16];
                    theMainForm.nforceMsging.PushIntoBuffer(68, theMainForm.nforceMsging.MsgBuf);
                    // Blocks the UI thread for 250 ms after the message is queued, before
                    // EventRecordersimData is read.
                    System.Threading.Thread.Sleep(250);
                    try
                    {
                        // When the major version is 249, the values are used as-is. Otherwise they
                        // are scaled down by integer division: for example, bcPress 257 shows as
                        // 25 and speed 2000 shows as 20. A raw value above a control's maximum
                        // (200 for BC/BP, 150 speed, 3000 TMC) throws, is logged, and the later
                        // assignments in the block are skipped.
                        if (theMainForm.NcorderMajorVersion == 249)
                        {
                            NCorderBcSetting.Value = theMainForm.nforceMsging.EventRecordersimData.bcPress;
                            NcorderBpSetting.Value = theMainForm.nforceMsging.EventRecordersimData.bpPress;
                            NcorderSpeedSetting.Value = theMainForm.nforceMsging.EventRecordersimData.speed;
                            NcorderTmcSetting.Value = theMainForm.nforceMsging.EventRecordersimData.tmc;
                        }
                        else
                        {
                            NCorderBcSetting.Value = theMainForm.nforceMsging.EventRecordersimData.bcPress / 10;
                            NcorderBpSetting.Value = theMainForm.nforceMsging.EventRecordersimData.bpPress / 10;
                            NcorderSpeedSetting.Value = theMainForm.nforceMsging.EventRecordersimData.speed / 100;
                            NcorderTmcSetting.Value = theMainForm.nforceMsging.EventRecordersimData.tmc / 10;
                        }
                    }
                    catch (Exception ex)
                    {
                        NALYSIS.FileIO.CErrorLog errorLog = new FileIO.CErrorLog();
                        errorLog.Write("StatPanel::StatsForm Error: " + ex.Message);
                    }

                    // Bit layout shared with button2_Click: digIn[0] bit 4 is GfMu6t and bit 12 is
                    // VigReset, and digIn[1] bit 3 is Nullify. Each bit is shifted down and masked
                    // to 0 or 1.
                    GfMu6t = (ushort)((theMainForm.nforceMsging.EventRecordersimData.digIn[0] >> 4) & 0x0001);
                    VigReset = (ushort)((theMainForm.nforceMsging.EventRecordersimData.digIn[0] >> 12) & 0x0001);
                    Nullify = (ushort)((theMainForm.nforceMsging.EventRecordersimData.digIn[1] >> 3) & 0x0001);

                    // DarkGreen marks an input that is on and DarkGray one that is off, the same
                    // colours the toggle handlers use.
                    if (GfMu6t == 1)
                    {
                        Gt6Switch.BackColor = System.Drawing.Color.DarkGreen;
                    }
                    else
                    {
                        Gt6Switch.BackColor = System.Drawing.Color.DarkGray;
                    }

                    if (Nullify == 1)
                    {
                        NullifySwitch.BackColor = System.Drawing.Color.DarkGreen;
                    }
                    else
                    {
                        NullifySwitch.BackColor = System.Drawing.Color.DarkGray;
                    }

                    // The low nibble of digIn[0] holds a throttle code that maps to slider
                    // positions 0 to 8: 8→0, 0→1, 1→2, 4→3, 5→4, 14→5, 15→6, 6→7, 7→8.
                    // button2_Click applies the inverse table. Codes 2, 3 and 9 to 13 match no
                    // branch and leave the slider at its current value.
                    if ((theMainForm.nforceMsging.EventRecordersimData.digIn[0] & 0x000F) == 8)
                    {
                        NcorderThrottleSetting.Value = 0;
                    }
                    else if ((theMainForm.nforceMsging.EventRecordersimData.digIn[0] & 0x000F) == 0)
                    {
                        NcorderThrottleSetting.Value = 1;
                    }
                    else if ((theMainForm.nforceMsging.EventRecordersimData.digIn[0] & 0x000F) == 1)
                    {
                        NcorderThrottleSetting.Value = 2;
                    }
                    else if ((theMainForm.nforceMsging.EventRecordersimData.digIn[0] & 0x000F) == 4)
                    {
                        NcorderThrottleSetting.Value = 3;
                    }
                    else if ((theMainForm.nforceMsging.EventRecordersimData.digIn[0] & 0x000F) == 5)
                    {
                        NcorderThrottleSetting.Value = 4;
                    }
                    else if ((theMainForm.nforceMsging.EventRecordersimData.digIn[0] & 0x000F) == 14)
                    {
                        NcorderThrottleSetting.Value = 5;
                    }
                    else if ((theMainForm.nforceMsging.EventRecordersimData.digIn[0] & 0x000F) == 15)
                    {
                        NcorderThrottleSetting.Value = 6;
                    }
                    else if ((theMainForm.nforceMsging.EventRecordersimData.digIn[0] & 0x000F) == 6)
                    {
                        NcorderThrottleSetting.Value = 7;
                    }
                    else if ((theMainForm.nforceMsging.EventRecordersimData.digIn[0] & 0x000F) == 7)
                    {
                        NcorderThrottleSetting.Value = 8;
                    }

                    // Bit 7 (0x80) is checked first and gives reverser position 0. If it is clear,
                    // bit 6 (0x40) gives position 2, and neither bit set gives the middle position
                    // 1. When both bits are set, bit 7 wins.
                    if ((theMainForm.nforceMsging.EventRecordersimData.digIn[0] & 0x0080) == 0x0080)
                    {
                        NcorderReverserSetting.Value = 0;
                    }
                    else if ((theMainForm.nforceMsging.EventRecordersimData.digIn[0] & 0x0040) == 0x0040)
                    {
                        NcorderReverserSetting.Value = 2;
                    }
                    else
                    {
                        NcorderReverserSetting.Value = 1;
                    }

                    NcorderSimBox.Visible = true;
                    // Set last so that the ValueChanged events raised while loading the controls
                    // did not send message 67 with a half-loaded frame.
                    SimDataEnable = true;
                    break;
            }

        }

        /// <summary>
        /// OK handler for the load-meter box. It stores the gain and offset through the main form's
        /// setters, then calls the main form's SetSetupBtn_Click_2 handler with null arguments.
        /// </summary>
        private void button40_Click(object sender, System.EventArgs e)
        {
            theMainForm.SetLdmGain((int)LdmGainSetting.Value);
            theMainForm.SetLdmOffset((int)LdmOffsetSetting.Value);
            theMainForm.SetSetupBtn_Click_2(null, null);
        }

        /// <summary>
        /// Wired to LdmSetting and reached from the gain and offset handlers as well. It copies all
        /// three controls into LdmData as shorts, serializes the struct into Payload and pushes
        /// message 85. The designer ranges (-900..1500, -300..2000, -300..4000) all fit a short.
        /// The push sits outside the try, so it still runs after a logged failure.
        /// </summary>
        private void numericUpDown1_ValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                theMainForm.nforceMsging.LdmData.output = (short)LdmSetting.Value;
                theMainForm.nforceMsging.LdmData.gain = (short)LdmGainSetting.Value;
                theMainForm.nforceMsging.LdmData.offset = (short)LdmOffsetSetting.Value;
                theMainForm.nforceMsging.Payload = STRUCTARRAY.StructArray.StructToByteArray(theMainForm.nforceMsging.LdmData);
            }
            catch (Exception ex)
            {
                NALYSIS.FileIO.CErrorLog errorLog = new FileIO.CErrorLog();
                errorLog.Write("PlotForm::numericUpDown1 Error: " + ex.Message);
            }
            theMainForm.nforceMsging.PushIntoBuffer(85, theMainForm.nforceMsging.MsgBuf);
        }

        /// <summary>
        /// Forwards to the shared handler, so changing gain sends output, gain and offset together.
        /// </summary>
        private void LdmGainSetting_ValueChanged(object sender, System.EventArgs e)
        {
            numericUpDown1_ValueChanged(null, null);
        }

        private void LdmOffsetSetting_ValueChanged(object sender, System.EventArgs e)
        {
            numericUpDown1_ValueChanged(null, null);
        }

        /// <summary>
        /// Gt6Switch click: flips GfMu6t between 0 and 1, matches the button colour, and resends
        /// the whole simulator frame.
        /// </summary>
        private void button3_Click(object sender, System.EventArgs e)
        {
            if (GfMu6t == 0)
            {
                GfMu6t = 1;
                Gt6Switch.BackColor = System.Drawing.Color.DarkGreen;
            }
            else
            {
                GfMu6t = 0;
                Gt6Switch.BackColor = System.Drawing.Color.DarkGray;
            }
            button2_Click(null, null);
        }

        /// <summary>
        /// For example, SetDesc("fuel", "L") sets the label to "Enter new fuel (L):". This should
        /// be called before OK is pressed, because the unit chooses the action in button5_Click.
        /// </summary>
        public void SetDesc(string sDesc_, string sUnit_)
        {
            m_sDesc = sDesc_;
            m_sUnit = sUnit_;
            this.labelSetupRowName.Text = "Enter new " + m_sDesc + " (" + sUnit_  + "):";
        }

        /// <summary>
        /// Rebuilds the whole simulator frame from the controls and toggle fields, then pushes it
        /// as message 67. It returns at once until SimDataEnable is set. All the other simulator
        /// handlers call it, so every change sends a complete frame rather than a single field.
        /// </summary>
        private void button2_Click(object sender, System.EventArgs e)
        {
            ushort bcPress, bpPress, tmc;
            if (SimDataEnable == false)
                return;

            // digIn is replaced with a zeroed array on every send, so its bits come only from the
            // current control and toggle states. No bits from earlier frames carry over.
            theMainForm.nforceMsging.EventRecordersimData.digIn = new ushort[16];
            // This is the inverse of the constructor's scaling. On non-249 versions, BC 25 becomes
            // 250 and speed 20 becomes 2000. The largest values, TMC 3000×10 = 30000 and speed
            // 150×100 = 15000, still fit a ushort.
            if (theMainForm.NcorderMajorVersion == 249)
            {
                bcPress = (ushort)NCorderBcSetting.Value;
                bpPress = (ushort)NcorderBpSetting.Value;
                tmc = (ushort)NcorderTmcSetting.Value;
            }
            else
            {
                bcPress = (ushort)(NCorderBcSetting.Value * 10);
                bpPress = (ushort)(NcorderBpSetting.Value * 10);
                tmc = (ushort)(NcorderTmcSetting.Value * 10);
            }
            theMainForm.nforceMsging.EventRecordersimData.speed = (ushort)(theMainForm.NcorderMajorVersion == 249 ? NcorderSpeedSetting.Value : NcorderSpeedSetting.Value * 100);
            theMainForm.nforceMsging.EventRecordersimData.bcPress = bcPress;
            theMainForm.nforceMsging.EventRecordersimData.bpPress = bpPress;
            theMainForm.nforceMsging.EventRecordersimData.tmc = tmc;
            theMainForm.nforceMsging.EventRecordersimData.digIn[0] = 0;
            theMainForm.nforceMsging.EventRecordersimData.digIn[1] = 0;
            theMainForm.nforceMsging.EventRecordersimData.digIn[2] = 0;

            //Gt6Switch
            theMainForm.nforceMsging.EventRecordersimData.digIn[0] |= (ushort)(GfMu6t << 4);
            //ResetSwitch
            theMainForm.nforceMsging.EventRecordersimData.digIn[0] |= (ushort)(VigReset << 12);

            // Nullify
            theMainForm.nforceMsging.EventRecordersimData.digIn[1] |= (ushort)(Nullify << 3);

            // Inverse of the constructor's throttle table. The slider position picks the 4-bit
            // code ORed into the low nibble of digIn[0]. Position 1 maps to code 0, so it adds no
            // bits.
            switch (NcorderThrottleSetting.Value)
            {
                case 0:
                    theMainForm.nforceMsging.EventRecordersimData.digIn[0] |= 8;
                    break;
                case 1:
                    theMainForm.nforceMsging.EventRecordersimData.digIn[0] |= 0;
                    break;
                case 2:
                    theMainForm.nforceMsging.EventRecordersimData.digIn[0] |= 1;
                    break;
                case 3:
                    theMainForm.nforceMsging.EventRecordersimData.digIn[0] |= 4;
                    break;
                case 4:
                    theMainForm.nforceMsging.EventRecordersimData.digIn[0] |= 5;
                    break;
                case 5:
                    theMainForm.nforceMsging.EventRecordersimData.digIn[0] |= 0xe;
                    break;
                case 6:
                    theMainForm.nforceMsging.EventRecordersimData.digIn[0] |= 0xf;
                    break;
                case 7:
                    theMainForm.nforceMsging.EventRecordersimData.digIn[0] |= 6;
                    break;
                case 8:
                    theMainForm.nforceMsging.EventRecordersimData.digIn[0] |= 7;
                    break;
            }

            // Reverser position 0 sets bit 7, position 2 sets bit 6, and the middle position 1
            // leaves both clear, matching the decoding in the constructor.
            switch (NcorderReverserSetting.Value)
            {
                case 0:
                    theMainForm.nforceMsging.EventRecordersimData.digIn[0] |= 0x80;
                    break;
                case 1:
                    theMainForm.nforceMsging.EventRecordersimData.digIn[0] |= 0x0;
                    break;
                case 2:
                    theMainForm.nforceMsging.EventRecordersimData.digIn[0] |= 0x40;
                    break;
            }

            // The payload must be serialized from the updated struct before the push so that
            // message 67 carries these values.
            theMainForm.nforceMsging.Payload = STRUCTARRAY.StructArray.StructToByteArray(theMainForm.nforceMsging.EventRecordersimData);
            theMainForm.nforceMsging.PushIntoBuffer(67, theMainForm.nforceMsging.MsgBuf);
        }

        /// <summary>
        /// Wired to the RESET button. It flips VigReset (digIn[0] bit 12) and resends the frame.
        /// Unlike the other toggles, it does not change the button colour.
        /// </summary>
        private void button3_Click_1(object sender, System.EventArgs e)
        {
            if (VigReset == 0)
            {
                VigReset = 1;
            }
            else
            {
                VigReset = 0;
            }
            button2_Click(null, null);
        }

        /// <summary>
        /// Each simulator control resends the full frame on every value change through
        /// button2_Click.
        /// </summary>
        private void NCorderBcSetting_ValueChanged(object sender, System.EventArgs e)
        {
            button2_Click(null, null);
        }

        private void NcorderBpSetting_ValueChanged(object sender, System.EventArgs e)
        {
            button2_Click(null, null);
        }
        
        private void NcorderSpeedSetting_ValueChanged(object sender, System.EventArgs e)
        {
            button2_Click(null, null);
        }

        private void NcorderTmcSetting_ValueChanged(object sender, System.EventArgs e)
        {
            button2_Click(null, null);
        }

        private void NcorderThrottleSetting_ValueChanged(object sender, System.EventArgs e)
        {
            button2_Click(null, null);
        }

        private void NcorderReverserSetting_ValueChanged(object sender, System.EventArgs e)
        {
            button2_Click(null, null);
        }

        /// <summary>
        /// OK handler for the setup-value box. For units L or G, the value goes to SetNgaugeOffset
        /// with any fraction dropped (12.7 becomes 12). For mm or in, the decimal goes to
        /// SetWheelDiameter unchanged. Any other unit, including none set, does nothing.
        /// </summary>
        private void button5_Click(object sender, System.EventArgs e)
        {
            if (m_sUnit == "L" || m_sUnit == "G")
            {
                theMainForm.SetNgaugeOffset((ushort)NgaugeOffsetSetting.Value, m_sUnit);
            }
            else if (m_sUnit == "mm" || m_sUnit == "in")
            {
                theMainForm.SetWheelDiameter(NgaugeOffsetSetting.Value, m_sUnit);
            }
        }

        /// <summary>
        /// NullifySwitch click: flips Nullify (digIn[1] bit 3), updates the colour and resends the
        /// frame.
        /// </summary>
        private void button6_Click(object sender, System.EventArgs e)
        {
            if (Nullify == 0)
            {
                Nullify = 1;
                NullifySwitch.BackColor = System.Drawing.Color.DarkGreen;
            }
            else
            {
                Nullify = 0;
                NullifySwitch.BackColor = System.Drawing.Color.DarkGray;
            }
            button2_Click(null, null);
        }

        private void button4_Click(object sender, System.EventArgs e)
        {
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Only disposes the designer components container on an explicit Dispose. The base
            // Form then releases the controls.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SetLoadMeterBox = new System.Windows.Forms.GroupBox();
            this.LdmSetting = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.CustomerIdLbl = new System.Windows.Forms.Label();
            this.LdmOffsetSetting = new System.Windows.Forms.NumericUpDown();
            this.button39 = new System.Windows.Forms.Button();
            this.button40 = new System.Windows.Forms.Button();
            this.LdmGainSetting = new System.Windows.Forms.NumericUpDown();
            this.NcorderSimBox = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.NullifySwitch = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.button3 = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.NcorderReverserSetting = new System.Windows.Forms.TrackBar();
            this.NcorderThrottleSetting = new System.Windows.Forms.TrackBar();
            this.NcorderTmcSetting = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.Gt6Switch = new System.Windows.Forms.Button();
            this.NcorderBpSetting = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.NcorderSpeedSetting = new System.Windows.Forms.NumericUpDown();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.NCorderBcSetting = new System.Windows.Forms.NumericUpDown();
            this.SetNgaugeOffsetBox = new System.Windows.Forms.GroupBox();
            this.labelSetupRowName = new System.Windows.Forms.Label();
            this.NgaugeOffsetSetting = new System.Windows.Forms.NumericUpDown();
            this.button4 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.SetLoadMeterBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LdmSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LdmOffsetSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LdmGainSetting)).BeginInit();
            this.NcorderSimBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NcorderReverserSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NcorderThrottleSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NcorderTmcSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NcorderBpSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NcorderSpeedSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NCorderBcSetting)).BeginInit();
            this.SetNgaugeOffsetBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NgaugeOffsetSetting)).BeginInit();
            this.SuspendLayout();
            // 
            // SetLoadMeterBox
            // 
            this.SetLoadMeterBox.Controls.Add(this.LdmSetting);
            this.SetLoadMeterBox.Controls.Add(this.label2);
            this.SetLoadMeterBox.Controls.Add(this.label1);
            this.SetLoadMeterBox.Controls.Add(this.CustomerIdLbl);
            this.SetLoadMeterBox.Controls.Add(this.LdmOffsetSetting);
            this.SetLoadMeterBox.Controls.Add(this.button39);
            this.SetLoadMeterBox.Controls.Add(this.button40);
            this.SetLoadMeterBox.Controls.Add(this.LdmGainSetting);
            this.SetLoadMeterBox.Location = new System.Drawing.Point(28, 21);
            this.SetLoadMeterBox.Name = "SetLoadMeterBox";
            this.SetLoadMeterBox.Size = new System.Drawing.Size(169, 150);
            this.SetLoadMeterBox.TabIndex = 72;
            this.SetLoadMeterBox.TabStop = false;
            this.SetLoadMeterBox.Text = "Load Meter";
            this.SetLoadMeterBox.Visible = false;
            // 
            // LdmSetting
            // 
            this.LdmSetting.Increment = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.LdmSetting.Location = new System.Drawing.Point(96, 71);
            this.LdmSetting.Maximum = new decimal(new int[] {
            1500,
            0,
            0,
            0});
            this.LdmSetting.Minimum = new decimal(new int[] {
            900,
            0,
            0,
            -2147483648});
            this.LdmSetting.Name = "LdmSetting";
            this.LdmSetting.Size = new System.Drawing.Size(50, 20);
            this.LdmSetting.TabIndex = 55;
            this.LdmSetting.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 78);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(23, 13);
            this.label2.TabIndex = 54;
            this.label2.Text = "Set";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 52);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 13);
            this.label1.TabIndex = 53;
            this.label1.Text = "Gain";
            // 
            // CustomerIdLbl
            // 
            this.CustomerIdLbl.AutoSize = true;
            this.CustomerIdLbl.Location = new System.Drawing.Point(10, 26);
            this.CustomerIdLbl.Name = "CustomerIdLbl";
            this.CustomerIdLbl.Size = new System.Drawing.Size(35, 13);
            this.CustomerIdLbl.TabIndex = 52;
            this.CustomerIdLbl.Text = "Offset";
            // 
            // LdmOffsetSetting
            // 
            this.LdmOffsetSetting.Location = new System.Drawing.Point(96, 19);
            this.LdmOffsetSetting.Maximum = new decimal(new int[] {
            4000,
            0,
            0,
            0});
            this.LdmOffsetSetting.Minimum = new decimal(new int[] {
            300,
            0,
            0,
            -2147483648});
            this.LdmOffsetSetting.Name = "LdmOffsetSetting";
            this.LdmOffsetSetting.Size = new System.Drawing.Size(50, 20);
            this.LdmOffsetSetting.TabIndex = 51;
            this.LdmOffsetSetting.Value = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.LdmOffsetSetting.ValueChanged += new System.EventHandler(this.LdmOffsetSetting_ValueChanged);
            // 
            // button39
            // 
            this.button39.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button39.Location = new System.Drawing.Point(82, 115);
            this.button39.Name = "button39";
            this.button39.Size = new System.Drawing.Size(70, 23);
            this.button39.TabIndex = 50;
            this.button39.Text = "Cancel";
            this.button39.UseVisualStyleBackColor = true;
            // 
            // button40
            // 
            this.button40.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button40.Location = new System.Drawing.Point(6, 115);
            this.button40.Name = "button40";
            this.button40.Size = new System.Drawing.Size(70, 23);
            this.button40.TabIndex = 49;
            this.button40.Text = "OK";
            this.button40.UseVisualStyleBackColor = true;
            this.button40.Click += new System.EventHandler(this.button40_Click);
            // 
            // LdmGainSetting
            // 
            this.LdmGainSetting.Location = new System.Drawing.Point(96, 45);
            this.LdmGainSetting.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.LdmGainSetting.Minimum = new decimal(new int[] {
            300,
            0,
            0,
            -2147483648});
            this.LdmGainSetting.Name = "LdmGainSetting";
            this.LdmGainSetting.Size = new System.Drawing.Size(50, 20);
            this.LdmGainSetting.TabIndex = 0;
            this.LdmGainSetting.Value = new decimal(new int[] {
            195,
            0,
            0,
            0});
            this.LdmGainSetting.ValueChanged += new System.EventHandler(this.LdmGainSetting_ValueChanged);
            // 
            // NcorderSimBox
            // 
            this.NcorderSimBox.Controls.Add(this.label12);
            this.NcorderSimBox.Controls.Add(this.NullifySwitch);
            this.NcorderSimBox.Controls.Add(this.label10);
            this.NcorderSimBox.Controls.Add(this.label9);
            this.NcorderSimBox.Controls.Add(this.button3);
            this.NcorderSimBox.Controls.Add(this.label8);
            this.NcorderSimBox.Controls.Add(this.label7);
            this.NcorderSimBox.Controls.Add(this.NcorderReverserSetting);
            this.NcorderSimBox.Controls.Add(this.NcorderThrottleSetting);
            this.NcorderSimBox.Controls.Add(this.NcorderTmcSetting);
            this.NcorderSimBox.Controls.Add(this.label6);
            this.NcorderSimBox.Controls.Add(this.Gt6Switch);
            this.NcorderSimBox.Controls.Add(this.NcorderBpSetting);
            this.NcorderSimBox.Controls.Add(this.label3);
            this.NcorderSimBox.Controls.Add(this.label4);
            this.NcorderSimBox.Controls.Add(this.label5);
            this.NcorderSimBox.Controls.Add(this.NcorderSpeedSetting);
            this.NcorderSimBox.Controls.Add(this.button1);
            this.NcorderSimBox.Controls.Add(this.button2);
            this.NcorderSimBox.Controls.Add(this.NCorderBcSetting);
            this.NcorderSimBox.Location = new System.Drawing.Point(668, 21);
            this.NcorderSimBox.Name = "NcorderSimBox";
            this.NcorderSimBox.Size = new System.Drawing.Size(256, 408);
            this.NcorderSimBox.TabIndex = 73;
            this.NcorderSimBox.TabStop = false;
            this.NcorderSimBox.Text = "NCORDER SIM";
            this.NcorderSimBox.Visible = false;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(10, 295);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(51, 13);
            this.label12.TabIndex = 67;
            this.label12.Text = "NULLIFY";
            // 
            // NullifySwitch
            // 
            this.NullifySwitch.BackColor = System.Drawing.Color.DarkGray;
            this.NullifySwitch.Location = new System.Drawing.Point(62, 290);
            this.NullifySwitch.Name = "NullifySwitch";
            this.NullifySwitch.Size = new System.Drawing.Size(25, 25);
            this.NullifySwitch.TabIndex = 66;
            this.NullifySwitch.UseVisualStyleBackColor = false;
            this.NullifySwitch.Click += new System.EventHandler(this.button6_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 255);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(43, 13);
            this.label10.TabIndex = 65;
            this.label10.Text = "RESET";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 215);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(21, 13);
            this.label9.TabIndex = 64;
            this.label9.Text = "GF";
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.Color.Red;
            this.button3.Location = new System.Drawing.Point(62, 250);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(25, 25);
            this.button3.TabIndex = 63;
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new System.EventHandler(this.button3_Click_1);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 177);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(50, 13);
            this.label8.TabIndex = 62;
            this.label8.Text = "Reverser";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 135);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(43, 13);
            this.label7.TabIndex = 61;
            this.label7.Text = "Throttle";
            // 
            // NcorderReverserSetting
            // 
            this.NcorderReverserSetting.LargeChange = 1;
            this.NcorderReverserSetting.Location = new System.Drawing.Point(95, 174);
            this.NcorderReverserSetting.Maximum = 2;
            this.NcorderReverserSetting.Name = "NcorderReverserSetting";
            this.NcorderReverserSetting.Size = new System.Drawing.Size(104, 45);
            this.NcorderReverserSetting.TabIndex = 60;
            this.NcorderReverserSetting.ValueChanged += new System.EventHandler(this.NcorderReverserSetting_ValueChanged);
            // 
            // NcorderThrottleSetting
            // 
            this.NcorderThrottleSetting.LargeChange = 1;
            this.NcorderThrottleSetting.Location = new System.Drawing.Point(95, 129);
            this.NcorderThrottleSetting.Maximum = 8;
            this.NcorderThrottleSetting.Name = "NcorderThrottleSetting";
            this.NcorderThrottleSetting.Size = new System.Drawing.Size(104, 45);
            this.NcorderThrottleSetting.TabIndex = 59;
            this.NcorderThrottleSetting.ValueChanged += new System.EventHandler(this.NcorderThrottleSetting_ValueChanged);
            // 
            // NcorderTmcSetting
            // 
            this.NcorderTmcSetting.Location = new System.Drawing.Point(95, 95);
            this.NcorderTmcSetting.Maximum = new decimal(new int[] {
            3000,
            0,
            0,
            0});
            this.NcorderTmcSetting.Name = "NcorderTmcSetting";
            this.NcorderTmcSetting.Size = new System.Drawing.Size(50, 20);
            this.NcorderTmcSetting.TabIndex = 58;
            this.NcorderTmcSetting.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.NcorderTmcSetting.ValueChanged += new System.EventHandler(this.NcorderTmcSetting_ValueChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 97);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(30, 13);
            this.label6.TabIndex = 57;
            this.label6.Text = "TMC";
            // 
            // Gt6Switch
            // 
            this.Gt6Switch.BackColor = System.Drawing.Color.DarkGray;
            this.Gt6Switch.Location = new System.Drawing.Point(62, 210);
            this.Gt6Switch.Name = "Gt6Switch";
            this.Gt6Switch.Size = new System.Drawing.Size(25, 25);
            this.Gt6Switch.TabIndex = 56;
            this.Gt6Switch.UseVisualStyleBackColor = false;
            this.Gt6Switch.Click += new System.EventHandler(this.button3_Click);
            // 
            // NcorderBpSetting
            // 
            this.NcorderBpSetting.Location = new System.Drawing.Point(95, 45);
            this.NcorderBpSetting.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.NcorderBpSetting.Name = "NcorderBpSetting";
            this.NcorderBpSetting.Size = new System.Drawing.Size(50, 20);
            this.NcorderBpSetting.TabIndex = 55;
            this.NcorderBpSetting.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.NcorderBpSetting.ValueChanged += new System.EventHandler(this.NcorderBpSetting_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 47);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(50, 13);
            this.label3.TabIndex = 54;
            this.label3.Text = "BP Press";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 22);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(50, 13);
            this.label4.TabIndex = 53;
            this.label4.Text = "BC Press";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 72);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(38, 13);
            this.label5.TabIndex = 52;
            this.label5.Text = "Speed";
            // 
            // NcorderSpeedSetting
            // 
            this.NcorderSpeedSetting.Location = new System.Drawing.Point(95, 70);
            this.NcorderSpeedSetting.Maximum = new decimal(new int[] {
            150,
            0,
            0,
            0});
            this.NcorderSpeedSetting.Name = "NcorderSpeedSetting";
            this.NcorderSpeedSetting.Size = new System.Drawing.Size(50, 20);
            this.NcorderSpeedSetting.TabIndex = 51;
            this.NcorderSpeedSetting.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.NcorderSpeedSetting.ValueChanged += new System.EventHandler(this.NcorderSpeedSetting_ValueChanged);
            // 
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button1.Location = new System.Drawing.Point(95, 352);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(70, 23);
            this.button1.TabIndex = 50;
            this.button1.Text = "Cancel";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(13, 352);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(70, 23);
            this.button2.TabIndex = 49;
            this.button2.Text = "OK";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // NCorderBcSetting
            // 
            this.NCorderBcSetting.Location = new System.Drawing.Point(95, 20);
            this.NCorderBcSetting.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.NCorderBcSetting.Name = "NCorderBcSetting";
            this.NCorderBcSetting.Size = new System.Drawing.Size(50, 20);
            this.NCorderBcSetting.TabIndex = 0;
            this.NCorderBcSetting.Value = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.NCorderBcSetting.ValueChanged += new System.EventHandler(this.NCorderBcSetting_ValueChanged);
            // 
            // SetNgaugeOffsetBox
            // 
            this.SetNgaugeOffsetBox.Controls.Add(this.labelSetupRowName);
            this.SetNgaugeOffsetBox.Controls.Add(this.NgaugeOffsetSetting);
            this.SetNgaugeOffsetBox.Controls.Add(this.button4);
            this.SetNgaugeOffsetBox.Controls.Add(this.button5);
            this.SetNgaugeOffsetBox.Location = new System.Drawing.Point(203, 21);
            this.SetNgaugeOffsetBox.Name = "SetNgaugeOffsetBox";
            this.SetNgaugeOffsetBox.Size = new System.Drawing.Size(189, 150);
            this.SetNgaugeOffsetBox.TabIndex = 74;
            this.SetNgaugeOffsetBox.TabStop = false;
            this.SetNgaugeOffsetBox.Text = "Input Setup Parameter";
            this.SetNgaugeOffsetBox.Visible = false;
            // 
            // labelSetupRowName
            // 
            this.labelSetupRowName.AutoSize = true;
            this.labelSetupRowName.Location = new System.Drawing.Point(10, 26);
            this.labelSetupRowName.Name = "labelSetupRowName";
            this.labelSetupRowName.Size = new System.Drawing.Size(113, 13);
            this.labelSetupRowName.TabIndex = 52;
            this.labelSetupRowName.Text = "Enter new fuel reading";
            // 
            // NgaugeOffsetSetting
            // 
            this.NgaugeOffsetSetting.Location = new System.Drawing.Point(13, 50);
            this.NgaugeOffsetSetting.Maximum = new decimal(new int[] {
            2000000,
            0,
            0,
            0});
            this.NgaugeOffsetSetting.Name = "NgaugeOffsetSetting";
            this.NgaugeOffsetSetting.Size = new System.Drawing.Size(60, 20);
            this.NgaugeOffsetSetting.TabIndex = 51;
            // 
            // button4
            // 
            this.button4.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button4.Location = new System.Drawing.Point(107, 115);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(69, 23);
            this.button4.TabIndex = 50;
            this.button4.Text = "Cancel";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button5
            // 
            this.button5.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button5.Location = new System.Drawing.Point(6, 115);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(75, 23);
            this.button5.TabIndex = 49;
            this.button5.Text = "OK";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // StatsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(936, 582);
            this.Controls.Add(this.SetNgaugeOffsetBox);
            this.Controls.Add(this.NcorderSimBox);
            this.Controls.Add(this.SetLoadMeterBox);
            this.Name = "StatsForm";
            this.Text = "Stats";
            this.SetLoadMeterBox.ResumeLayout(false);
            this.SetLoadMeterBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LdmSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LdmOffsetSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LdmGainSetting)).EndInit();
            this.NcorderSimBox.ResumeLayout(false);
            this.NcorderSimBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NcorderReverserSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NcorderThrottleSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NcorderTmcSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NcorderBpSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NcorderSpeedSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NCorderBcSetting)).EndInit();
            this.SetNgaugeOffsetBox.ResumeLayout(false);
            this.SetNgaugeOffsetBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NgaugeOffsetSetting)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// Sets how many decimal places the setup-value input accepts. With L or G units,
        /// button5_Click still drops the fraction.
        /// </summary>
        public void SetNgaugeOffsetSettingDecimalPlace(int DecimalPlaces)
        {
            NgaugeOffsetSetting.DecimalPlaces = DecimalPlaces;
        }
    }
}
