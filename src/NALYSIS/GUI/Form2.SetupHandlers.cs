/*
 * Drives a setup dialog for a serial-connected recorder. It fills threshold labels and default
 * values from signal records looked up by firmware version, and it keeps a SERIAL_SETTINGS struct
 * stored as raw bytes in setup.dat. It also opens and closes the serial link and starts receive
 * threads on the main form, and it builds ASCII commands or packed binary payloads for device
 * settings. Every device command goes through theMainForm.nforceMsging: each handler assigns
 * Payload first, then calls PushIntoBuffer and, for some commands, SendNforceCommand. Several
 * handlers re-read setup.dat through GetSetupInfo, change one field and write the whole struct
 * back with SaveSetupInfo, while others only set flags that callers read through the public
 * getters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Threading;

using System.IO;
using System.Management;
using System.Runtime.InteropServices;
using NALYSIS;
using NALYSIS.FileIO;
using STRUCTARRAY;
using static NALYSIS.Constants;
using LicenceKey;
using TcpClientServer;
namespace NALYSIS.GUI{
    public partial class Form2 : System.Windows.Forms.Form{
        /// <summary>
        /// Call this to setup the analog input thresholds
        /// </summary>
        private void CheckAnalogThresholds(string sFWVersion_)
        {
            // The analog input records for this firmware version decide which branch runs; an
            // empty list skips all label and box setup and goes straight to
            // EnableAnalogThresholds(true).
            NALYSIS.DataAccessLayer.cNCorderSignalDAO signalDAO = new NALYSIS.DataAccessLayer.cNCorderSignalDAO();
            List<NALYSIS.DataAccessLayer.cNCorderSignalRecord> analogSignalsList = signalDAO.GetSignals(
                sFWVersion_, NALYSIS.DataAccessLayer.WIDGET_GROUPS.WG_ANALOG_INPUT);
            // Everything up to the final else assumes at least one analog input exists, including
            // the per-signal loop that indexes the stored thresholds by position in
            // analogSignalsList.
            if (analogSignalsList.Count > 0)
            {
                //Set the lables for threshold measurements
                List<NALYSIS.DataAccessLayer.cNCorderSignalRecord> thresholdList = signalDAO.GetSignals(
                    sFWVersion_, NALYSIS.DataAccessLayer.WIDGET_GROUPS.WG_LOOKUP_ONLY);
                // Finds the first lookup-only record whose description, lower-cased and trimmed,
                // equals "speed"; for example sDesc "Speed" with sUnit "mph" gives "Speed(mph)",
                // and an empty unit gives just "Speed". If no record matches, the label keeps its
                // designer text.
                for (int ii = 0; ii < thresholdList.Count; ii++)
                {
                    if (thresholdList[ii].sDesc.ToLower().Trim() == "speed")
                    {
                        labelThresholdSpeed.Text = thresholdList[ii].sDesc + 
                            (thresholdList[ii].sUnit.Length > 0 ? "(" + thresholdList[ii].sUnit + ")" : "");
                        break;
                    }
                }
                // Comparison uses the normalized copy of the description, but the label shows the
                // original casing. There is no break here, so if two records match the same name
                // the later one sets the label.
                for (int ii = 0; ii < analogSignalsList.Count; ii++)
                {
                    string sDesc = analogSignalsList[ii].sDesc;
                    sDesc = sDesc.ToLower().Trim();
                    if(sDesc == "bc pres")
                    {
                        labelThresholdBrakeCylinder.Text = analogSignalsList[ii].sDesc + 
                            (analogSignalsList[ii].sUnit.Length > 0 ? "(" + analogSignalsList[ii].sUnit + ")" : "");
                    }
                    else if(sDesc =="bp pres")
                    {
                        labelThresholdBrakePipe.Text = analogSignalsList[ii].sDesc + 
                            (analogSignalsList[ii].sUnit.Length > 0 ? "(" + analogSignalsList[ii].sUnit + ")" : "");
                    }
                }
                
                // Runs before the per-signal loop below, so the Enabled = true that the loop sets
                // on matched boxes comes after this call.
                EnableAnalogThresholds(false);

                // For the timing-only dual-IO part number the TMC scale box is disabled, although
                // button6 still reads and sends its text.
                if (signalDAO.GetNCorderType(sFWVersion_) == (int)NALYSIS.DataAccessLayer.E_PART_NUMBERS.E_DUAL_IO_TAC_TIMING_ONLY)
                {
                    tmcScaleTextBox.Enabled = false;
                }
                //Set the default settings for analog thresholds
                string[] analogNames = { "bp pres", "bc pres", "dbv", "tmi" };
                System.Windows.Forms.MaskedTextBox[] analogMaxBoxes = {   
                    bpThresTextBox,
                    bcThresTextBox,
                    dbvThresTextBox,
                    tmcThresTextBox};
                
                // Defaults are written before the loop so they stay in place whenever no stored
                // thresholds exist or a box's signal is not in the list. The same numbers appear
                // as fallbacks in button6 and as the values restored by button31.
                bcThresTextBox.Text = (2).ToString();
                bpThresTextBox.Text = (2).ToString();
                dbvThresTextBox.Text = (5).ToString();
                tmcThresTextBox.Text = (TMC_THRESHOLD_DEFAULT).ToString();
                // For each signal jj, the first name in analogNames contained in its lowered
                // description enables the matching box. If stored thresholds exist, the box is
                // filled from analog[jj], so that array is indexed by the signal's position in
                // analogSignalsList, not by kk. Contains is a substring test, so "bp pres" also
                // matches a longer description that includes it.
                for (int jj = 0; jj < analogSignalsList.Count; jj++)
                {
                    string sDesc = analogSignalsList[jj].sDesc;
                    sDesc = sDesc.ToLower().ToLower();
                    for (int kk = 0; kk < analogNames.Length; kk++)
                    {
                        if (sDesc.Contains(analogNames[kk]))
                        {
                            analogMaxBoxes[kk].Enabled = true;
                            // With no stored thresholds, the break leaves the default text in the
                            // box but the box stays enabled.
                            if(theMainForm.nforceMsging.EvrThresholds.analog == null)
                            {
                                break;
                            }
                            else if (sDesc == "dbv")
                            {
                                // The equality test means only a description of exactly "dbv" is
                                // scaled down by ten; for example a stored 50 shows as 5. button6
                                // multiplies the DBV box by ten again when sending, so the
                                // displayed number round-trips. Other descriptions that merely
                                // contain "dbv" take the branch below and show the stored value
                                // unscaled.
                                analogMaxBoxes[kk].Text =  (theMainForm.nforceMsging.EvrThresholds.analog[jj] / 10).ToString();
                                break;
                            }
                            else
                            {
                                analogMaxBoxes[kk].Text = theMainForm.nforceMsging.EvrThresholds.analog[jj].ToString();
                                break;
                            }
                        }
                    }
                }
            }
            else //no analog inputs
            {
                EnableAnalogThresholds(true);
            }
        }

        /// <summary>
        /// Populates the Form and initializes the Device Type enumeration
        /// </summary>
        public void SetFWVersion(int iVal_, int iActualFWVersion_, string sPartNumber_, string sDualOrSingle_)
        {
            // The pseudo version chooses the button layout and the actual version is used for the
            // database lookup; 249 and 303 are the only pseudo values with their own branches.
            m_iPseudoFWVersion = iVal_;
            m_iActualFWVersion = iActualFWVersion_;
            // Version 249 hides button36, leaving only button35 with a fixed tooltip. The Enabled
            // state of both buttons is left as it was.
            if (m_iPseudoFWVersion == 249)  //Single IO
            {
                button36.Visible = false;
                toolTip1.SetToolTip(button35, "920-0001(Single IO)");
            }
            else if (m_iPseudoFWVersion == 303)  //display both options
            {
                // Version 303 shows both buttons. When a part number is given, sDualOrSingle picks
                // which one is enabled; any text other than "single" or "dual" leaves both Enabled
                // states unchanged. button6 later reads these Enabled states to choose the device
                // type.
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
                    //old profile files with issues of null masked text boxes
                    toolTip1.SetToolTip(button35, "920-0006(Single IO)");
                }

            }
            else
            {
                // Any other pseudo version disables both type buttons and clears the EOT
                // selection. In button6, two disabled buttons mean the stored ncorderType is kept,
                // and the cleared EOT index of -1 becomes 0 through Math.Max.
                button35.Enabled = false;
                button36.Enabled = false;
                EotTypeComboBox.SelectedIndex = -1;
                EotTypeComboBox.Enabled = false;
                // The device type is looked up with the actual firmware version, not the pseudo
                // one, formatted through FormatFWVersion.
                string sFWVersion = FormatFWVersion(iActualFWVersion_);
                NALYSIS.DataAccessLayer.cNCorderSignalDAO signalDAO = new NALYSIS.DataAccessLayer.cNCorderSignalDAO();
                if (signalDAO.GetNCorderType(sFWVersion) == (int)NALYSIS.DataAccessLayer.E_PART_NUMBERS.E_DUAL_IO_TAC_TIMING_ONLY)
                {
                    // For the timing-only part, clearing the vigilance timing selection to -1
                    // makes the switch in button6 fall to its default, so no timing bits are
                    // added.
                    VigTimingComboBox.Enabled = false;
                    VigTimingComboBox.SelectedIndex = -1;
                }
            }
        }  
        /// <summary>
        /// Returns the Whell Diamter setting used to calculate speed.
        /// </summary>
        public int GetWheelDiaSelect()
        {
            // The cast from decimal truncates toward zero, so an up-down value of 40.9 would
            // return 40.
            return (int)wheelDiaUpDown.Value;
        }
        /// <summary>
        /// Sets the drop-down for COMM port, used to comfgiure baud rate.
        /// </summary>
        /// <param name="baudRate">baud rate to select</param>
        private void PopulateBaudList(int baudRate)
        {
            // Maps a numeric rate to a combo index through BAUD_RATE_SETTING, so the combo's items
            // must be in the order those enum values assume. Any unlisted rate, including 0 from a
            // fresh settings struct, selects the 115200 entry.
            switch(baudRate)
            {
                case 2400:
                    BaudRateComboBox.SelectedIndex = (int)Constants.BAUD_RATE_SETTING.BAUD_2400;
                    break;
                case 9600:
                    BaudRateComboBox.SelectedIndex = (int)Constants.BAUD_RATE_SETTING.BAUD_9600;
                    break;
                case 19200:
                    BaudRateComboBox.SelectedIndex = (int)Constants.BAUD_RATE_SETTING.BAUD_19200;
                    break;
                case 38400:
                    BaudRateComboBox.SelectedIndex = (int)Constants.BAUD_RATE_SETTING.BAUD_38400;
                    break;
                case 57600:
                    BaudRateComboBox.SelectedIndex = (int)Constants.BAUD_RATE_SETTING.BAUD_57600;
                    break;
                case 115200:
                    BaudRateComboBox.SelectedIndex = (int)Constants.BAUD_RATE_SETTING.BAUD_115200;
                    break;
                case 230400:
                    BaudRateComboBox.SelectedIndex = (int)Constants.BAUD_RATE_SETTING.BAUD_230400;
                    break;
                default:
                    BaudRateComboBox.SelectedIndex = (int)Constants.BAUD_RATE_SETTING.BAUD_115200;
                    break;
            }
        }
        /// <summary>
        /// Loads the setup.dat file in C:\NAlysisV2, creating it if missing.
        /// </summary>
        public SERIAL_SETTINGS GetSetupInfo()
        {
            // The caller gets either the struct read from setup.dat or, on a failed open or read,
            // a default-constructed SERIAL_SETTINGS.
            FileStream stream;

            ASCIIEncoding byteToText = new ASCIIEncoding();
            SERIAL_SETTINGS sSettings = new SERIAL_SETTINGS();
            // A new cFileHandle replaces the one shared on the main form each time this runs, so
            // other code holding theMainForm.fhandle sees the replacement.
            theMainForm.fhandle = new cFileHandle();
            // When the open with mode 2 returns false, the file is opened with mode 0, closed, and
            // a default struct is written through SaveSetupInfo; that same default struct is
            // returned.
            if (theMainForm.fhandle.Open(@"C:\NAlysisV2\setup.dat", out stream, 2) == false)
            {
                theMainForm.fhandle.Open(@"C:\NAlysisV2\setup.dat", out stream, 0);
                theMainForm.fhandle.Close(stream);
                SaveSetupInfo(ref sSettings);
            }
            else
            {
                try
                {
                    // The read size is the struct's marshaled size, so the file layout must match
                    // SERIAL_SETTINGS field for field. Adding, removing or resizing a field
                    // changes how many bytes are read and how they map. Any read or conversion
                    // exception is logged, and the default struct is returned instead.
                    byte[] buffer = new byte[Marshal.SizeOf(sSettings)];
                    theMainForm.fhandle.Read(stream, buffer.Length, buffer);
                    sSettings = (SERIAL_SETTINGS)StructArray.ByteArrayToStruct(typeof(SERIAL_SETTINGS), buffer);
                }
                catch (Exception ex)
                {
                    CErrorLog theErrorLog = new CErrorLog();
                    theErrorLog.Write("Panels::GetSetupInfo Error: " + ex.Message);
                }
            }
            theMainForm.fhandle.Close(stream);

            return sSettings;
        }

        /// <summary>
        /// Saves the informaion from Utilities->Setup to C:\NAlysisV2\setup.dat
        /// </summary>
        /// <param name="serialSettings_">settings to store</param>
        public void SaveSetupInfo(ref SERIAL_SETTINGS serialSettings_)
        {
            FileStream stream;
            // The 100-byte buffer is only used if StructToByteArray throws; in that case the error
            // is logged and 100 zero bytes are written to the file.
            byte[] buffer = new byte[100];
            try
            {
                buffer = StructArray.StructToByteArray(serialSettings_);
            }
            catch(Exception ex)
            {
                CErrorLog theErrorLog = new CErrorLog();
                theErrorLog.Write("Panels::SaveSetupInfo Error: " + ex.Message);
            }
            // Opens with mode 0, the same mode GetSetupInfo uses when it needs to create the file,
            // and writes the whole struct as one block.
            theMainForm.fhandle = new cFileHandle();
            theMainForm.fhandle.Open(@"C:\NAlysisV2\setup.dat", out stream, 0);
            theMainForm.fhandle.Write(stream, (uint)buffer.Length, buffer);
            theMainForm.fhandle.Close(stream);
        }
        
        /// <summary>
        /// Presently just updates the commport information
        /// results displayed in lower-left hand corner of the main form
        /// </summary>
        public void UpdateStripText()
        {
            // Port and baud come from the combo boxes, but the language comes from setup.dat,
            // which is re-read on every call. For example, COM3 at 115200 with language 1 produces
            // "COM3,115200 bps, , Spanish".
            string statusText = CommportComboBox.Text + "," + BaudRateComboBox.Text + " bps, ";
            SERIAL_SETTINGS theSettings = GetSetupInfo();
            // Language codes 0, 1 and 2 name a language; any other stored value is shown as
            // English.
            switch (theSettings.language)
            {
                case 0:
                    statusText += ", English";
                    break;
                case 1:
                    statusText += ", Spanish";
                    break;
                case 2:
                    statusText += ", French";
                    break;
                default:
                    statusText += ", English";
                    break;
            }
            theMainForm.UpdateStatusStrip(statusText);
        }
        /// <summary>
        /// Connects to or disconnects from a NCorder over the serial port
        /// </summary>
        public void button11_Click(object sender, EventArgs e)
        {
            ASCIIEncoding byteToText = new ASCIIEncoding();
            SERIAL_SETTINGS serials = GetSetupInfo();
            // The button's own text carries the connection state: "Connect" means the port is
            // closed, and after a successful open it is switched to "Disconnect".
            if (button11.Text == "Connect")
            {
                string sPort = CommportComboBox.Text;
                // An empty port box falls back to the port number saved in setup.dat; for example,
                // a stored comport of 3 gives "COM3".
                if (sPort.Trim() == "")
                {
                    sPort = "COM" + serials.comport;
                }
                // OpenPort returns "OK" on success; any other string is treated as an error
                // message.
                string sStatus = theMainForm.nforceMsging.OpenPort(sPort, BaudRateComboBox.Text);
                if (sStatus == "OK")
                {
                    // Any existing receive thread is unloaded before the flag is set and new
                    // threads start, so two rxDataThread loops do not run at once. Both threads
                    // are background threads, so they do not keep the process alive after the form
                    // closes.
                    if (theMainForm.serialThread != null)
                    {
                        theMainForm.UnloadRxDataThread();
                    }
                    theMainForm.SetLoadThreadFlag();
                    theMainForm.serialThread = new System.Threading.Thread(new System.Threading.ThreadStart(theMainForm.rxDataThread));
                    theMainForm.serialThread.IsBackground = true;
                    theMainForm.serialThread.Start();
                    theMainForm.serialMsgThread = new Thread(new System.Threading.ThreadStart(theMainForm.rxMsgThread));
                    theMainForm.serialMsgThread.IsBackground = true;
                    theMainForm.serialMsgThread.Start();
                    string s = sPort + "," + BaudRateComboBox.Text + " bps, ";
                    NALYSIS.FileIO.CSettings  settingObj = new NALYSIS.FileIO.CSettings();
                    // Unlike UpdateStripText, the language text here comes from
                    // CSettings.GetLanguage.
                    s += settingObj.GetLanguage(serials.language);
                    theMainForm.UpdateStatusStrip(s);
                    button11.Text = "Disconnect";
                }
                else
                {
                    // When the port box is empty the failure is silent, and the early return skips
                    // hiding the panel and saving the settings.
                    if (CommportComboBox.Text != "")
                    {
                        MessageBox.Show(sStatus, "Serial Comm", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return;
                }
            }
            else
            {
                //Close the connection
                if (MessageBox.Show("Are you sure you wish to disconnect", "Commport",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                {
                    if (theMainForm.serialThread != null)
                    {
                        theMainForm.UnloadRxDataThread();
                    }
                    button11.Text = "Connect";
                    // FtpState and RealTimeStart are reset before ClosePort, so whatever reads
                    // them sees no transfer or live session once the port is closed.
                    theMainForm.FtpState = -1;
                    theMainForm.RealTimeStart = false;
                    theMainForm.nforceMsging.ClosePort();
                    theMainForm.UpdateStatusStrip("Disconnected");
                }
            }
            commportPnl.Visible = false;
            // Runs after a successful connect and after either answer to the disconnect prompt.
            // The baud text must be numeric, as it is for the listed rates.
            serials.baudRate = System.Convert.ToInt32(BaudRateComboBox.Text);
            if (CommportComboBox.SelectedIndex > -1)
            {
                // Strips the first three characters, the "COM" prefix, so "COM12" stores 12.
                // Settings are saved only when a list entry is selected, and connectStatus follows
                // the button text as it stands after the toggle above.
                string sTemp = CommportComboBox.Text.Remove(0, 3);
                serials.comport = System.Convert.ToInt32(sTemp);
                if (button11.Text == "Connect")
                {
                    serials.connectStatus = (int)CONNECT_STATUS.DISCONNECTED;
                }
                else
                {
                    serials.connectStatus = (int)CONNECT_STATUS.CONNECTED;
                }
                SaveSetupInfo(ref serials);
            }
        }        
        /// <summary>
        /// Sets the Wheel Diameter used to calculate speed in NCorder.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            theMainForm.OpenMsgPanel("Waiting for CPU Response, Please Wait...");
            string s;
            // The up-down value is sent in tenths; 36 becomes 360 and 36.5 becomes 365, so the 420
            // limit rejects anything above 42.
            double dia = (double)wheelDiaUpDown.Value * 10;
            if (dia > 420)
            {
                MessageBox.Show("Wheel diameter out of range", "Wheel Diameter", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                return;
            }
            // The text command "SD 360" becomes the payload, which is then pushed only as
            // MSG_SET_WHEEL_DIAMETER. No SendNforceCommand call is made here, unlike the loco ID
            // and interval handlers.
            s = "SD " + dia.ToString();
            ASCIIEncoding byteToText = new ASCIIEncoding();
            theMainForm.nforceMsging.Payload = (byte[])byteToText.GetBytes(s);
            theMainForm.nforceMsging.PushIntoBuffer((int)Messages.MSG_SET_WHEEL_DIAMETER, theMainForm.nforceMsging.MsgBuf);
            Refresh();
            CloseWheelDiaSelect();
            theMainForm.CloseMsgPanel();
        }
        /// <summary>
        /// Sets the LocoID.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            theMainForm.OpenMsgPanel("Waiting for CPU Response, Please Wait...");
            string s = "SI ";
            // Left-pads the ID with zeros to five characters, so "42" gives "SI 00042". IDs of
            // five or more characters are sent unchanged.
            if (localIdTextBox.Text.Length < 5 )
            {
                for(int ii = 0; ii < 5 - localIdTextBox.Text.Length; ii++)
                {
                    s += "0";
                }
            }
            s += localIdTextBox.Text; 
            ASCIIEncoding byteToText = new ASCIIEncoding();
            theMainForm.nforceMsging.Payload = (byte[])byteToText.GetBytes(s);
            // The same text goes out twice: as an ASCII command, which starts timer1 when
            // SendNforceCommand returns true, and as a pushed MSG_SET_LOCO_ID message built from
            // the payload set just before.
            if (theMainForm.nforceMsging.SendNforceCommand(s))
            {
                theMainForm.StartTimer1();
            }
            theMainForm.nforceMsging.PushIntoBuffer((int)Messages.MSG_SET_LOCO_ID, theMainForm.nforceMsging.MsgBuf);
            Refresh();
            theMainForm.CloseMsgPanel();
            SetlocoIdBox.Visible = false;
        }
        /// <summary>
        /// Sets the NCorder RTC using by pushing the PC date and time.
        /// </summary>
        private void OKRTCSendBtn_Click(object sender, EventArgs e)
        {
            string nforceRTC;
            int rtcVar = 0;

            //Captures time zone adjustment from computer, including Daylight savings
            TimeSpan ts = TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now);
            // The offset is stored in minutes and includes daylight saving, so UTC-5 stores -300;
            // it is kept on the messaging object, not sent in this command.
            theMainForm.nforceMsging.TimeZoneOffset = ts.Hours*60 + ts.Minutes;
            //Conpose the ASCII message from PC
            nforceRTC = "SC ";
            // Builds "SC YYMMDDhhmmss" with each field padded to two digits; month 3 becomes "03",
            // and the year is reduced by 2000, so 2009 gives "09". The date comes from datePicker
            // and the time from timePicker, which timer1 keeps at the current time until the user
            // enters the picker.
            for (int ii = 0; ii < 6; ii++)
            {

                if (ii == 0)
                {
                    rtcVar = datePicker.Value.Year - 2000;
                    if (rtcVar < 10)
                    {
                        nforceRTC += "0";
                    }
                }
                else if (ii == 1)
                {
                    rtcVar = datePicker.Value.Month;
                    if (rtcVar < 10)
                    {
                        nforceRTC += "0";
                    }
                }
                else if (ii == 2)
                {
                    rtcVar = datePicker.Value.Day;
                    if (rtcVar < 10)
                    {
                        nforceRTC += "0";
                    }
                }
                else if (ii == 3)
                {
                    rtcVar = timePicker.Value.Hour;
                    if (rtcVar < 10)
                    {
                        nforceRTC += "0";
                    }
                }
                else if (ii == 4)
                {
                    rtcVar = timePicker.Value.Minute;
                    if (rtcVar < 10)
                    {
                        nforceRTC += "0";
                    }
                }
                else if (ii == 5)
                {
                    rtcVar = timePicker.Value.Second;
                    if (rtcVar < 10)
                    {
                        nforceRTC += "0";
                    }
                }
                nforceRTC += rtcVar.ToString();
            }
            ASCIIEncoding byteToText = new ASCIIEncoding();
            theMainForm.nforceMsging.Payload = (byte[])byteToText.GetBytes(nforceRTC);
            // The radio button picks one path only: ASCII command text when checked, or the binary
            // MSG_SET_RTC message otherwise.
            if (asciiRadioBtn.Checked == true)
            {
                if (theMainForm.nforceMsging.SendNforceCommand(nforceRTC))
                {
                    theMainForm.StartTimer1();
                }
            }
            else
            {
                theMainForm.nforceMsging.PushIntoBuffer((int)Messages.MSG_SET_RTC, theMainForm.nforceMsging.MsgBuf);
            }
            
            theMainForm.OpenMsgPanel("Waiting for CPU Response, Please Wait...");
            Refresh();
            theMainForm.CloseMsgPanel();
            DateTimePickerBox.Visible = false;
        }
        /// <summary>
        /// Set the Periodic Upload and Download interval.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            theMainForm.OpenMsgPanel("Waiting for CPU Response, Please Wait...");
            Refresh();
            string s = "SDE ";
            // Pads the interval to three digits: 5 gives "SDE 005", 45 gives "SDE 045" and 120
            // gives "SDE 120".
            int period = (int)extendedPerfUpDown.Value;
            if (period < 10)
            {
                s += "00" + period.ToString();
            }
            else if (period < 100)
            {
                s += "0" + period.ToString();
            }
            else
            {
                s += period.ToString();
            }
            ASCIIEncoding byteToText = new ASCIIEncoding();
            theMainForm.nforceMsging.Payload = (byte[])byteToText.GetBytes(s);
            // Blocks the UI thread for 250 ms between building the payload and sending the
            // command.
            Thread.Sleep(250);
            if(theMainForm.nforceMsging.SendNforceCommand(s))
            {
                theMainForm.StartTimer1();
            }
            theMainForm.nforceMsging.PushIntoBuffer((int)Messages.MSG_PERIODIC_UPLOAD_INTERVAL, theMainForm.nforceMsging.MsgBuf);
            Refresh();
            theMainForm.CloseMsgPanel();
            SetExtendedPerfBox.Visible = false;
        }
        /// <summary>
        /// Keeps the time in the Set up GPS/RTC dialog current on each timer tick
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Runs only while timer1 is enabled; timePicker_Enter and FormClosed both turn it off.
            timePicker.Value = DateTime.Now;
        }
        /// <summary>
        /// Stops the timer when the Setup form is closed.
        /// </summary>
        private void Form2_FormClosed(object sender, FormClosedEventArgs e)
        {
            timer1.Enabled = false;
        }
        /// <summary>
        /// Stops the timer when the time picker is entered
        /// </summary>
        private void timePicker_Enter(object sender, EventArgs e)
        {
            // Stopping the timer on enter keeps a time the user is typing from being overwritten
            // on the next tick. Nothing in these handlers turns the timer back on.
            timer1.Enabled = false;
        }
        /// <summary>
        /// Allows the baud rate to be changed in {Settings} {Com Port}
        /// </summary>
        private void commportPnl_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The baud box becomes editable only through this double-click on the panel.
            BaudRateComboBox.Enabled = true;
        }
        /// <summary>
        /// Updates the progress bar for downloading.
        /// </summary>
        /// <param name="value">new progress value</param>
        public void UpdateProgressBar(int value)
        {   
            // The value must lie between the bar's Minimum and Maximum, or ProgressBar throws
            // ArgumentOutOfRangeException. Refresh repaints at once, so progress shows even while
            // the caller keeps the UI thread busy.
            pnlUpdateProgressBar.Value = value;
            Refresh();
        }
        /// <summary>
        /// Used to set the NCorder parameter thresholds.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            // The payload size comes from NCORDER_PARAM_SEND_Size and every field is placed by
            // NCORDER_PARAM_SEND_Indexes, so the index enum and the device's layout must agree.
            byte[] Payload = new byte[(int)NCORDER_PARAM_SEND_Size.PARAM_SEND_SIZE];
            byte[] customerIdArray = new byte[(int)NCORDER_CUST_ID_SIZE.NCORDER_CUST_ID_SIZE];
            //Validate the threshold values
            if (!ValidateThreshold(periodicIntervalTextBox, "Period Interval", 
                1, 900, PERIODIC_INTERVAL_DEFAULT))
            {
                // On the first failed check, setting DialogResult to None keeps the form from
                // closing through a dialog-result button, and nothing is sent. Later checks are
                // not run.
                DialogResult = DialogResult.None;
                return;
            }
            if (!ValidateThreshold(bcThresTextBox, "Brake Cylinder", 
                1, 150, 2))
            {
                DialogResult = DialogResult.None;
                return;
            }
            if (!ValidateThreshold(bpThresTextBox, "Brake Pipe", 
                1, 150, 2))
            {
                DialogResult = DialogResult.None;
                return;
            }
            if (!ValidateThreshold(dbvThresTextBox, "DBV", 
                1, 100, 5))
            {
                DialogResult = DialogResult.None;
                return;
            }
            if (!ValidateThreshold(tmcThresTextBox, "TMC", 
                0, 2000, TMC_THRESHOLD_DEFAULT))
            {
                DialogResult = DialogResult.None;
                return;
            }
            if (!ValidateThreshold(speedTextBox, "Speed", 
                0.1f, 150, 1))
            {
                DialogResult = DialogResult.None;
                return;
            }


            // A PPR value must be chosen from the list; with SelectedIndex below zero, nothing is
            // sent.
            if (evrPprComboBox.SelectedIndex < 0)
            {
                MessageBox.Show("Please select a value for PPR!", "Invalid Entry"
                    , MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                DialogResult = DialogResult.None;
                return;
            }

            try
            {
                // Each 16-bit field is split low byte first at its LSB index and high byte at its
                // MSB index; for example an interval of 300 gives 0x2C and 0x01.
                int var = Convert.ToInt16(periodicIntervalTextBox.Text);
                Payload[(int)NCORDER_PARAM_SEND_Indexes.LSB_PERIOD_INT_INDEX] = (byte)(var & 0xFF);
                Payload[(int)NCORDER_PARAM_SEND_Indexes.MSB_PERIOD_INT_INDEX] = (byte)((var & 0xFF00) >> 8);

                // Speed is entered with one decimal and sent in tenths, so "2.5" becomes 25.
                var = Convert.ToInt16(Convert.ToDecimal(speedTextBox.Text) * 10);
                Payload[(int)NCORDER_PARAM_SEND_Indexes.LSB_SPEED_THRES_INDEX] = (byte)(var & 0xFF);
                Payload[(int)NCORDER_PARAM_SEND_Indexes.MSB_SPEED_THRES_INDEX] = (byte)((var & 0xFF00) >> 8);

                var = Convert.ToInt16(bpThresTextBox.Text);
                Payload[(int)NCORDER_PARAM_SEND_Indexes.LSB_BP_THRES_INDEX] = (byte)(var & 0xFF);
                Payload[(int)NCORDER_PARAM_SEND_Indexes.MSB_BP_THRES_INDEX] = (byte)((var & 0xFF00) >> 8);

                var = Convert.ToInt16(bcThresTextBox.Text);
                Payload[(int)NCORDER_PARAM_SEND_Indexes.LSB_BC_THRES_INDEX] = (byte)(var & 0xFF);
                Payload[(int)NCORDER_PARAM_SEND_Indexes.MSB_BC_THRES_INDEX] = (byte)((var & 0xFF00) >> 8);

                // DBV is also sent in tenths, matching the division by ten when
                // CheckAnalogThresholds fills the box.
                var = Convert.ToInt16(dbvThresTextBox.Text) * 10;
                Payload[(int)NCORDER_PARAM_SEND_Indexes.LSB_DBV_THRES_INDEX] = (byte)(var & 0xFF);
                Payload[(int)NCORDER_PARAM_SEND_Indexes.MSB_DBV_THRES_INDEX] = (byte)((var & 0xFF00) >> 8);

                var = Convert.ToInt16(tmcThresTextBox.Text);
                Payload[(int)NCORDER_PARAM_SEND_Indexes.LSB_TMC_THRES_INDEX] = (byte)(var & 0xFF);
                Payload[(int)NCORDER_PARAM_SEND_Indexes.MSB_TMC_THRES_INDEX] = (byte)((var & 0xFF00) >> 8);

                // The loco ID is converted as a 32-bit value and spread over four bytes, lowest
                // first; 123456 gives 0x40, 0xE2, 0x01, 0x00.
                var = Convert.ToInt32(locoIdTextBox.Text);
                Payload[(int)NCORDER_PARAM_SEND_Indexes.LSB_LOCO_ID] = (byte)((var & 0xFF));  
                Payload[(int)NCORDER_PARAM_SEND_Indexes.MSB_LOCO_ID] = (byte)((var & 0xFF00) >> 8); 
                Payload[(int)NCORDER_PARAM_SEND_Indexes.SECOND_SIG_BIT_LOCO_ID] = (byte)((var & 0xFF0000) >> 16);
                Payload[(int)NCORDER_PARAM_SEND_Indexes.THIRD_SIG_BIT_LOCO_ID] = (byte)((var & 0xFF000000L) >> 24);
                
                // Wheel diameter is sent in tenths; "40" becomes 400, giving 0x90 and 0x01.
                var = Convert.ToInt16(wheelDiaTextBox.Text);
                var *= 10;
                Payload[(int)NCORDER_PARAM_SEND_Indexes.LSB_WHEEL] = (byte)((var & 0xFF));  
                Payload[(int)NCORDER_PARAM_SEND_Indexes.MSB_WHEEL] = (byte)((var & 0xFF00) >> 8);

                // The customer ID bytes are copied starting at CUST_ID_BEGIN, as many bytes as the
                // text has. Text longer than the space left in the payload makes Array.Copy throw,
                // which the catch below shows in a message box.
                customerIdArray = new ASCIIEncoding().GetBytes(customerIdTextBox.Text);
                Array.Copy(customerIdArray, 0, Payload, (int)NCORDER_PARAM_SEND_Indexes.CUST_ID_BEGIN, customerIdArray.Length);

                var = Convert.ToInt16(evrPprComboBox.Text);
                Payload[(int)NCORDER_PARAM_SEND_Indexes.PPR_LSB] = (byte)((var & 0xFF));
                Payload[(int)NCORDER_PARAM_SEND_Indexes.PPR_MSB] = (byte)((var & 0xFF00) >> 8);
                var = Convert.ToInt16(nbrAxlesTextBox.Text);
                Payload[(int)NCORDER_PARAM_SEND_Indexes.NBR_AXLES_LSB] = (byte)((var & 0xFF));
                Payload[(int)NCORDER_PARAM_SEND_Indexes.NBR_AXLES_MSB] = (byte)((var & 0xFF00) >> 8);

                var = Convert.ToInt16(tmcScaleTextBox.Text);
                Payload[(int)NCORDER_PARAM_SEND_Indexes.TMC_SCALE_LSB] = (byte)((var & 0xFF));
                Payload[(int)NCORDER_PARAM_SEND_Indexes.TMC_SCALE_MSB] = (byte)((var & 0xFF00) >> 8);
                //overwrite the basic destination
                if (button35.Enabled == true && button36.Enabled == false)     //basic_id
                {
                    theMainForm.nforceMsging.EvrThresholds.ncorderType = (byte)ncorder_type_define.basic_id;
                }
                else if(button35.Enabled == false && button36.Enabled == true) //tac_id
                {
                    theMainForm.nforceMsging.EvrThresholds.ncorderType = (byte)ncorder_type_define.tac_id;
                }
                // Only the id bits of the stored type are kept. The common-parameters flag, the
                // EOT interface bits (none while no EOT type is selected) and one vigilance-timing
                // value are then ORed in.
                var = theMainForm.nforceMsging.EvrThresholds.ncorderType &(byte)ncorder_type_define.id_only_mask;
                var |= (byte)ncorder_type_bit_locations.common_parameters;
                var |= (byte)(Math.Max(EotTypeComboBox.SelectedIndex, 0) << (int)ncorder_type_bit_locations.interface_config);
                // Maps the vigilance timing list position to the matching type bits. Any other
                // index, including -1 when nothing is selected, adds no timing bits.
                switch(VigTimingComboBox.SelectedIndex)
                {
                    case (int)VigTimingMap.sig_in_afd_out:
                        var |= (int)ncorder_type_define.sig_in_afd_out;
                        break;
                    case (int)VigTimingMap.sig_in_other_out:
                        var |= (int)ncorder_type_define.sig_in_other_out;
                        break;
                    case (int)VigTimingMap.sig_in_sig_out:
                        var |= (int)ncorder_type_define.sig_in_sig_out;
                        break;
                    case (int)VigTimingMap.sig_nom_sig_out:
                        var |= (int)ncorder_type_define.sig_nom_sig_out;
                        break;
                    case (int)VigTimingMap.sig_out_only:
                        var |= (int)ncorder_type_define.sig_out_only;
                        break;
                    case (int)VigTimingMap.afd_sig_out:
                        var |= (int)ncorder_type_define.afd_sig_out;
                        break;
                    case (int)VigTimingMap.other_sig_out:
                        var |= (int)ncorder_type_define.other_sig_out;
                        break;
                    case (int)VigTimingMap.none_sig_out:
                        var |= (int)ncorder_type_define.none_sig_out;
                        break;
                    default:
                        break;
                }
                // This field is stored high byte first: the high byte sits at NCORDER_TYPE and the
                // low byte at the next index, the reverse of every other field in this payload.
                Payload[(int)NCORDER_PARAM_SEND_Indexes.NCORDER_TYPE + 1] = (byte)((var & 0xFF));
                Payload[(int)NCORDER_PARAM_SEND_Indexes.NCORDER_TYPE] = (byte)((var & 0xFF00) >> 8);
                // Payload is assigned only after every conversion has succeeded, so a conversion
                // error never pushes a partly filled message.
                theMainForm.nforceMsging.Payload = Payload;
                theMainForm.nforceMsging.PushIntoBuffer((int)Messages.MSG_SET_PARAMTERS, theMainForm.nforceMsging.MsgBuf);
            }
            catch (Exception cee)
            {
                // Catches format and overflow errors from the conversions. For example, empty text
                // or a value above 32767 in any Int16 field shows the exception message, and
                // nothing is sent.
                MessageBox.Show(cee.Message, "Setup", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Verifies a card is registured.
        /// </summary>
        private void button10_Click(object sender, EventArgs e)
        {
            cKeyCheck theKey = new cKeyCheck();
            try
            {
                SERIAL_SETTINGS setupSetttings = GetSetupInfo();
                // The key text must parse as an unsigned 32-bit number. A parse error is logged,
                // and KeyValid keeps its previous value.
                setupSetttings.licenceKey = Convert.ToUInt32(userKeyTextBox.Text);
                // Only a local copy of the settings receives the key; SaveSetupInfo is not called
                // here, so the key is not written to setup.dat.
                if (theKey.CheckLicenceKey(setupSetttings.licenceKey) == false)
                {
                    KeyValid = false;
                }
                else
                {
                    KeyValid = true;
                }
            }
            catch (Exception ex)
            {
                CErrorLog theErrorLog = new CErrorLog();
                theErrorLog.Write("Panels::button10 Error: " + ex.Message);
            }
        }
        /// <summary>
        /// Displays a generated key.
        /// </summary>
        /// <param name="genKey">generated key</param>
        public void SetKeyGenValue(UInt64 genKey)
        {
            // The key shown here is the same text that button13 sends to the license server.
            keyGenBox.Text = genKey.ToString();
        }        
        /// <summary>
        /// Returns the validity of a key. 
        /// </summary>
        public bool GetKeyValidity()
        {
            return KeyValid;
        }        
        /// <summary>
        /// Sends a registration request to the license server
        /// </summary>
        private void button13_Click(object sender, EventArgs e)
        {
            cClient socketClient = new cClient();
            string str, Server;
            int Port = 44000;
            Server = "license-server.example";
            try
            {
                // StartClient returns a status string; the connection counts as made only if that
                // string contains "Client connect". Otherwise the status and the key to send by
                // hand are shown, and the method returns.
                str = socketClient.StartClient(Server, Port);
                byte[] byData = new byte[100];
                if (str.IndexOf("Client connect") == -1)
                {
                    MessageBox.Show(str, "License Registration", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    MessageBox.Show("if the problem persists, send the following license key to\n\n"
                        + keyGenBox.Text + "\n\nsupport@license-server.example", "License Registration", MessageBoxButtons.OK);
                    return;
                }
                // The email and user name are checked only after the connection attempt, and any
                // failed check returns without sending anything.
                if (EmailTextBox.Text.IndexOf('@') == -1)
                {
                    MessageBox.Show("Invalid Email", "License Registration", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else if(UserNameTextBox.Text== "")
                {
                    MessageBox.Show("Invalid User Name", "License Registration", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else
                {
                    // Builds the request line "~name,email,key," ending with a newline, encoded as
                    // ASCII.
                    byData = System.Text.Encoding.ASCII.GetBytes("~" + UserNameTextBox.Text + "," + EmailTextBox.Text + "," + keyGenBox.Text + ",\n");
                }
                socketClient.SocketSend(byData);
                MessageBox.Show("License request sent to Halvard Systems\nyou should receive a license key shortly", "License Registration", MessageBoxButtons.OK);
                // The form closes after the send without waiting for any reply.
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Exception Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void button12_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Display or hide the key generator page.
        /// </summary>
        private void button14_Click(object sender, EventArgs e)
        {
            // Each click flips the key box between visible and hidden.
            if (keyGenBox.Visible == true)
            {
                keyGenBox.Visible = false;
            }
            else
            {
                keyGenBox.Visible = true;
            }
        }

        private void button16_Click(object sender, EventArgs e)
        {
            // The payload size comes from CheckSumOveriddes.DATA_SIZE and is filled through
            // E_speed_setup_struct indexes.
            byte[] Payload = new byte[(int)CheckSumOveriddes.DATA_SIZE];
            if (LatchCheckBox.Checked == false)
            {
                // With the latch box unchecked, the user must confirm immediate recovery;
                // answering No sends nothing.
                if (MessageBox.Show("You have chosen to recovery immediately after the speed drops 1mph below over speed setting\n\nIf this is correct select Yes", "Setup", 
                    MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                {
                    return;
                }
            }
            try
            {
                // Overspeed is sent in tenths; "60" becomes 600. The unit test uses
                // SpeedSetupData.imperial from the messaging object, not the imperial radio button
                // on this form.
                int var = Convert.ToInt16(OverspeedSettingBox.Text);
                var *= 10;
                if (theMainForm.nforceMsging.SpeedSetupData.imperial == (int)OVER_SPEED.KPH)
                {
                    // In KPH mode the value is converted with integer arithmetic using the KM and
                    // MI enum values, so the result is truncated.
                    var = var * (int)MILES_KM_CONVERSION.KM / 
                        (int)MILES_KM_CONVERSION.MI;
                }
                Payload[(int)E_speed_setup_struct.overspeed_setting_LSB] = (byte)(var & 0xFF);  
                Payload[(int)E_speed_setup_struct.overspeed_setting_MSB] = (byte)((var & 0xFF00) >> 8);

                var = Convert.ToInt16(PprComboBox.Text);
                Payload[(int)E_speed_setup_struct.ppr_LSB] = (byte)(var & 0xFF);  
                Payload[(int)E_speed_setup_struct.ppr_MSB] = (byte)((var & 0xFF00) >> 8);

                // In KPH mode the diameter box is read as a whole number and converted with
                // integer math using the KM_MM and IN_MM values. Otherwise it is read in inches
                // and sent in hundredths, so "36.5" becomes 3650, giving 0x42 and 0x0E.
                if (theMainForm.nforceMsging.SpeedSetupData.imperial == (int)OVER_SPEED.KPH)
                {
                    var = Convert.ToInt16(WheelDiameterSettingBox.Text);
                    var = var * (int)MILES_KM_CONVERSION.KM_MM / 
                        (int)MILES_KM_CONVERSION.IN_MM;
                }
                else
                {
                    var = Convert.ToInt32(Convert.ToSingle(WheelDiameterSettingBox.Text) * 100f);
                }

                Payload[(int)E_speed_setup_struct.wheel_dia_LSB] = (byte)(var & 0xFF);  
                Payload[(int)E_speed_setup_struct.wheel_dia_MSB] = (byte)((var & 0xFF00) >> 8);

                // The latch byte is 1 when the box is checked and 0 when it is not.
                if (LatchCheckBox.Checked)
                {
                    Payload[(int)E_speed_setup_struct.override_valid_latch] = 1;
                }
                else
                {
                    Payload[(int)E_speed_setup_struct.override_valid_latch] = 0;
                }

                theMainForm.nforceMsging.Payload = Payload;
                theMainForm.nforceMsging.PushIntoBuffer((int)Messages.MSG_SPEED_SETUPINITIATE, theMainForm.nforceMsging.MsgBuf);
                this.Cursor = Cursors.WaitCursor;
                // The UI thread sleeps two seconds under a wait cursor after the push, so the form
                // does not respond during that time.
                Thread.Sleep(2000);
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Exception Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void button18_Click(object sender, EventArgs e)
        {
            FileStream stream;
            ASCIIEncoding txtOut = new ASCIIEncoding();
            byte[] byData = new byte[100];
            saveFileDialog1.Filter = "Text File (*.txt)|*.txt";
            // The default file name is the serial number with ".txt" appended.
            saveFileDialog1.FileName = SaerSerialNumberBox.Text + ".txt";
            saveFileDialog1.Title = "Event Recorder Chamber Test Log File";
            if (saveFileDialog1.ShowDialog() != DialogResult.OK)
            {
                // On cancel, FileName is cleared, so GetChamberTestFileName returns an empty
                // string and no test type is set.
                saveFileDialog1.FileName = "";
                return;
            }
            theMainForm.fhandle = new cFileHandle();
            // Writes three header lines ending in CRLF, the last with a start timestamp in the
            // current culture's format, then closes the file.
            theMainForm.fhandle.Open(saveFileDialog1.FileName, out stream, 0);

            byData = txtOut.GetBytes("Halvard NCorder Chamber Test\r\n");
            theMainForm.fhandle.Write(stream, (uint)byData.Length, byData);
            byData = txtOut.GetBytes("Serial Number: " + SaerSerialNumberBox.Text + "\r\n");
            theMainForm.fhandle.Write(stream, (uint)byData.Length, byData);
            byData = txtOut.GetBytes("Chamber Test Start: " + DateTime.Now.ToString() + "\r\n" + "\r\n");
            theMainForm.fhandle.Write(stream, (uint)byData.Length, byData);
            theMainForm.fhandle.Close(stream);
            // When no radio button is checked, ChamberTestType keeps its previous value, and that
            // value is still written below.
            if (radioButton1.Checked)
            {
                theMainForm.ChamberTestType = (byte)(Processtype.pt_bst);
            }
            else if (radioButton2.Checked)
            {
                theMainForm.ChamberTestType = (byte)(Processtype.pt_mst);
            }
            else if (radioButton3.Checked)
            {
                theMainForm.ChamberTestType = (byte)(Processtype.pt_sst);
            }
            // Writes into the messaging object's existing Payload array, which must already hold
            // at least one byte.
            theMainForm.nforceMsging.Payload[0] = (byte)theMainForm.ChamberTestType;
        }
        /// <summary>
        /// returns the name of the chamber test file.
        /// </summary>
        public string GetChamberTestFileName()
        {
            // Returns whatever the save dialog last held: the chosen path, or an empty string
            // after a cancel.
            return saveFileDialog1.FileName;
        }

        private void button20_Click(object sender, EventArgs e)
        {
            SERIAL_SETTINGS serializeSetting = GetSetupInfo();
            // The admin flag is written to setup.dat on every click, so a wrong password also
            // turns admin off. CheckAdminPrivledges runs after the save.
            if (passwordBox.Text == ADMIN_PSWD)
            {
                serializeSetting.adminEnabled = true;
            }
            else
            {
                serializeSetting.adminEnabled = false;
                MessageBox.Show("Invalid Password!", "Admin Privileges", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            SaveSetupInfo(ref serializeSetting);
            theMainForm.CheckAdminPrivledges();
        }
        public bool GetAdminState()
        {
            // Re-reads setup.dat on every call, so the result reflects the last saved settings,
            // not anything held in memory.
            return GetSetupInfo().adminEnabled;
        }

        public float GetMilePostSetting()
        {
            // Parses with the current culture and throws on empty or non-numeric text.
            return Convert.ToSingle(MilePostSetting.Text);
        }
        public int GetMilePostDirection()
        {
            // Unchecked ascending means descending; there is no third state.
            if(MilePostAscending.Checked)
            {
                return (int)MILE_POST.ASEDING;
            }
            return (int)MILE_POST.DESENDING;
        }
        public void SetMilePostSetting(float milePost, bool metric)
        {
            // Formats to one decimal, so 12.34 shows as "12.3". The metric flag only changes the
            // unit label.
            MilePostSetting.Text = milePost.ToString("0.0");
            if(metric == true)
            {
                label21.Text = "Distance (km)";
            }
            else
            {
                label21.Text = "Distance (mi)";
            }
        }
        public float GetEvrDiameterSetting()
        {
            // The box value is returned in tenths, so "36.5" returns 365. It throws on non-numeric
            // text.
            return Convert.ToSingle(DiameterChangeSetting.Text) * 10f;
        }
        public void SetEvrDiameterSetting(float diamRescale, bool metric)
        {
            // Shows one decimal and changes only the unit label; the number itself is not
            // converted between units.
            DiameterChangeSetting.Text = diamRescale.ToString("0.0");
            if (metric == true)
            {
                label22.Text = "Diameter (mm)";
            }
            else
            {
                label22.Text = "Diameter (in)";
            }
        }
        private void imperialRadioBtn_CheckedChanged(object sender, EventArgs e)
        {
            // Only the labels change here; button16 chooses its conversions from
            // SpeedSetupData.imperial, not from this radio button.
            if (imperialRadioBtn.Checked)
            {
                label14.Text = "Overspeed (MPH)";
                label10.Text = "Wheel Diameter (in)";
            }
            else
            {
                label14.Text = "Overspeed (KPH)";
                label10.Text = "Wheel Diameter (mm)";
            }
        }

        private void button24_Click(object sender, EventArgs e)
        {
            // These flags record the last button pressed on the change panels and are read
            // elsewhere; the handlers themselves send nothing.
            WheelDiameterChanged = true;
        }

        private void button23_Click(object sender, EventArgs e)
        {
            WheelDiameterChanged = false;
        }

        private void button22_Click(object sender, EventArgs e)
        {
            MilePostChanged = true;
        }

        private void button21_Click(object sender, EventArgs e)
        {
            MilePostChanged = false;
        }
        public bool CheckIfCancel()
        {
            // Returns true once any of the three cancel buttons has been clicked; nothing in these
            // handlers sets it back to false.
            return Cancel;
        }

        private void button29_Click(object sender, EventArgs e)
        {
            Cancel = true;
        }

        private void button26_Click(object sender, EventArgs e)
        {
            Cancel = true;
        }

        private void button25_Click(object sender, EventArgs e)
        {
            Cancel = true;
        }

        private void button31_Click(object sender, EventArgs e)
        {
            // Restores the same defaults used when the thresholds are first filled and as
            // validation fallbacks, plus fixed values for loco ID, wheel, PPR, axles, TMC scale
            // and customer ID. Nothing is sent until button6 runs.
            periodicIntervalTextBox.Text = PERIODIC_INTERVAL_DEFAULT.ToString();
            bcThresTextBox.Text = 2.ToString();
            bpThresTextBox.Text = 2.ToString();
            dbvThresTextBox.Text = 5.ToString();
            tmcThresTextBox.Text = TMC_THRESHOLD_DEFAULT.ToString();
            speedTextBox.Text = 1.ToString();
            locoIdTextBox.Text = "12345";
            wheelDiaTextBox.Text = "40";
            evrPprComboBox.Text = "60";
            nbrAxlesTextBox.Text = "4";
            tmcScaleTextBox.Text = "2000";
            customerIdTextBox.Text = "HALV";
        }
    }
}
