/*
 * Shows and edits a device's thresholds and parameters, converting between a received
 * EVR_THRESHOLDS structure and a 42-byte big-endian buffer. SetFWVersion, SetActualVersion,
 * SetMajorVersion, SetWheelResolution, SetMetric and IsChamberTest store state that Set reads, so
 * they must run before Set loads the structure into the controls. Set decodes packed type bits
 * into the Single/Dual buttons and the vigilance and EOT combo boxes. It may also ask
 * cNCorderSignalDAO to relabel the analog fields and change which ones are enabled. On Save,
 * buttonOK_Click validates each field, encodes everything into m_byteArrData and closes with OK,
 * and GetDataToSave then returns that buffer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows;
using System.Windows.Forms;
using NALYSIS.FileIO;
using NALYSIS.Properties;
using NALYSIS.DataAccessLayer;
using NforceMsging;

namespace NALYSIS.GUI
{
    /// <summary>
    /// Every input sits inside PeriodicIntervalBox, which the designer starts hidden, so the fields
    /// appear only once Set has run.
    /// </summary>
    public class FormEVRThresholds : Form
    {
        /// <summary>
        /// Fallback values in display units, used by the Default button, by Set before loading, and
        /// by ValidateThreshold when an entry is rejected.
        /// </summary>
        private const int PERIODIC_INTERVAL_DEFAULT = 10;
        private const int BC_THRESHOLD_DEFAULT = 2;
        private const int BP_THRESHOLD_DEFAULT = 2;
        private const int DBV_THRESHOLD_DEFAULT = 5;
        private const int TMC_THRESHOLD_DEFAULT = 100;
        private const int SPEED_THRESHOLD_DEFAULT = 1;
        /// <summary>
        /// Set only by SetMetric and read only in Set, where it switches the speed and diameter
        /// labels to KPH and mm; every later unit decision tests those label texts, not this flag.
        /// </summary>
        private bool MetricDisplay = false;

        /// <summary>
        /// Stores the firmware number that Set formats for the DAO lookup and that buttonOK checks
        /// for the speed conversion; SetFWVersion writes the same field.
        /// </summary>
        public void SetActualVersion(int  iVal_)
        {
            m_iActualFWVersion = iVal_;
        }
        public void SetMetric()
        {
            MetricDisplay = true;
        }
        /// <summary>
        /// Set compares this with the actual firmware number, and when they differ it calls
        /// CheckAnalogThresholds to reload analog labels and enablement from the signal database.
        /// </summary>
        public void SetMajorVersion(int iVal_)
        {
            m_iMajorVersion = iVal_;
        }
        /// <summary>
        /// Diameter counts per inch in the record: 10 means tenths, so 40.0 in is stored as 400; a
        /// value of 1000 makes Set show three decimals.
        /// </summary>
        private UInt16 WheelDiamResolution = 10;
        /// <summary>
        /// Chamber test stays off unless IsChamberTest is called before Set.
        /// </summary>
        public FormEVRThresholds()
        {
            InitializeComponent();
            m_bIsChamberTest = false;
        }
        public void SetWheelResolution(UInt16 Resolution)
        {
            WheelDiamResolution = Resolution;
        }
        /// <summary>
        /// The pseudo version picks the button layout in SetFWVersion and the zero padding in
        /// FormatFWVersion; the actual version is the number written into the part string.
        /// </summary>
        int m_iPseudoFWVersion;
        int m_iActualFWVersion;
        int m_iMajorVersion;
        /// <summary>
        /// Configures the Single/Dual buttons by pseudo version: 249 hides Dual; 303 shows it and,
        /// given a part number, enables only the button named by sDualOrSingle_ (other values
        /// change nothing). Any other version disables both buttons and the EOT combo, and a DAO
        /// type of 999 also disables vigilance timing. A combo left at -1 still packs in buttonOK:
        /// EOT is clamped to 0 and an unmatched vigilance index adds no bits.
        /// </summary>
        public void SetFWVersion(int iVal_, int iActualFWVersion_, string sPartNumber_, string sDualOrSingle_) // simple fw version
        {
            m_iPseudoFWVersion = iVal_;
            m_iActualFWVersion = iActualFWVersion_;

            if (m_iPseudoFWVersion == 249)
            {
                button36.Visible = false;
                toolTip1.SetToolTip(button35, "920-0001(Single IO)");
            }
            else if (m_iPseudoFWVersion == 303) //MultiWheel
            {
                button36.Visible = true;
                if (sPartNumber_ != "")
                {
                    if (sDualOrSingle_ == "single")
                    {
                        button35.Enabled = true;
                        button36.Enabled = false;
                        toolTip1.SetToolTip(button35, sPartNumber_);
                    }
                    else if (sDualOrSingle_ == "dual")
                    {
                        button35.Enabled = false;
                        button36.Enabled = true;
                        toolTip1.SetToolTip(button36, sPartNumber_);
                    }
                }
                else
                {
                    toolTip1.SetToolTip(button35, "920-0006(Single IO)");
                }
            }
            else //F & W Equipment
            {
                button35.Enabled = false;
                button36.Enabled = false;
                EotTypeComboBox.SelectedIndex = -1;
                EotTypeComboBox.Enabled = false;

                string sVersion = FormatFWVersion(iActualFWVersion_);
                cNCorderSignalDAO DAO = new cNCorderSignalDAO();
                ushort nUnitType = (ushort)DAO.GetNCorderType(sVersion);
                if(nUnitType == 999)
                {
                    this.VigTimingComboBox.Enabled = false;
                    this.VigTimingComboBox.SelectedIndex = -1;                  
                }
            }
        }
        /// <summary>
        /// Builds the part string used to query cNCorderSignalDAO. Padding depends on
        /// m_iPseudoFWVersion, not on iVal_, so SetFWVersion must run first; pseudo 303 with iVal_
        /// 303 gives 820-0303, and a pseudo version of 1000 or more gives 820- followed by iVal_
        /// unpadded.
        /// </summary>
        private string FormatFWVersion(int iVal_)
        {
            string sFWVersion = "";

            if (m_iPseudoFWVersion < 1000)
            {
                sFWVersion = string.Format("820-0{0}", iVal_);
            }
            else
            {
                sFWVersion = string.Format("820-{0}", iVal_);
            }

            return sFWVersion;
        }
        /// <summary>
        /// Refills every field with a usable value. The two wheel defaults describe the same size,
        /// since 1016 mm is 40 in, and Diameterlbl's unit picks between them. Setting the PPR text
        /// selects the matching 60 entry, so buttonOK's PPR check passes.
        /// </summary>
        private void buttonDefaultThresholds_Click(object sender, EventArgs e)
        {
            periodicIntervalTextBox.Text = PERIODIC_INTERVAL_DEFAULT.ToString();
            bcThresTextBox.Text = BC_THRESHOLD_DEFAULT.ToString();
            bpThresTextBox.Text = BP_THRESHOLD_DEFAULT.ToString();
            dbvThresTextBox.Text = DBV_THRESHOLD_DEFAULT.ToString();
            tmcThresTextBox.Text = TMC_THRESHOLD_DEFAULT.ToString();
            speedTextBox.Text = SPEED_THRESHOLD_DEFAULT.ToString();

            //if the defaults are not set when we get an EVR event, 
            //these are displayed and thus we'll get an exception if we try setting the text of an empty editor.
            locoIdTextBox.Text = "12345";
            if (Diameterlbl.Text.Contains("mm"))
                wheelDiaTextBox.Text = "1016";
            else
                wheelDiaTextBox.Text = "40";
            evrPprComboBox.Text = "60";
            nbrAxlesTextBox.Text = "4";
            tmcScaleTextBox.Text = "2000";
            customerIdTextBox.Text = "DALTATOR";
        }
        /// <summary>
        /// Returns true only for text that parses as a float within the inclusive range. Empty,
        /// non-numeric and out-of-range text all reset the box to the default, show a warning and
        /// refocus the box; for example, speed 0.05 is below 0.1, so the box becomes 1 and false is
        /// returned.
        /// </summary>
        private bool ValidateThreshold(Control txtbox, string sFieldName_, float fMinThreshold_, float fMaxThreshold_, float fDefaultVal_)
        {
            string strThreshold = txtbox.Text;
            float fThresholdVal;
            bool bIsOk = false;

            if (float.TryParse(strThreshold, out fThresholdVal))
            {
                if (fThresholdVal >= fMinThreshold_ &&
                    fThresholdVal <= fMaxThreshold_)
                {
                    bIsOk = true;
                }
                else //bad range
                {
                    txtbox.Text = fDefaultVal_.ToString();
                }
            }
            else //bad conversion
            {
                txtbox.Text = fDefaultVal_.ToString();
            }
            if (!bIsOk)
            {
                MessageBox.Show(string.Format("Entered value must be within {0:0.0} to {1:0.0} for {2}.\nDefaulting to {3:0.0}.",
                    fMinThreshold_, fMaxThreshold_, sFieldName_, fDefaultVal_), "Invalid Entry",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtbox.Focus();
            }
            return bIsOk;
        }
        /// <summary>
        /// The outgoing record; buttonOK writes every numeric field high byte first. GetDataToSave
        /// returns this same array, so it holds the encoded data only after Save succeeds.
        /// </summary>
        byte[] m_byteArrData = new byte[42];
        /// <summary>
        /// Read by Set: true disables PeriodicIntervalBox, which disables every control inside it,
        /// Save included.
        /// </summary>
        public void IsChamberTest(bool bVal_)
        {
            m_bIsChamberTest = bVal_;
        }
        public byte[] GetDataToSave() 
        {
            return (m_byteArrData);
        }
        /// <summary>
        /// The designer gives this button DialogResult.Cancel, which WinForms applies before this
        /// handler runs. Each rejected field therefore resets DialogResult to None to keep the
        /// dialog open, and only a complete encode sets OK. Fields are checked in screen order, and
        /// checking stops at the first failure.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            byte[] sDummy = new byte[50];

            //data validation
            if (!ValidateThreshold(periodicIntervalTextBox, "Period Interval", 1, 900, PERIODIC_INTERVAL_DEFAULT))
            {
                DialogResult = DialogResult.None;
                return;
            }

            if (!ValidateThreshold(bcThresTextBox, "Brake Cylinder", 1, 150, BC_THRESHOLD_DEFAULT))
            {
                DialogResult = DialogResult.None;
                return;
            }

            if (!ValidateThreshold(bpThresTextBox, "Brake Pipe", 1, 150, BP_THRESHOLD_DEFAULT))
            {
                DialogResult = DialogResult.None;
                return;
            }
            if (!ValidateThreshold(dbvThresTextBox, "DBV", 1, 100, DBV_THRESHOLD_DEFAULT))
            {
                DialogResult = DialogResult.None;
                return;
            }
            if (!ValidateThreshold(tmcThresTextBox, "TMC", 0, 2000f, TMC_THRESHOLD_DEFAULT))
            {
                DialogResult = DialogResult.None;
                return;
            }
            if (!ValidateThreshold(this.speedTextBox, "Speed", 0.1f, 150f, SPEED_THRESHOLD_DEFAULT))
            {
                this.DialogResult = DialogResult.None;
                return;
            }

            // DropDownList allows no free text, so an index below 0 means no PPR was picked.
            if(this.evrPprComboBox.SelectedIndex < 0)
            {
                MessageBox.Show("Please select a value for PPR!", "Invalid Entry",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);

                this.DialogResult = DialogResult.None;
                return;
            }
            
            try
            {
                // MSB first data
                // 0 - periodic interval
                short sVal = Convert.ToInt16(periodicIntervalTextBox.Text);
                if(periodicIntervalTextBox.Text != "720")
                {
                    periodicIntervalTextBox.Text = "123";
                }
                // Big-endian split: 900 is 0x0384, giving byte 0 = 0x03 and byte 1 = 0x84. Every
                // field below uses the same pattern.
                m_byteArrData[1] = (byte)(sVal & 0xff);
                m_byteArrData[0] = (byte)((sVal & 0xff00) >> 8);
                // 2 - speed threshold
                if (Diameterlbl.Text.Contains("mm"))
                {
                    // In metric mode on firmware 303 or 249, the km/h entry becomes tenths of mph
                    // by dividing by 0.1609: 16.1 gives 100.06, which rounds to 100. Every other
                    // case stores ten times the entry.
                    if (m_iActualFWVersion == 303 ||
                        m_iActualFWVersion == 249)
                    {
                        sVal = Convert.ToInt16(Convert.ToDouble(speedTextBox.Text) / 0.1609);
                    }
                    else
                        sVal = Convert.ToInt16(Convert.ToDecimal(speedTextBox.Text) * 10);
                }
                else sVal = Convert.ToInt16(Convert.ToDecimal(speedTextBox.Text) * 10);

                // Speed is stored in tenths, so 1.0 → 10.
                m_byteArrData[3] = (byte)(sVal & 0xff);
                m_byteArrData[2] = (byte)((sVal & 0xff00) >> 8);
                // 4 - bp threshold
                sVal = Convert.ToInt16(bpThresTextBox.Text);
                m_byteArrData[5] = (byte)(sVal & 0xff);
                m_byteArrData[4] = (byte)((sVal & 0xff00) >> 8);
                // 6 - bc threshold
                sVal = Convert.ToInt16(bcThresTextBox.Text);
                m_byteArrData[7] = (byte)(sVal & 0xff);
                m_byteArrData[6] = (byte)((sVal & 0xff00) >> 8);
                // 8 - dbv threshold
                sVal = (short)(Convert.ToInt16(dbvThresTextBox.Text) * 10);
                // DBV is stored ×10, so 5 becomes 50; Set divides analog[3] by 10 to reverse this.
                m_byteArrData[9] = (byte)(sVal & 0xff);
                m_byteArrData[8] = (byte)((sVal & 0xff00) >> 8);
                // 10 - tmc threshold
                sVal = Convert.ToInt16(tmcThresTextBox.Text);
                m_byteArrData[11] = (byte)(sVal & 0xff);
                m_byteArrData[10] = (byte)((sVal & 0xff00) >> 8);
                // 12 - 15 LocoID
                int lVal = Convert.ToInt32(locoIdTextBox.Text);
               
                // Loco ID spans all four bytes 12-15; 99999, the largest five-digit ID, is 00 01
                // 86 9F.
                m_byteArrData[15] = (byte)(lVal & 0xff);
                m_byteArrData[14] = (byte)((lVal & 0xff00) >> 8);
                m_byteArrData[13] = (byte)((lVal & 0xff0000) >> 16);
                m_byteArrData[12] = (byte)((lVal & 0xff000000) >> 24);
                // 16(Diameter. 10x, e.g. 40.0") 17
                if (Diameterlbl.Text.Contains("mm"))
                {
                    // Diameter is stored in 1/WheelDiamResolution inch: 40 in × 10 = 400, and in
                    // mm mode 1016 × 10 / 25.4 is also 400.
                    sVal = (short)Convert.ToUInt16(Convert.ToDecimal(Convert.ToDouble(wheelDiaTextBox.Text) * WheelDiamResolution / 25.4));
                }
                else
                    sVal = (short)Convert.ToUInt16(Convert.ToDecimal(wheelDiaTextBox.Text) * WheelDiamResolution);

                m_byteArrData[17] = (byte)(sVal & 0xff);
                m_byteArrData[16] = (byte)((sVal & 0xff00) >> 8);
                // 18 - 33 customerId
                sDummy = new ASCIIEncoding().GetBytes(customerIdTextBox.Text);
                // Encoded as ASCII, so non-ASCII characters become '?', and copied from offset 18;
                // the 15-character MaxLength keeps it within bytes 18-32.
                System.Array.Copy(sDummy, 0, m_byteArrData, 18, sDummy.Length);

                // 34 PPR
                sVal = Convert.ToInt16(evrPprComboBox.Text); ;
                // PPR comes from the selected list entry; for example, 60 is written as 0x00 0x3C.
                m_byteArrData[35] = (byte)(sVal & 0xff);
                m_byteArrData[34] = (byte)((sVal & 0xff00) >> 8);

                // 36 Num of axles
                sVal = Convert.ToInt16(nbrAxlesTextBox.Text); ;
                m_byteArrData[37] = (byte)(sVal & 0xff);
                m_byteArrData[36] = (byte)((sVal & 0xff00) >> 8);

                // 38 tmc Scale
                sVal = Convert.ToInt16(tmcScaleTextBox.Text); ;
                // tmcScaleTextBox is a NumericUpDown bounded to 1000-5000, so its text always fits
                // Int16.
                m_byteArrData[39] = (byte)(sVal & 0xff);
                m_byteArrData[38] = (byte)((sVal & 0xff00) >> 8);

                // 40 - 41 type
                sVal = (short)(m_usNCorderType & 1);
                sVal |= 2;                
                sVal |= (byte)(Math.Max(EotTypeComboBox.SelectedIndex, 0) << 3);

                //set vigilance timing                
                switch(VigTimingComboBox.SelectedIndex)
                {
                    // Codes 8 and 12 shifted by 12 exceed short.MaxValue, hence the unchecked
                    // casts. Set reads these bits back with masks 0x2000, 0xC000 and 0x1000, and
                    // an index of -1 adds nothing, the same bits as CNRT.
                    case 0: //FRA                   
                        sVal |= unchecked((short)(8 << 12));
                        break;
                    case 1:  //CNRT
                        sVal |= (0 << 12);
                        break;
                    case 2:  //UIC
                        sVal |= (4 << 12);
                        break;
                    case 3:  //FCALP
                        sVal |= unchecked((short)(12 << 12));
                        break;
                    case 4:  //BMS
                        sVal |= (2 << 12); //0x2000
                        break;
                    case 5: //CNRT Passenger
                        sVal |= (1 << 12); //0x1000
                        break;
                    case 6: //FRA2
                        sVal |= (6 << 12); //0x6000
                        break;
                    case 7: //UIC/ISR
                        sVal |= unchecked((short)(10 << 12)); //0xA000
                        break;
                }
                

                m_byteArrData[41] = (byte)(sVal & 0xff);
                m_byteArrData[40] = (byte)((sVal & 0xff00) >> 8);

                DialogResult = DialogResult.OK;
            }
            catch(Exception ex)
            {
                // A conversion failure, such as text outside the Int16 range, shows its message.
                // Fields already written stay in m_byteArrData, and the button's Cancel result
                // stands.
                MessageBox.Show(ex.Message, "Save EVR Thresholds and Parameters",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// The Leave handlers apply the same ranges as Save as soon as focus moves, so a bad entry
        /// is replaced by its default right away.
        /// </summary>
        private void periodicIntervalTextBox_Leave(object sender, EventArgs e)
        {
            ValidateThreshold(periodicIntervalTextBox, "Periodic Interval", 1, 900, PERIODIC_INTERVAL_DEFAULT);
        }
        private void bcThresTextBox_Leave(object sender, EventArgs e)
        {
            ValidateThreshold(bcThresTextBox, "Brake Cylinder", 1, 150, BC_THRESHOLD_DEFAULT);
        }
        private void bpThresTextBox_Leave(object sender, EventArgs e)
        {
            ValidateThreshold(bpThresTextBox, "Brake Pipe", 1, 150, BP_THRESHOLD_DEFAULT);
        }
        private void dbvThresTextBox_Leave(object sender, EventArgs e)
        {
            ValidateThreshold(dbvThresTextBox, "DBV", 1, 100, DBV_THRESHOLD_DEFAULT);
        }
        private void tmcThresTextBox_Leave(object sender, EventArgs e)
        {
            ValidateThreshold(tmcThresTextBox, "TMC", 0, 2000, TMC_THRESHOLD_DEFAULT);
        }
        private void speedTextBox_Leave(object sender, EventArgs e)
        {
            ValidateThreshold(speedTextBox, "Speed", 0.1f, 150, SPEED_THRESHOLD_DEFAULT);
        }
        /// <summary>
        /// The range follows the displayed unit: 760-1270 mm defaulting to 1016, or 30-50 in
        /// defaulting to 40.
        /// </summary>
        private void wheelDiaTextBox_Leave(object sender, EventArgs e)
        {
            if(Diameterlbl.Text.Contains("mm"))
                ValidateThreshold(wheelDiaTextBox, "Wheel Diameter", 760, 1270, 1016);
            else
                ValidateThreshold(wheelDiaTextBox, "Wheel Diameter", 30, 50, 40);
        }
        /// <summary>
        /// buttonOK packs only bit 0 of this value; Set stores the whole received type word here,
        /// and the Single/Dual buttons overwrite it with 0 or 1.
        /// </summary>
        private UInt16 m_usNCorderType = 0;
        /// <summary>
        /// Selecting Single clears the type to 0 and moves the yellow border onto this button;
        /// button36 is the Dual mirror and sets 1.
        /// </summary>
        private void button35_Click(object sender, EventArgs e)
        {
            //Single
            m_usNCorderType = 0;

            button35.FlatAppearance.BorderColor = Color.Yellow;
            button36.FlatAppearance.BorderColor = Color.White;
        }

        private void button36_Click(object sender, EventArgs e)
        {
            //Dual
            m_usNCorderType = 1;
            button35.FlatAppearance.BorderColor = Color.White;
            button36.FlatAppearance.BorderColor = Color.Yellow;
        }
        /// <summary>
        /// Switches the four analog threshold boxes together; speed and periodic interval are not
        /// affected.
        /// </summary>
        private void EnableAnalogThresholds(bool bVal_)
        {
            this.bcThresTextBox.Enabled = bVal_;
            this.bpThresTextBox.Enabled = bVal_;
            this.dbvThresTextBox.Enabled = bVal_;
            this.tmcThresTextBox.Enabled = bVal_;
        }
        /// <summary>
        /// Driven by the firmware's signal list: with no analog inputs, all four boxes are enabled.
        /// Otherwise the speed, BC and BP labels get description plus unit, so BC Pres with psi
        /// becomes BC Pres(psi). All four boxes are then disabled and reset to defaults. Each box
        /// whose key appears in a signal description is re-enabled and, when evr_ carries analog
        /// values, filled from evr_.analog at that signal's list position.
        /// </summary>
        private void CheckAnalogThresholds(string sFWVersion_, NforceMsging.cNforceMsging.EVR_THRESHOLDS evr_)
        {
            /*analog input widgetGroup has bc, bp, dbv and tmi. 
             * Other parameters are in another widgetGroup
             */
            cNCorderSignalDAO DAO = new cNCorderSignalDAO();
            List<cNCorderSignalRecord> analogInputs = DAO.GetSignals(sFWVersion_, WIDGET_GROUPS.WG_ANALOG_INPUT);
            if(analogInputs.Count > 0)
            {
                List<cNCorderSignalRecord> others = DAO.GetSignals(sFWVersion_, WIDGET_GROUPS.WG_LOOKUP_ONLY);
                for(int i = 0; i < others.Count; i++)
                {
                    // Only the first signal described as speed relabels the speed field.
                    if(others[i].sDesc.ToLower().Trim() == "speed")
                    {
                        this.labelThresholdSpeed.Text = others[i].sDesc + (others[i].sUnit.Length > 0 ? "(" + others[i].sUnit + ")" : "");
                        break;
                    }
                }
                for (int i = 0; i < analogInputs.Count; i++)
                {
                    string sTemp = analogInputs[i].sDesc;
                    sTemp = sTemp.ToLower().Trim();
                    if (sTemp == "bc pres")
                    {
                        this.labelThresholdBrakeCylinder.Text = analogInputs[i].sDesc + 
                            (analogInputs[i].sUnit.Length > 0 ? "(" + analogInputs[i].sUnit + ")" : "");
                    }
                    else if (sTemp == "bp pres")
                    {
                        this.labelThresholdBrakePipe.Text = analogInputs[i].sDesc +
                            (analogInputs[i].sUnit.Length > 0 ? "(" + analogInputs[i].sUnit + ")" : "");
                    }
                }
                this.EnableAnalogThresholds(false);
                // Type 999 also locks the TMC scale.
                if(DAO.GetNCorderType(sFWVersion_) == 999)
                    this.tmcScaleTextBox.Enabled = false;
                // sSigs and Threshold are parallel arrays: position j names the box for key j, so
                // their orders must match.
                string[] sSigs = {"bp pres", "bc pres", "dbv", "tmi"};
                MaskedTextBox[] Threshold = { this.bpThresTextBox, this.bcThresTextBox, this.dbvThresTextBox, this.tmcThresTextBox };

                //default      
                this.bcThresTextBox.Text = BC_THRESHOLD_DEFAULT.ToString();
                this.bpThresTextBox.Text = BP_THRESHOLD_DEFAULT.ToString();
                this.dbvThresTextBox.Text = DBV_THRESHOLD_DEFAULT.ToString();
                this.tmcThresTextBox.Text = TMC_THRESHOLD_DEFAULT.ToString();
                for (int i = 0; i < analogInputs.Count; i++)
                {
                    string sTemp = analogInputs[i].sDesc;
                    sTemp = sTemp.ToLower().ToLower();
                    for (int j = 0; j < sSigs.Length; j++)
                    {
                        if (sTemp.Contains(sSigs[j]))
                        {
                            Threshold[j].Enabled = true;
                            if (evr_.analog != null)//defaults have no analog values
                            {
                                if (sTemp == "dbv") //dbv has to be divided by sample period
                                    Threshold[j].Text = (evr_.analog[i] / 10).ToString();
                                else
                                    Threshold[j].Text = evr_.analog[i].ToString();
                            }
                            break;
                        }
                    }
                }//for
            } //if count
            else //no signals were retreived
            {
                this.EnableAnalogThresholds(true);
            }
        }
        bool m_bIsChamberTest;
        /// <summary>
        /// Loads a received record. It first resets every field to a default or NA, then overwrites
        /// the fields inside a try, so an exception part-way keeps the values already set and is
        /// logged instead of thrown. The group box is made visible at the end on every path.
        /// </summary>
        public void Set(NforceMsging.cNforceMsging.EVR_THRESHOLDS evr_)
        {
            //set default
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
   
            if (m_bIsChamberTest)
            {
                PeriodicIntervalBox.Enabled = false;
                PeriodicIntervalBox.Visible = true;
            }
            else
            {
                PeriodicIntervalBox.Enabled = true;
            }

            try
            { 
                // Values below 10 are raised to 10 and the field shows a tenth, so 7 shows 1 and
                // 600 shows 60.
                if (evr_.periodic < 10)
                {
                    evr_.periodic = 10;
                }
                periodicIntervalTextBox.Text = (evr_.periodic / 10).ToString();
                // Analog slots: 0 is BP, 1 is BC, 3 is DBV (stored ×10) and 5 is TMC.
                bpThresTextBox.Text = evr_.analog[0].ToString();
                bcThresTextBox.Text =  evr_.analog[1].ToString();
                dbvThresTextBox.Text = (evr_.analog[3] / 10).ToString();
                tmcThresTextBox.Text = (evr_.analog[5]).ToString();

                string sVersion = FormatFWVersion(m_iActualFWVersion);
                cNCorderSignalDAO DAO = new cNCorderSignalDAO();
                ushort nUnitType = (ushort)DAO.GetNCorderType(sVersion);
                // The signal database is consulted when the unit type is 999 or when the
                // SetMajorVersion number differs from the actual firmware.
                if (nUnitType == 999 || m_iMajorVersion != m_iActualFWVersion)
                {
                    this.CheckAnalogThresholds(sVersion, evr_);
                    //fw from eot does not report analog values
                }

                int Diam = evr_.wheelDia;
                // This only relabels. The conversions below test the label texts, which
                // CheckAnalogThresholds may already have rewritten from the database.
                if (MetricDisplay)
                {
                    labelThresholdSpeed.Text = "Speed (KPH)";
                    Diameterlbl.Text = "Diam (mm)";
                }

                if(labelThresholdSpeed.Text.ToLower().Contains("kph"))
                {
                    //Specs at:
                    //http://en.wikipedia.org/wiki/Miles_per_hour
                    double dKPH = evr_.speed * 0.1 * 1.609;
                    dKPH = Math.Round(dKPH / 0.5);
                    dKPH *= 0.5;
                    speedTextBox.Text = string.Format("{0:0.0}",dKPH);
                }
                else
                    speedTextBox.Text = (Convert.ToDecimal(evr_.speed) / 10).ToString("0.0");

                locoIdTextBox.Text = evr_.locoId.ToString();
                if (Diameterlbl.Text.Contains("mm"))
                {
                    // Converts counts to mm with one decimal: 400 counts at resolution 10 gives
                    // 400 × 254 / 10 = 10160, which becomes 1016.0.
                    double Mm = Math.Round(Diam * 254.0 / WheelDiamResolution);
                    Mm = Mm / 10.0;
                    wheelDiaTextBox.Text = Mm.ToString("0.0");
                }
                else if (WheelDiamResolution == 1000)
                    wheelDiaTextBox.Text = (Convert.ToDecimal(Diam) / WheelDiamResolution).ToString("0.000");
                else
                    wheelDiaTextBox.Text = (Convert.ToDecimal(Diam) / WheelDiamResolution).ToString("0.0");

                evrPprComboBox.Text = evr_.ppr.ToString();
                nbrAxlesTextBox.Text = evr_.nbrAxles.ToString();
                tmcScaleTextBox.Text = evr_.tmcScale.ToString();

                m_usNCorderType = evr_.ncorderType;
                // Bit 0 of the type word selects which button gets the yellow border.
                if ((evr_.ncorderType & 1) == 0) //single
                {
                    button35.FlatAppearance.BorderColor = Color.Yellow;
                    button36.FlatAppearance.BorderColor = Color.White;
                }
                else
                {
                    button35.FlatAppearance.BorderColor = Color.White;
                    button36.FlatAppearance.BorderColor = Color.Yellow;
                }

                // Vigilance decoding mirrors buttonOK's encoding. With bit 13 set, bits 14-15 pick
                // BMS (0), FRA2 (0x4000) or UIC/ISR (0x8000), and 0xE000 matches none, keeping the
                // default FRA. Without bit 13, 0xC000 is FCALP, 0x8000 is FRA, 0x4000 is UIC, and
                // 0 is CNRT, or CNRT Passenger when bit 12 is set.
                if ((evr_.ncorderType & 8192) == 8192)   // bit13
                {
                    if ((evr_.ncorderType & 49152) == 0)  //bit 15 and bit 14 is 0 with bit 13 is 1 
                    {
                        VigTimingComboBox.SelectedIndex = 4; //BMS                        
                    }
                    else if ((evr_.ncorderType & 49152) == (16384))
                    {
                        VigTimingComboBox.SelectedIndex = 6; //FRA2
                    }
                    else if ((evr_.ncorderType & 49152) == (32768))
                    {
                        VigTimingComboBox.SelectedIndex = 7; //UIC/ISR
                    }
                }
                else if ((evr_.ncorderType & 49152) == 49152)    // bit 15 and bit 14
                {
                    VigTimingComboBox.SelectedIndex = 3; //FCALP
                }
                else if ((evr_.ncorderType & 49152) == 32768) //1000 0000 0000 0000   //bit 15
                {
                    VigTimingComboBox.SelectedIndex = 0;   //FRA
                }                
                else if ((evr_.ncorderType & 49152) == 16384)   //0100 0000 0000 0000  //bit 14
                {
                    VigTimingComboBox.SelectedIndex = 2;  //UIC
                }
                else if ((evr_.ncorderType & 49152) == 0)  //bit 14 and bit 15
                {
                    if ((evr_.ncorderType & 4096) == 4096) //CNRT Passenger with bit 12
                    {
                        VigTimingComboBox.SelectedIndex = 5;
                    }
                    else
                    {
                        VigTimingComboBox.SelectedIndex = 1; //CNRT
                    }
                }

                //set eot type
                if ((evr_.ncorderType & 24) == 0) //not set or pulse
                {
                    // Bits 3-4 (mask 24) give the EOT index 0-3 directly, matching the << 3
                    // packing in buttonOK.
                    EotTypeComboBox.SelectedIndex = 0; //pulse
                }
                else if ((evr_.ncorderType & 24) == 8)
                {
                    EotTypeComboBox.SelectedIndex = 1; //TL II
                }
                else if ((evr_.ncorderType & 24) == 16)
                {
                    EotTypeComboBox.SelectedIndex = 2; //US&S
                }
                else if ((evr_.ncorderType & 24) == 24)
                {
                    EotTypeComboBox.SelectedIndex = 3; //NCA
                }

                // Each customer ID element is narrowed to one byte, and the 50-byte buffer is
                // decoded as ASCII. An ID longer than 50 throws into the catch, keeping the fields
                // loaded before it.
                byte[] bCustomerIdBuf = new byte[50];

                for (int i = 0; i < evr_.customerId.Length; i++)
                {
                    bCustomerIdBuf[i] = (byte)(evr_.customerId[i]);
                }

                customerIdTextBox.Text = System.Text.Encoding.ASCII.GetString(bCustomerIdBuf); ;

                // The CRC is shown as uppercase hex without padding; for example, 0x1A2 shows as
                // 1A2.
                string strCrcHex = string.Format("{0:X}", evr_.crc);
                textBoxCRCKey.Text = strCrcHex;
            }
            catch(Exception ex)
            {
                // Exceptions inside the try are written to the error log rather than shown to the
                // user.
                CErrorLog log = new CErrorLog();
                log.Write("FormEVRThresholds::Set Error: " + ex.Message);
            }
            PeriodicIntervalBox.Visible = true;
        }

        private void dbvThresTextBox_MaskInputRejected(object sender, MaskInputRejectedEventArgs e)
        {

        }

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The outer container for all inputs and buttons; Set toggles its Enabled for chamber
        /// tests and makes it visible at the end.
        /// </summary>
        private GroupBox PeriodicIntervalBox;
        private GroupBox groupBox6;
        private ComboBox EotTypeComboBox;
        private Button button36;
        private Button button35;
        private GroupBox groupBoxVigilanceTiming;
        private ComboBox VigTimingComboBox;
        private GroupBox groupBox3;
        private TextBox speedTextBox;
        private NumericUpDown tmcScaleTextBox;
        private Label label20;
        private NumericUpDown nbrAxlesTextBox;
        private TextBox wheelDiaTextBox;
        private ComboBox evrPprComboBox;
        private Label label19;
        private Label label18;
        private Label label16;
        private TextBox customerIdTextBox;
        private Label Diameterlbl;
        private MaskedTextBox locoIdTextBox;
        private Label label15;
        private MaskedTextBox tmcThresTextBox;
        private Label label9;
        private Label labelThresholdSpeed;
        private Label label4;
        private Label labelThresholdBrakePipe;
        private Label labelThresholdBrakeCylinder;
        private Label label1;
        private MaskedTextBox dbvThresTextBox;
        private MaskedTextBox bpThresTextBox;
        private MaskedTextBox bcThresTextBox;
        private MaskedTextBox periodicIntervalTextBox;
        private Button buttonDefaultThresholds;
        private Button buttonCancel;
        private Button buttonOK;
        private ToolTip toolTip1;
        private TextBox textBoxCRCKey;
        private Label labelCRCKey;

        /// <summary>
        /// Releases the container that owns toolTip1; the base Form disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: every control lives in PeriodicIntervalBox, which starts hidden. Save
        /// is the AcceptButton, so Enter runs buttonOK_Click. The masks limit the threshold boxes
        /// to 3-4 digits and Loco ID to 5, and the NumericUpDowns bound axles to 2-8 in steps of 2
        /// and TMC scale to 1000-5000.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.PeriodicIntervalBox = new GroupBox();
            this.textBoxCRCKey = new TextBox();
            this.labelCRCKey = new Label();
            this.groupBox6 = new GroupBox();
            this.EotTypeComboBox = new ComboBox();
            this.button36 = new Button();
            this.button35 = new Button();
            this.groupBoxVigilanceTiming = new GroupBox();
            this.VigTimingComboBox = new ComboBox();
            this.groupBox3 = new GroupBox();
            this.speedTextBox = new TextBox();
            this.tmcScaleTextBox = new NumericUpDown();
            this.label20 = new Label();
            this.nbrAxlesTextBox = new NumericUpDown();
            this.wheelDiaTextBox = new TextBox();
            this.evrPprComboBox = new ComboBox();
            this.label19 = new Label();
            this.label18 = new Label();
            this.label16 = new Label();
            this.customerIdTextBox = new TextBox();
            this.Diameterlbl = new Label();
            this.locoIdTextBox = new MaskedTextBox();
            this.label15 = new Label();
            this.tmcThresTextBox = new MaskedTextBox();
            this.label9 = new Label();
            this.labelThresholdSpeed = new Label();
            this.label4 = new Label();
            this.labelThresholdBrakePipe = new Label();
            this.labelThresholdBrakeCylinder = new Label();
            this.label1 = new Label();
            this.dbvThresTextBox = new MaskedTextBox();
            this.bpThresTextBox = new MaskedTextBox();
            this.bcThresTextBox = new MaskedTextBox();
            this.periodicIntervalTextBox = new MaskedTextBox();
            this.buttonDefaultThresholds = new Button();
            this.buttonCancel = new Button();
            this.buttonOK = new Button();
            this.toolTip1 = new ToolTip(this.components);
            this.PeriodicIntervalBox.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBoxVigilanceTiming.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tmcScaleTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbrAxlesTextBox)).BeginInit();
            this.SuspendLayout();
            // 
            // PeriodicIntervalBox
            // 
            this.PeriodicIntervalBox.Controls.Add(this.textBoxCRCKey);
            this.PeriodicIntervalBox.Controls.Add(this.labelCRCKey);
            this.PeriodicIntervalBox.Controls.Add(this.groupBox6);
            this.PeriodicIntervalBox.Controls.Add(this.groupBoxVigilanceTiming);
            this.PeriodicIntervalBox.Controls.Add(this.groupBox3);
            this.PeriodicIntervalBox.Controls.Add(this.buttonDefaultThresholds);
            this.PeriodicIntervalBox.Controls.Add(this.buttonCancel);
            this.PeriodicIntervalBox.Controls.Add(this.buttonOK);
            this.PeriodicIntervalBox.Location = new Point(12, 5);
            this.PeriodicIntervalBox.Name = "PeriodicIntervalBox";
            this.PeriodicIntervalBox.Size = new Size(384, 484);
            this.PeriodicIntervalBox.TabIndex = 54;
            this.PeriodicIntervalBox.TabStop = false;
            this.PeriodicIntervalBox.Visible = false;
            // 
            // textBoxCRCKey
            // 
            this.textBoxCRCKey.Location = new Point(260, 208);
            this.textBoxCRCKey.MaxLength = 15;
            this.textBoxCRCKey.Name = "textBoxCRCKey";
            this.textBoxCRCKey.ReadOnly = true;
            this.textBoxCRCKey.Size = new Size(50, 20);
            this.textBoxCRCKey.TabIndex = 86;
            // 
            // labelCRCKey
            // 
            this.labelCRCKey.AutoSize = true;
            this.labelCRCKey.Location = new Point(202, 212);
            this.labelCRCKey.Name = "labelCRCKey";
            this.labelCRCKey.Size = new Size(52, 13);
            this.labelCRCKey.TabIndex = 85;
            this.labelCRCKey.Text = "CRC/Key";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.EotTypeComboBox);
            this.groupBox6.Controls.Add(this.button36);
            this.groupBox6.Controls.Add(this.button35);
            this.groupBox6.Location = new Point(11, 245);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new Size(362, 156);
            this.groupBox6.TabIndex = 84;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "EOT Type";
            // 
            // EotTypeComboBox
            // 
            this.EotTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.EotTypeComboBox.FormattingEnabled = true;
            this.EotTypeComboBox.Items.AddRange(new object[] {
            "Pulse",
            "TrainLink II",
            "US&S",
            "NCA"});
            this.EotTypeComboBox.Location = new Point(17, 17);
            this.EotTypeComboBox.Name = "EotTypeComboBox";
            this.EotTypeComboBox.Size = new Size(110, 21);
            this.EotTypeComboBox.TabIndex = 81;
            // 
            // button36
            // 
            this.button36.BackColor = SystemColors.Control;
            this.button36.FlatAppearance.BorderColor = Color.White;
            this.button36.FlatAppearance.BorderSize = 5;
            this.button36.FlatStyle = FlatStyle.Flat;
            this.button36.ForeColor = SystemColors.ControlText;
            this.button36.Image = Resources._920_0005_000_color;
            this.button36.Location = new Point(161, 44);
            this.button36.Name = "button36";
            this.button36.Size = new Size(110, 90);
            this.button36.TabIndex = 76;
            this.button36.UseVisualStyleBackColor = false;
            this.button36.Click += new EventHandler(this.button36_Click);
            // 
            // button35
            // 
            this.button35.FlatAppearance.BorderColor = Color.White;
            this.button35.FlatAppearance.BorderSize = 5;
            this.button35.FlatStyle = FlatStyle.Flat;
            this.button35.Image = Resources._920_0001_000_color;
            this.button35.Location = new Point(18, 44);
            this.button35.Name = "button35";
            this.button35.Size = new Size(110, 90);
            this.button35.TabIndex = 75;
            this.button35.UseVisualStyleBackColor = true;
            this.button35.Click += new EventHandler(this.button35_Click);
            // 
            // groupBoxVigilanceTiming
            // 
            this.groupBoxVigilanceTiming.Controls.Add(this.VigTimingComboBox);
            this.groupBoxVigilanceTiming.Location = new Point(11, 190);
            this.groupBoxVigilanceTiming.Name = "groupBoxVigilanceTiming";
            this.groupBoxVigilanceTiming.Size = new Size(146, 49);
            this.groupBoxVigilanceTiming.TabIndex = 83;
            this.groupBoxVigilanceTiming.TabStop = false;
            this.groupBoxVigilanceTiming.Text = "Vigilance Timing";
            // 
            // VigTimingComboBox
            // 
            this.VigTimingComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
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
            this.VigTimingComboBox.Location = new Point(17, 19);
            this.VigTimingComboBox.Name = "VigTimingComboBox";
            this.VigTimingComboBox.Size = new Size(110, 21);
            this.VigTimingComboBox.TabIndex = 78;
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
            this.groupBox3.Location = new Point(10, 14);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(364, 175);
            this.groupBox3.TabIndex = 82;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "NCorder Thresholds and Parameters";
            // 
            // speedTextBox
            // 
            this.speedTextBox.Location = new Point(120, 148);
            this.speedTextBox.MaxLength = 15;
            this.speedTextBox.Name = "speedTextBox";
            this.speedTextBox.Size = new Size(40, 20);
            this.speedTextBox.TabIndex = 72;
            this.speedTextBox.Leave += new EventHandler(this.speedTextBox_Leave);
            // 
            // tmcScaleTextBox
            // 
            this.tmcScaleTextBox.Location = new Point(250, 123);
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
            this.tmcScaleTextBox.Size = new Size(50, 20);
            this.tmcScaleTextBox.TabIndex = 71;
            this.tmcScaleTextBox.Value = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new Point(190, 123);
            this.label20.Name = "label20";
            this.label20.Size = new Size(60, 13);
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
            this.nbrAxlesTextBox.Location = new Point(250, 73);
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
            this.nbrAxlesTextBox.Size = new Size(50, 20);
            this.nbrAxlesTextBox.TabIndex = 8;
            this.nbrAxlesTextBox.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // wheelDiaTextBox
            // 
            this.wheelDiaTextBox.Location = new Point(250, 48);
            this.wheelDiaTextBox.MaxLength = 15;
            this.wheelDiaTextBox.Name = "wheelDiaTextBox";
            this.wheelDiaTextBox.Size = new Size(50, 20);
            this.wheelDiaTextBox.TabIndex = 7;
            this.wheelDiaTextBox.Leave += new EventHandler(this.wheelDiaTextBox_Leave);
            // 
            // evrPprComboBox
            // 
            this.evrPprComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.evrPprComboBox.FormattingEnabled = true;
            this.evrPprComboBox.Items.AddRange(new object[] {
            "20",
            "60",
            "120",
            "200",
            "500"});
            this.evrPprComboBox.Location = new Point(250, 98);
            this.evrPprComboBox.Name = "evrPprComboBox";
            this.evrPprComboBox.Size = new Size(50, 21);
            this.evrPprComboBox.TabIndex = 9;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new Point(190, 75);
            this.label19.Name = "label19";
            this.label19.Size = new Size(57, 13);
            this.label19.TabIndex = 69;
            this.label19.Text = "Num Axles";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new Point(190, 100);
            this.label18.Name = "label18";
            this.label18.Size = new Size(29, 13);
            this.label18.TabIndex = 68;
            this.label18.Text = "PPR";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new Point(190, 150);
            this.label16.Name = "label16";
            this.label16.Size = new Size(45, 13);
            this.label16.TabIndex = 66;
            this.label16.Text = "Cust. ID";
            // 
            // customerIdTextBox
            // 
            this.customerIdTextBox.Location = new Point(250, 148);
            this.customerIdTextBox.MaxLength = 15;
            this.customerIdTextBox.Name = "customerIdTextBox";
            this.customerIdTextBox.Size = new Size(100, 20);
            this.customerIdTextBox.TabIndex = 10;
            // 
            // Diameterlbl
            // 
            this.Diameterlbl.AutoSize = true;
            this.Diameterlbl.Location = new Point(190, 50);
            this.Diameterlbl.Name = "Diameterlbl";
            this.Diameterlbl.Size = new Size(48, 13);
            this.Diameterlbl.TabIndex = 63;
            this.Diameterlbl.Text = "Diam (in)";
            // 
            // locoIdTextBox
            // 
            this.locoIdTextBox.Location = new Point(250, 23);
            this.locoIdTextBox.Mask = "00000";
            this.locoIdTextBox.Name = "locoIdTextBox";
            this.locoIdTextBox.Size = new Size(50, 20);
            this.locoIdTextBox.TabIndex = 6;
            this.locoIdTextBox.ValidatingType = typeof(int);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new Point(190, 25);
            this.label15.Name = "label15";
            this.label15.Size = new Size(45, 13);
            this.label15.TabIndex = 61;
            this.label15.Text = "Loco ID";
            // 
            // tmcThresTextBox
            // 
            this.tmcThresTextBox.Location = new Point(120, 123);
            this.tmcThresTextBox.Mask = "0000";
            this.tmcThresTextBox.Name = "tmcThresTextBox";
            this.tmcThresTextBox.Size = new Size(40, 20);
            this.tmcThresTextBox.TabIndex = 4;
            this.tmcThresTextBox.Text = "1";
            this.tmcThresTextBox.ValidatingType = typeof(int);
            this.tmcThresTextBox.Leave += new EventHandler(this.tmcThresTextBox_Leave);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(16, 125);
            this.label9.Name = "label9";
            this.label9.Size = new Size(64, 13);
            this.label9.TabIndex = 60;
            this.label9.Text = "TMC (amps)";
            // 
            // labelThresholdSpeed
            // 
            this.labelThresholdSpeed.AutoSize = true;
            this.labelThresholdSpeed.Location = new Point(15, 150);
            this.labelThresholdSpeed.Name = "labelThresholdSpeed";
            this.labelThresholdSpeed.Size = new Size(71, 13);
            this.labelThresholdSpeed.TabIndex = 59;
            this.labelThresholdSpeed.Text = "Speed (MPH)";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(16, 100);
            this.label4.Name = "label4";
            this.label4.Size = new Size(60, 13);
            this.label4.TabIndex = 58;
            this.label4.Text = "DBV (volts)";
            // 
            // labelThresholdBrakePipe
            // 
            this.labelThresholdBrakePipe.AutoSize = true;
            this.labelThresholdBrakePipe.Location = new Point(16, 75);
            this.labelThresholdBrakePipe.Name = "labelThresholdBrakePipe";
            this.labelThresholdBrakePipe.Size = new Size(81, 13);
            this.labelThresholdBrakePipe.TabIndex = 57;
            this.labelThresholdBrakePipe.Text = "Brake Pipe (psi)";
            // 
            // labelThresholdBrakeCylinder
            // 
            this.labelThresholdBrakeCylinder.AutoSize = true;
            this.labelThresholdBrakeCylinder.Location = new Point(16, 50);
            this.labelThresholdBrakeCylinder.Name = "labelThresholdBrakeCylinder";
            this.labelThresholdBrakeCylinder.Size = new Size(97, 13);
            this.labelThresholdBrakeCylinder.TabIndex = 56;
            this.labelThresholdBrakeCylinder.Text = "Brake Cylinder (psi)";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(16, 25);
            this.label1.Name = "label1";
            this.label1.Size = new Size(73, 13);
            this.label1.TabIndex = 55;
            this.label1.Text = "Interval (secs)";
            // 
            // dbvThresTextBox
            // 
            this.dbvThresTextBox.Location = new Point(120, 98);
            this.dbvThresTextBox.Mask = "000";
            this.dbvThresTextBox.Name = "dbvThresTextBox";
            this.dbvThresTextBox.Size = new Size(40, 20);
            this.dbvThresTextBox.TabIndex = 3;
            this.dbvThresTextBox.Text = "1";
            this.dbvThresTextBox.ValidatingType = typeof(int);
            this.dbvThresTextBox.MaskInputRejected += new MaskInputRejectedEventHandler(this.dbvThresTextBox_MaskInputRejected);
            this.dbvThresTextBox.Leave += new EventHandler(this.dbvThresTextBox_Leave);
            // 
            // bpThresTextBox
            // 
            this.bpThresTextBox.Location = new Point(120, 73);
            this.bpThresTextBox.Mask = "000";
            this.bpThresTextBox.Name = "bpThresTextBox";
            this.bpThresTextBox.Size = new Size(40, 20);
            this.bpThresTextBox.TabIndex = 2;
            this.bpThresTextBox.Text = "1";
            this.bpThresTextBox.ValidatingType = typeof(int);
            this.bpThresTextBox.Leave += new EventHandler(this.bpThresTextBox_Leave);
            // 
            // bcThresTextBox
            // 
            this.bcThresTextBox.Location = new Point(120, 48);
            this.bcThresTextBox.Mask = "000";
            this.bcThresTextBox.Name = "bcThresTextBox";
            this.bcThresTextBox.Size = new Size(40, 20);
            this.bcThresTextBox.TabIndex = 1;
            this.bcThresTextBox.Text = "1";
            this.bcThresTextBox.ValidatingType = typeof(int);
            this.bcThresTextBox.Leave += new EventHandler(this.bcThresTextBox_Leave);
            // 
            // periodicIntervalTextBox
            // 
            this.periodicIntervalTextBox.Location = new Point(120, 23);
            this.periodicIntervalTextBox.Mask = "0000";
            this.periodicIntervalTextBox.Name = "periodicIntervalTextBox";
            this.periodicIntervalTextBox.Size = new Size(40, 20);
            this.periodicIntervalTextBox.TabIndex = 0;
            this.periodicIntervalTextBox.Text = "60";
            this.periodicIntervalTextBox.ValidatingType = typeof(int);
            this.periodicIntervalTextBox.Leave += new EventHandler(this.periodicIntervalTextBox_Leave);
            // 
            // buttonDefaultThresholds
            // 
            this.buttonDefaultThresholds.Location = new Point(159, 419);
            this.buttonDefaultThresholds.Name = "buttonDefaultThresholds";
            this.buttonDefaultThresholds.Size = new Size(70, 46);
            this.buttonDefaultThresholds.TabIndex = 73;
            this.buttonDefaultThresholds.Text = "Default";
            this.buttonDefaultThresholds.UseVisualStyleBackColor = true;
            this.buttonDefaultThresholds.Click += new EventHandler(this.buttonDefaultThresholds_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(10, 419);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(70, 46);
            this.buttonCancel.TabIndex = 10;
            this.buttonCancel.Text = "Close";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = DialogResult.Cancel;
            this.buttonOK.Location = new Point(303, 419);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(70, 46);
            this.buttonOK.TabIndex = 9;
            this.buttonOK.Text = "Save";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // FormEVRThresholds
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoValidate = AutoValidate.Disable;
            this.CancelButton = this.buttonCancel;
            this.CausesValidation = false;
            this.ClientSize = new Size(409, 501);
            this.Controls.Add(this.PeriodicIntervalBox);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormEVRThresholds";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "EVR Thresholds and Parameters";
            this.TopMost = true;
            this.PeriodicIntervalBox.ResumeLayout(false);
            this.PeriodicIntervalBox.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBoxVigilanceTiming.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tmcScaleTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbrAxlesTextBox)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
