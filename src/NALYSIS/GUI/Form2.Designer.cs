namespace NALYSIS.GUI
{
    public partial class Form2 : System.Windows.Forms.Form
    {
        public void GetSpareSigDescription(int index)
        {
            int i = 0;
            NALYSIS.Devices.cEventRecorder theCEventRecorder = new NALYSIS.Devices.cEventRecorder();
            theCEventRecorder.PopulateAnalogInSpareList();
            theCEventRecorder.PopulateDigitalInSpareList();

            for (i = 0; i < theCEventRecorder.AnalogInSpareList.Count; i++)
            {
                this.AnalogInSpare1ComBox.Items.Add(theCEventRecorder.AnalogInSpareList[i]);
                this.AnalogInSpare2ComBox.Items.Add(theCEventRecorder.AnalogInSpareList[i]);
                this.AnalogInSpare3ComBox.Items.Add(theCEventRecorder.AnalogInSpareList[i]);
                this.AnalogInSpare4ComBox.Items.Add(theCEventRecorder.AnalogInSpareList[i]);
            }
            System.Windows.Forms.ComboBox[] ComBoxList = new System.Windows.Forms.ComboBox[18] { this.DigitalInSpare1ComBox, this.DigitalInSpare2ComBox, this.DigitalInSpare3ComBox, this.DigitalInSpare4ComBox, this.DigitalInSpare5ComBox, this.DigitalInSpare6ComBox, this.DigitalInSpare7ComBox, this.DigitalInSpare8ComBox, this.DigitalInSpare9ComBox, this.DigitalInSpare10ComBox, this.DigitalInSpare11ComBox, this.DigitalInSpare12ComBox, this.DigitalInSpare13ComBox, this.DigitalInSpare14ComBox, this.DigitalInSpare15ComBox, this.DigitalInSpare16ComBox, this.DigitalInSpare17ComBox, this.DigitalInSpare18ComBox };
            for (i = 0; i < theCEventRecorder.DigitalInSpareList.Count; i++)
            {
                for (int k=0; k<=17; k++)
                {
                    ComBoxList[k].Items.Add(theCEventRecorder.DigitalInSpareList[i]);
                }
            }

            try
            {
                this.AnalogInSpare1ComBox.SelectedIndex = theMainForm.nforceMsging.EvrSpareSignals.anaInDesc[0];
                this.AnalogInSpare2ComBox.SelectedIndex = theMainForm.nforceMsging.EvrSpareSignals.anaInDesc[1];
                this.AnalogInSpare3ComBox.SelectedIndex = theMainForm.nforceMsging.EvrSpareSignals.anaInDesc[2];

                if (AnalogInSpare4ComBox.FindString("TMC(A)") > (-1))
                {
                    this.AnalogInSpare4ComBox.SelectedIndex = AnalogInSpare4ComBox.FindString("TMC(A)");
                    this.AnalogInSpare4ComBox.Enabled = false;
                }
                else
                {
                    this.AnalogInSpare4ComBox.SelectedIndex = (theMainForm.nforceMsging.EvrSpareSignals.anaInDesc[3] <= (AnalogInSpare4ComBox.Items.Count - 1)) ? theMainForm.nforceMsging.EvrSpareSignals.anaInDesc[3] : 0;
                    this.AnalogInSpare4ComBox.Enabled = true;
                }

                for (int i1 = 0; i1 < ComBoxList.Length; i1++)
                    if (theMainForm.nforceMsging.EvrSpareSignals.digInDesc[i1] < ComBoxList[i1].Items.Count)
                        ComBoxList[i1].SelectedIndex = theMainForm.nforceMsging.EvrSpareSignals.digInDesc[i1];
            }
            catch (System.Exception x)
            {
                NALYSIS.FileIO.CErrorLog theErrorLog = new NALYSIS.FileIO.CErrorLog();
                theErrorLog.Write("Panels::GetSpareSigDescription Error: " + x.Message);
            }
        }

        private void button34_Click(object sender, System.EventArgs e)
        {
            byte[] transmitArr = new byte[50];
            int i = 0;
            System.Windows.Forms.ComboBox[] analogList = new System.Windows.Forms.ComboBox[3] { this.AnalogInSpare1ComBox, this.AnalogInSpare2ComBox, this.AnalogInSpare3ComBox };

            foreach (System.Windows.Forms.ComboBox cb in analogList)
            {
                switch (cb.SelectedIndex)
                {
                    case 1:
                        {
                            transmitArr[i++] = 1; // Caboose
                        }
                        break;

                    case 2:
                    case 3:
                        {
                            transmitArr[i++] = 3; // Coupler
                        }
                        break;

                    case 4:
                        {
                            transmitArr[i++] = 4; // BC
                        }
                        break;

                    case 5:
                    case 6:
                    case 9:
                    case 10:
                        {
                            transmitArr[i++] = 5; // BP
                        }
                        break;

                    default:
                        {
                            transmitArr[i++] = 0; // None
                        }
                        break;
                }
            }
            transmitArr[i++] = (byte)2; // 0x2 is the command for Spare sig setting

            transmitArr[i++] = (byte)this.AnalogInSpare1ComBox.SelectedIndex;
            transmitArr[i++] = (byte)this.AnalogInSpare2ComBox.SelectedIndex;
            transmitArr[i++] = (byte)this.AnalogInSpare3ComBox.SelectedIndex;
            transmitArr[i++] = (byte)this.AnalogInSpare4ComBox.SelectedIndex;

            for (int j = 8; j < 12; j++) transmitArr[i++] = 0xaa;

            transmitArr[i++] = (byte)this.DigitalInSpare1ComBox.SelectedIndex;
            transmitArr[i++] = (byte)this.DigitalInSpare2ComBox.SelectedIndex;
            transmitArr[i++] = (byte)this.DigitalInSpare3ComBox.SelectedIndex;
            transmitArr[i++] = (byte)this.DigitalInSpare4ComBox.SelectedIndex;
            transmitArr[i++] = (byte)this.DigitalInSpare5ComBox.SelectedIndex;
            transmitArr[i++] = (byte)this.DigitalInSpare6ComBox.SelectedIndex;
            transmitArr[i++] = (byte)this.DigitalInSpare7ComBox.SelectedIndex;
            transmitArr[i++] = (byte)this.DigitalInSpare8ComBox.SelectedIndex;
            transmitArr[i++] = (byte)this.DigitalInSpare9ComBox.SelectedIndex;
            transmitArr[i++] = (byte)this.DigitalInSpare10ComBox.SelectedIndex;
            transmitArr[i++] = (byte)this.DigitalInSpare11ComBox.SelectedIndex;
            transmitArr[i++] = (byte)this.DigitalInSpare12ComBox.SelectedIndex;
            transmitArr[i++] = (byte)this.DigitalInSpare13ComBox.SelectedIndex;
            transmitArr[i++] = (byte)this.DigitalInSpare14ComBox.SelectedIndex;
            transmitArr[i++] = (byte)this.DigitalInSpare15ComBox.SelectedIndex;
            transmitArr[i++] = (byte)this.DigitalInSpare16ComBox.SelectedIndex;
            transmitArr[i++] = (byte)this.DigitalInSpare17ComBox.SelectedIndex;
            transmitArr[i++] = (byte)this.DigitalInSpare18ComBox.SelectedIndex;

            theMainForm.nforceMsging.Payload = transmitArr;
            if (sender == null)
                fhandle.Write(fs, (uint)transmitArr.Length, transmitArr);
            else
                theMainForm.nforceMsging.PushIntoBuffer(0x4d, theMainForm.nforceMsging.MsgBuf);
        }

        private void button35_Click(object sender, System.EventArgs e) // Changing nCorder to Dd18 Non-Transmitting type 
        {
            theMainForm.nforceMsging.EvrThresholds.ncorderType = 0;
            button35.FlatAppearance.BorderColor = System.Drawing.Color.Yellow;
            button36.FlatAppearance.BorderColor = System.Drawing.Color.White;

        }

        private void button36_Click(object sender, System.EventArgs e) // Changing nCorder to Dd18 Transmitting type 
        {
            theMainForm.nforceMsging.EvrThresholds.ncorderType = 1;
            button35.FlatAppearance.BorderColor = System.Drawing.Color.White;
            button36.FlatAppearance.BorderColor = System.Drawing.Color.Yellow;
        }

        private void button38_Click(object sender, System.EventArgs e)
        {
            theMainForm.OpenMsgPanel("Waiting for CPU Response, Please Wait...");
            string sPulseCountforChange;
            if (System.Convert.ToInt16(this.NfPprComboBox.Text) < 100)
            {
                sPulseCountforChange = "SA 0" + this.NfPprComboBox.Text;
            }
            else
            {
                sPulseCountforChange = "SA " + this.NfPprComboBox.Text;
            }
            
            System.Text.ASCIIEncoding enc = new System.Text.ASCIIEncoding();
            theMainForm.nforceMsging.Payload = enc.GetBytes(sPulseCountforChange);            
            theMainForm.nforceMsging.PushIntoBuffer(0x33, theMainForm.nforceMsging.MsgBuf);
            this.Refresh();    

            CloseWheelDiaSelect();
            theMainForm.CloseMsgPanel();
        }

        private void button39_Click(object sender, System.EventArgs e)
        {
            byte[] transmitArr = new byte[50];
            fhandle = new NALYSIS.FileIO.cFileHandle();
            this.openFileDialog1.Filter = "Binary File (*.bin)|*.bin";
            this.openFileDialog1.FileName = ""; // Default File name to read from
            if (this.openFileDialog1.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return;

            fhandle.Open(this.openFileDialog1.FileName, out fs, 2);

            try
            {
                fhandle.Read(fs, transmitArr.Length, transmitArr);
            }
            catch (System.Exception x)
            {
                NALYSIS.FileIO.CErrorLog theErrorLog = new NALYSIS.FileIO.CErrorLog();
                theErrorLog.Write("Panels::Button39 Error: " + x.Message);
            }

            try
            {
                this.AnalogInSpare1ComBox.SelectedIndex = transmitArr[4];
                this.AnalogInSpare2ComBox.SelectedIndex = transmitArr[5];
                this.AnalogInSpare3ComBox.SelectedIndex = transmitArr[6];
                this.AnalogInSpare4ComBox.SelectedIndex = transmitArr[7];

                this.DigitalInSpare1ComBox.SelectedIndex = transmitArr[12];
                this.DigitalInSpare2ComBox.SelectedIndex = transmitArr[13];
                this.DigitalInSpare3ComBox.SelectedIndex = transmitArr[14];
                this.DigitalInSpare4ComBox.SelectedIndex = transmitArr[15];
                this.DigitalInSpare5ComBox.SelectedIndex = transmitArr[16];
                this.DigitalInSpare6ComBox.SelectedIndex = transmitArr[17];
                this.DigitalInSpare7ComBox.SelectedIndex = transmitArr[18];
                this.DigitalInSpare8ComBox.SelectedIndex = transmitArr[19];
                this.DigitalInSpare9ComBox.SelectedIndex = transmitArr[20];
                this.DigitalInSpare10ComBox.SelectedIndex = transmitArr[21];
                this.DigitalInSpare11ComBox.SelectedIndex = transmitArr[22];
                this.DigitalInSpare12ComBox.SelectedIndex = transmitArr[23];
                this.DigitalInSpare13ComBox.SelectedIndex = transmitArr[24];
                this.DigitalInSpare14ComBox.SelectedIndex = transmitArr[25];
                this.DigitalInSpare15ComBox.SelectedIndex = transmitArr[26];
                this.DigitalInSpare16ComBox.SelectedIndex = transmitArr[27];
                this.DigitalInSpare17ComBox.SelectedIndex = transmitArr[28];
                this.DigitalInSpare18ComBox.SelectedIndex = transmitArr[29];

            }
            catch (System.Exception x)
            {
                NALYSIS.FileIO.CErrorLog theErrorLog = new NALYSIS.FileIO.CErrorLog();
                theErrorLog.Write("Panels::button39 Error: " + x.Message);
            }
            fhandle.Close(fs);
        } 

        private void button40_Click(object sender, System.EventArgs e)
        {
            this.saveFileDialog1.Filter = "Binary File (*.bin)|*.bin";
            this.saveFileDialog1.Title = "SYDENOR Binary File";
            this.saveFileDialog1.FileName = "SignalSetup.bin"; // Default File name to save to
            if (this.saveFileDialog1.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return;

            fhandle = new NALYSIS.FileIO.cFileHandle();
            fhandle.Open(this.saveFileDialog1.FileName, out fs, 0); // mode = 0 to Write & Read
            button34_Click(null, null);
            fhandle.Close(fs);
        }

        private void button41_Click(object sender, System.EventArgs e)
        {
            System.Int32 i, iCount;
            iCount = PanelPlotItemCheckedListBox.Items.Count;
            for (i = 1; i < iCount; i++)
            {
                try
                {
                    this.PanelPlotItemCheckedListBox.SetItemCheckState(i, System.Windows.Forms.CheckState.Unchecked);
                }
                catch (System.Exception x)
                {
                    NALYSIS.FileIO.CErrorLog theErrorLog = new NALYSIS.FileIO.CErrorLog();
                    theErrorLog.Write("Panels::button41 Error: " + x.Message);
                }                
            }
        }

        private void button43_Click(object sender, System.EventArgs e)
        {
            Constants.SERIAL_SETTINGS settings = this.GetSetupInfo();
            settings.pressUnits = (byte)this.PressUnitsComboBox.SelectedIndex;
            if (this.MetricComboBox.SelectedIndex == 0)
            {
                settings.evrMetric = false;                
            }
            else
            {
                settings.evrMetric = true;
            }
            this.SaveSetupInfo(ref settings);
        }

        private void button28_Click(object sender, System.EventArgs e)
        {
        }

        private void button30_Click(object sender, System.EventArgs e)
        {

        }

        private bool ValidateThreshold(System.Windows.Forms.Control txtbox, string sFieldName_, float fMinThreshold_, float fMaxThreshold_, float fDefaultVal_)
        {
            string strNumber = txtbox.Text;           
            float fVal;
            bool blValid = false;
           
            if (float.TryParse(strNumber, out fVal))
            {
                if (fVal >= fMinThreshold_ && fVal <= fMaxThreshold_)
                {
                    blValid = true;       
                }                     
                else
                {
                    txtbox.Text = fDefaultVal_.ToString();
                }
            }
            else
            {
                txtbox.Text = fDefaultVal_.ToString();
            }
            
            if (blValid == false)
            {                
                System.Windows.Forms.MessageBox.Show(string.Format("Entered value must be within {0:0.0} to {1:0.0} for {2}.\nDefaulting to {3:0.0}.", fMinThreshold_,
                  fMaxThreshold_, sFieldName_, fDefaultVal_), "Invalid Entry", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                txtbox.Focus();
            }

            return blValid;
        }

        private void periodicIntervalTextBox_Leave(object sender, System.EventArgs e)
        {
            ValidateThreshold(this.periodicIntervalTextBox, "Periodic Interval", 1f, 900f, 720f);
        }

        private void bcThresTextBox_Leave(object sender, System.EventArgs e)
        {
            ValidateThreshold(this.bcThresTextBox, "Brake Cylinder", 1f, 150f, 2f);
        }

        private void bpThresTextBox_Leave(object sender, System.EventArgs e)
        {
            ValidateThreshold(this.bpThresTextBox, "Brake Pipe", 1f, 150f, 2f);
        }

        private void dbvThresTextBox_Leave(object sender, System.EventArgs e)
        {
            ValidateThreshold(this.dbvThresTextBox, "DBV", 1f, 100f, 5f);
        }

        private void tmcThresTextBox_Leave(object sender, System.EventArgs e)
        {
            ValidateThreshold(this.tmcThresTextBox, "TMC", 0f, 2000f, 100f);
        }

        private void speedTextBox_Leave(object sender, System.EventArgs e)
        {
            ValidateThreshold(this.speedTextBox, "Speed", 0.1f, 150f, 1f);
        }

        private void PanelPlotItemCheckedListBox_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
        {
            if (this.PanelPlotItemCheckedListBox.GetItemCheckState(e.Index) == System.Windows.Forms.CheckState.Indeterminate)
            {
                System.Windows.Forms.MessageBox.Show("This item cannot be de-selected", "Plot Signals", System.Windows.Forms.MessageBoxButtons.OK);
                e.NewValue = e.CurrentValue;
            }
        }


        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
