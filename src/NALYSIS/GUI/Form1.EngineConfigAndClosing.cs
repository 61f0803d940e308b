/*
 * Moves governor settings between the form's controls and the configuration structures, and drives
 * the serial requests behind the setup tab. The Populate methods parse text boxes and the engine
 * grid into those structures. Each one shows a message and returns false as soon as one entry
 * fails to convert. The send handler fills the structure that matches the actuator's config
 * version, serializes it into nforceMsging.Payload and starts the actuator config protocol.
 * Several handlers only queue a numbered request into nforceMsging.MsgBuf. A timer tick steps
 * GetSetupStatsState to request setup statistics, and closing the form shuts down real-time
 * logging, the protocols, the receive thread and the port.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

// our includes
using STRUCTARRAY;
using System.Threading;
using System.Diagnostics;
using NALYSIS.ProtocolLayer; using NALYSIS.DataAccessLayer;
using System.Runtime.Serialization.Formatters.Binary;

namespace NALYSIS.GUI
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Blanked by the clear handler along with the other engine fields; PopulateEngConfigStruct
        /// does not read it.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxConfigNumber;

        #region FilterSettings

        /// <summary>
        /// Fills GovEngConfigV2 when the version argument is 2, and GovEngConfig for any other
        /// value. The name comes from ConfigNameTextBox, the vectors from grid rows 0 to 9 and the
        /// scalars from the text boxes. Fields are assigned in order, so a conversion that fails
        /// partway leaves the earlier fields already changed. It still returns false, so the caller
        /// does not send them.
        /// </summary>
        private bool PopulateEngConfigStruct(ushort iConfigVersion_)
        {
            // populate the displaced factory configuration structure

            byte[] theName = new byte[30];
            // ASCIIEncoding yields one byte per character, so the byte count equals the text
            // length before resizing.
            ASCIIEncoding theEncoding = new ASCIIEncoding();
            try
            {
                // convert the 15 byte string to a 30 byte array
                theName = theEncoding.GetBytes(ConfigNameTextBox.Text);
                // Resize pads with zero bytes or truncates to 30, so indexing up to theName[14]
                // below is always in range, even for empty text.
                Array.Resize<byte>(ref theName, 30); // format in 30 byte array

                if(iConfigVersion_== 2)
                {
                    // loop for size of name_
                    if (Actuator.GovEngConfigV2.Name == null)
                    {
                        // Allocated here so the writes to even indices up to 28 have a 30-byte
                        // array to land in.
                        Actuator.GovEngConfigV2.Name = new byte[30];
                    }

                    // Only the first 15 characters are copied, each to an even index, and the odd
                    // bytes are left as they were. For example, "AB" puts 'A' at Name[0], 'B' at
                    // Name[2] and zero at Name[4] through Name[28]; a 16th character is dropped.
                    for (int i = 0; i < 15; i++)
                    {
                        Actuator.GovEngConfigV2.Name[i * 2] = theName[i];
                    }

                    // loop for size of vectors_
                    for (int i = 0; i < 10; i++)
                    {
                        // The grid indexer is [column, row], so columns 0 to 3 across rows 0 to 9
                        // map to the four vectors. A cell holding null converts to 0, while a cell
                        // holding an empty string throws and lands in the catch.
                        Actuator.GovEngConfigV2.MaxFuelRackPosition[i] =
                            Convert.ToSingle(EngConfigDataGridView[0, i].Value);
                        Actuator.GovEngConfigV2.NotchAirboxPressure[i] =
                            Convert.ToSingle(EngConfigDataGridView[1, i].Value);
                        Actuator.GovEngConfigV2.NotchRPM[i] = Convert.ToSingle(EngConfigDataGridView[2, i].Value);
                        Actuator.GovEngConfigV2.Dash2LoadRegulatorVoltage[i] =
                            Convert.ToSingle(EngConfigDataGridView[3, i].Value);
                    }
                    Actuator.GovEngConfigV2.OverSpeedRPM = Convert.ToSingle(OverSpeedRPMTextBox.Text);
                    Actuator.GovEngConfigV2.StartupRPM = Convert.ToSingle(StartupRpmTextBox.Text);
                    // Parsing the text still rejects entries that are not numeric or fall outside
                    // the ushort range, but the value is overwritten with 5 a few lines below.
                    Actuator.GovEngConfigV2.ConfirmConfigsSet = Convert.ToUInt16(ConfigSetTextBox.Text);
                    // The version number stored in the structure is fixed by the branch taken, not
                    // read from any control.
                    Actuator.GovEngConfigV2.ConfigVersion = 2;
                    Actuator.GovEngConfigV2.CrankControl = Convert.ToSingle(CrankControlTextBox.Text);
                    Actuator.GovEngConfigV2.MinOilPressure = Convert.ToSingle(MinOilPressureTextBox.Text);
                    Actuator.GovEngConfigV2.ConfirmConfigsSet = (ushort)5;
                    // A checked box becomes 1 and an unchecked box becomes 0.
                    Actuator.GovEngConfigV2.Dash2LoadRegulatorEnable = checkBoxDashtoLoadRegulator.Checked ? (ushort)1 : (ushort)0;
                }
                else // configVersion 1 and all other versions
                {
                    // loop for size of name_
                    for (int i = 0; i < 15; i++)
                    {
                        // This branch only writes three grid columns; the fourth column and the
                        // check box are ignored for structures other than version 2.
                        Actuator.GovEngConfig.Name[i * 2] = theName[i];
                    }

                    // loop for size of vectors_
                    for (int i = 0; i < 10; i++)
                    {
                        Actuator.GovEngConfig.MaxFuelRackPosition[i] =
                            Convert.ToSingle(EngConfigDataGridView[0, i].Value);
                        Actuator.GovEngConfig.NotchAirboxPressure[i] =
                            Convert.ToSingle(EngConfigDataGridView[1, i].Value);
                        Actuator.GovEngConfig.NotchRPM[i] = Convert.ToSingle(EngConfigDataGridView[2, i].Value);
                    }
                    Actuator.GovEngConfig.OverSpeedRPM = Convert.ToSingle(OverSpeedRPMTextBox.Text);
                    Actuator.GovEngConfig.StartupRPM = Convert.ToSingle(StartupRpmTextBox.Text);
                    Actuator.GovEngConfig.ConfirmConfigsSet = Convert.ToUInt16(ConfigSetTextBox.Text);
                    Actuator.GovEngConfig.ConfigVersion = 1;
                    Actuator.GovEngConfig.CrankControl = Convert.ToSingle(CrankControlTextBox.Text);
                    Actuator.GovEngConfig.MinOilPressure = Convert.ToSingle(MinOilPressureTextBox.Text);
                    // As in the version 2 branch, the parsed ConfigSetTextBox value is replaced,
                    // here with 1.
                    Actuator.GovEngConfig.ConfirmConfigsSet = (ushort)1;
                }
            }
            catch (Exception)
            {
                // Any conversion failure (format, overflow or null) ends up here, with one generic
                // message that does not say which field failed.
                System.Windows.Forms.MessageBox.Show("Invalid entry",
                    "Config Table",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Converts each gain entry by dividing it by 1000; for example, an entry of 250 is stored
        /// as 0.25. If kd fails to parse, kp and ki have already been updated.
        /// </summary>
        private bool PopulatePidSettingsStruct()
        {
            // populate the PID structure
            try
            {
                Actuator.GovPidSettings.gains.kp = Convert.ToSingle(PgainTextBox.Text) / 1000.0F;
                Actuator.GovPidSettings.gains.ki = Convert.ToSingle(IgainTextBox.Text) / 1000.0F;
                Actuator.GovPidSettings.gains.kd = Convert.ToSingle(DgainTextBox.Text) / 1000.0F;
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Invalid entry",
                    "Config Table",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// The inverse scaling of PopulatePidSettingsStruct: an entry of 0.25 is stored as 250.
        /// </summary>
        private bool PopulatePidSettingsStructNoScale()
        {
            // populate the struct that does not divide the fields by 1000
            try
            {
                Actuator.GovPidSettings.gains.kp = Convert.ToSingle(PgainTextBox.Text) * 1000.0F;
                Actuator.GovPidSettings.gains.ki = Convert.ToSingle(IgainTextBox.Text) * 1000.0F;
                Actuator.GovPidSettings.gains.kd = Convert.ToSingle(DgainTextBox.Text) * 1000.0F;
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Invalid entry",
                    "Config Table",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }


        #endregion

        private void EngineTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /**
         * Get setup parameters & statistics
         */
        private void buttonGetActuatorSetup_Click(object sender, EventArgs e)
        {
            // Queues four numbered requests in this order: 99, 107, 119, 120.
            nforceMsging.PushIntoBuffer(99, nforceMsging.MsgBuf);
            nforceMsging.PushIntoBuffer(107, nforceMsging.MsgBuf);
            nforceMsging.PushIntoBuffer(119, nforceMsging.MsgBuf);
            nforceMsging.PushIntoBuffer(120, nforceMsging.MsgBuf);
        }

        private void buttonSendActuatorSetup_Click(object sender, EventArgs e)
        {
            // Answering No leaves the structures and the payload untouched.
            if (MessageBox.Show("Changing setup parameters can affect system performance.\nDo you wish to continue?",
                "Governor Setup",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Warning) == DialogResult.No)
                return; // exit button on warning to load prefs for NF/att governor

            // A config version of 2 maps to 2; any other value, including 0 for none set, maps to
            // 1.
            ushort iConfigVersion = (ushort)(Actuator.GetConfigVersion() == 2 ? 2 : 1);
            // The payload is replaced and sent only when every entry parses.
            if (PopulateEngConfigStruct(iConfigVersion))// populate the display structure
            {
                // This uses the same "== 2" test as iConfigVersion, so the structure that was just
                // filled is the one that gets serialized.
                if (Actuator.GetConfigVersion() == 2)
                {
                    // The structure's bytes become the payload that is sent.
                    nforceMsging.Payload = STRUCTARRAY.StructArray.StructToByteArray(Actuator.GovEngConfigV2);
                }
                else // version 1 and if none set configure to 1
                {
                    nforceMsging.Payload = STRUCTARRAY.StructArray.StructToByteArray(Actuator.GovEngConfig);
                }
                // The protocol is started only after the payload has been set, and only on this
                // path.
                m_ProtocolActuatorConfig.Start(Actuator, nforceMsging.GetActuatorConfig());
            }
        }


        /// <summary>
        /// Writes into the m_lrConfig member of the caller's structure, passed by ref, field by
        /// field in order. On the first failure it shows the exception message and returns false,
        /// keeping the fields already written.
        /// </summary>
        private bool PopulateLRConfigStruct(ref cActuatorConfig theConfig_)
        {
            // populate the factory configuration structure
            bool ret = true;
            try
            {
                theConfig_.m_lrConfig.fConstant_Down = Convert.ToSingle(textBoxLRConstantDown.Text);
                theConfig_.m_lrConfig.fConstant_Up = Convert.ToSingle(textBoxLRConstantUp.Text);
                theConfig_.m_lrConfig.fConstant_Up_Low_Notch = Convert.ToSingle(textBoxLRConstantUpLowNotch.Text);
                theConfig_.m_lrConfig.fMax_Rate_Down = Convert.ToSingle(textBoxLRMaxRateDown.Text);
                theConfig_.m_lrConfig.fMax_Rate_Up = Convert.ToSingle(textBoxLRMaxRateUp.Text);
                theConfig_.m_lrConfig.fMax_Rate_Up_Low_Notch = Convert.ToSingle(textBoxLRMaxRateUpLowNotch.Text);
                theConfig_.m_lrConfig.fMax_Rate_Up_Low_LR = Convert.ToSingle(textBoxLRMaxRateUpLowLR.Text);
                theConfig_.m_lrConfig.fLow_LR_Threshold = Convert.ToSingle(textBoxLRLowLRThreshold.Text);
                theConfig_.m_lrConfig.fMin_Rate_Down = Convert.ToSingle(textBoxLRMinRateDown.Text);
                theConfig_.m_lrConfig.fMin_Rate_Up = Convert.ToSingle(textBoxLRMinRateUp.Text);
                theConfig_.m_lrConfig.fORS_Rate_Down = Convert.ToSingle(textBoxLRORSRateDown.Text);
                theConfig_.m_lrConfig.fDiff_Rate_Down = Convert.ToSingle(textBoxLRDiffRateDown.Text);
                // Read as a ushort, so a negative value, a fraction or anything above 65535 fails
                // and returns false.
                theConfig_.m_lrConfig.iBackoff_Time = Convert.ToUInt16(textBoxLRBackoffTime.Text);
            }
            catch (Exception e)
            {
                ret = false;
                MessageBox.Show("Error in PopulateLRConfigStruct: "
                    + e.Message,
                    "Saving Configuration",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            return (ret);
        }

        /// <summary>
        /// Same pattern as PopulateLRConfigStruct, for m_actConfig. The resolver constant is taken
        /// from the combo box text, so either a typed or a selected value is parsed.
        /// </summary>
        private bool PopulateActConfigStruct(ref cActuatorConfig theConfig_)
        {
            // populate the factory configuration structure
            bool ret = true;
            try
            {
                theConfig_.m_actConfig.fResolverConstant = Convert.ToSingle(comboBoxActResolverConstant.Text);
                theConfig_.m_actConfig.fStepper_P_Term = Convert.ToSingle(textBoxActStepperPTerm.Text);
                // Each of the three ushort fields rejects negative values and values above 65535.
                theConfig_.m_actConfig.iArrStepper_Rate_Min = Convert.ToUInt16(textBoxActStepperRateMin.Text);
                theConfig_.m_actConfig.iArrStepper_Rate_Max = Convert.ToUInt16(textBoxActStepperRateMax.Text);
                theConfig_.m_actConfig.iArrStepper_Stallguard_IScale = Convert.ToUInt16(textBoxActStepperStallguardIScale.Text);
            }
            catch (Exception e)
            {
                ret = false;
                MessageBox.Show("Error in PopulateActConfigStruct: "
                    + e.Message,
                    "Saving Configuration",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            return (ret);
        }

        private void WinGovEngConfig_Enter(object sender, EventArgs e)
        {
            // Entering this panel queues request 109.
            nforceMsging.PushIntoBuffer(109, nforceMsging.MsgBuf);
        }


        /// <summary>
        /// After clearing, the text boxes and grid cells hold empty strings, which Convert.ToSingle
        /// rejects. Sending again therefore fails in PopulateEngConfigStruct until the fields are
        /// refilled.
        /// </summary>
        private void buttonClearEngConfig_Click(object sender, EventArgs e)
        {
            ConfigNameTextBox.Text = "";
            textBoxConfigNumber.Text = "";
            OverSpeedRPMTextBox.Text = "";
            StartupRpmTextBox.Text = "";
            ConfigSetTextBox.Text = "";
            CrankControlTextBox.Text = "";
            MinOilPressureTextBox.Text = "";
            for (int i = 0; i < 10; i++)
            {
                EngConfigDataGridView[0, i].Value = "";
                EngConfigDataGridView[1, i].Value = "";
                EngConfigDataGridView[2, i].Value = "";
                EngConfigDataGridView[3, i].Value = "";
            }
            // Unchecked maps to 0 for Dash2LoadRegulatorEnable in a version 2 send.
            checkBoxDashtoLoadRegulator.Checked = false;

            textBoxLRConstantDown.Text = "";
            textBoxLRConstantUp.Text = "";
            textBoxLRConstantUpLowNotch.Text = "";
            textBoxLRMaxRateDown.Text = "";
            textBoxLRMaxRateUp.Text = "";
            textBoxLRMaxRateUpLowNotch.Text = "";
            textBoxLRMaxRateUpLowLR.Text = "";
            textBoxLRLowLRThreshold.Text = "";
            textBoxLRMinRateDown.Text = "";
            textBoxLRMinRateUp.Text = "";
            textBoxLRORSRateDown.Text = "";
            textBoxLRDiffRateDown.Text = "";
            textBoxLRBackoffTime.Text = "";
            comboBoxActResolverConstant.Text = "";
            textBoxActStepperPTerm.Text = "";
            textBoxActStepperRateMin.Text = "";
            textBoxActStepperRateMax.Text = "";
            textBoxActStepperStallguardIScale.Text = "";
            
        }

        /// <summary>
        /// Sets SerialMsgType and MonitorDownload before queuing request 112, then passes
        /// m_DownloadPageInfo by ref to nforceMsging.
        /// </summary>
        public void GetPageRange()
        {
            // clear the counter to wait for fault log
            SerialMsgType = 12; // new protocol for setting up fault packet
            // the nforce will respond to this command with the page range to download including partial pages
            MonitorDownload = 1; // this trips the downstream processing
            nforceMsging.PushIntoBuffer(112, nforceMsging.MsgBuf);
            nforceMsging.SetDownloadPageInfo(ref m_DownloadPageInfo);
        }

        private void SimulateBtn_Click_1(object sender, EventArgs e)
        {
            // Queues request 59, the same code the setup timer sends when the version string
            // matches.
            nforceMsging.PushIntoBuffer(59, nforceMsging.MsgBuf);
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only runs while real-time logging is active and the selected application is
            // TERMINAL.
            if ((RealTimeStart) && (MdiParentForm.APPLICATION.TERMINAL == ApplicationSelected))
            {
                // turn off realtime log if its on
                KeyPressEventArgs keypressevent = new KeyPressEventArgs('e');
                // Replays the 'e' key through the form's own key handler, with this form as the
                // sender.
                Form1_KeyPress(this, keypressevent);
                // This blocks the UI thread, so the form stays open for 500 ms while the stop
                // request is processed.
                Thread.Sleep(500); // allow for processing of the ending realtime request
            }
            // Each protocol's response thread lives until it is unloaded, and would keep the
            // program running once its windows have closed.
            foreach (CProtocolBase protocol in new CProtocolBase[] { m_ProtocolNCorderLog, m_ProtocolManualBaudRate, m_ProtocolFaultLog, m_ProtocolEVRThresholds,
                                                                     m_ProtocolNForceSetupStats, m_ProtocolActuatorRT, m_ProtocolActuatorLog, m_ProtocolActuatorConfig })
            {
                // Unloads the eight protocols in array order, before the receive thread is stopped
                // and the port is closed.
                protocol.Unload();
            }
            if (serialThread != null)
            {
                // Only called when a serial thread was created.
                UnloadRxDataThread();
            }
            // The port is closed last in the shutdown sequence.
            nforceMsging.ClosePort();
        }



        private void buttonViewSignalLog_Click(object sender, EventArgs e)
        {
            // show the log
            m_WinGovDigitalLog.View();
        }

        private void PsVerLbl_Click(object sender, EventArgs e)
        {

        }

        private void FwInstallDateLbl_Click(object sender, EventArgs e)
        {

        }

        private void labelEEPROMState_Click(object sender, EventArgs e)
        {

        }

        private void buttonRecoverFromEEPROM_Click(object sender, EventArgs e)
        {
            nforceMsging.PushIntoBuffer(83, nforceMsging.MsgBuf);
        }

        private void groupBox31_Enter(object sender, EventArgs e)
        {

        }

        private void SetupGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void groupBox17_Enter(object sender, EventArgs e)
        {

        }

        private void groupBox30_Enter(object sender, EventArgs e)
        {

        }

        private void groupBox29_Enter(object sender, EventArgs e)
        {

        }

        private void buttonHelpSetupTab_Click(object sender, EventArgs e)
        {

            // Opens the help document at a fixed absolute path through Process.Start.
            Process.Start(@"C:\NAlysisV2\Help\Instructions for Saving Locomotive Setup Parameters and Statistics for the NForce system.pdf");

        }

        private void TimerGetNForceSetupStats_Tick(object sender, EventArgs e)
        {

            // A version string containing "820-0000" sends request 59 and sets state 0. Neither
            // state branch below matches 0, so this tick does nothing more.
            if ((m_sNForceVersion.Contains("820-0000")))
            {
                // check the current version and default to attitude if the attitude reset changes back
                nforceMsging.PushIntoBuffer(59, nforceMsging.MsgBuf);
                GetSetupStatsState = 0; // reset the state since the TimerGetNForceSetupStats was stopped
                TimerGetNForceSetupStats.Stop();
                // Stopping before Start restarts the one-second interval from this tick.
                TimerGetNForceSetupStats.Interval = 1000;
                TimerGetNForceSetupStats.Start();
            }

            else
            {
                // Any other version string sets state 1, so the branch below runs on this tick.
                GetSetupStatsState = 1;
            }

            // state machine for getting data
            if (1 == GetSetupStatsState)
            {
                // default everything to blanks and disable buttons
                EnableNForceSetupButtons(false, false);
                InitStatsGrid(true);
                InitEngStatsGrid(true);
                InitAessGrid(true);
                labelEEPROMState.Text = "";


                // The counter restarts at zero each time state 1 runs.
                m_iGetSetupDataCounter = 0; // used in timer tick counter to time out getting environment data
                nforceMsging.PushIntoBuffer(80, nforceMsging.MsgBuf);
                // Moves the machine to state 2 before returning, so the next tick that reaches the
                // state checks with state 2 takes the branch below.
                GetSetupStatsState = 2;
                // The stop start below allows a connection of the delay of 1 second before this function will run
                TimerGetNForceSetupStats.Stop();
                TimerGetNForceSetupStats.Interval = 1000;
                TimerGetNForceSetupStats.Start();
                return;
            }

            else if (2 == GetSetupStatsState)
            {
                // The stop start below allows a connection of the delay of 10 second before button will allow another read
                TimerGetNForceSetupStats.Interval = 10000;
                TimerGetNForceSetupStats.Start();
                m_iGetSetupDataCounter++; // used in timer tick counter to time out getting environment data
                // The request is resent on each tick until the counter reaches 12, then polling
                // stops and the button text is restored.
                if (m_iGetSetupDataCounter < 12)
                {
                    nforceMsging.PushIntoBuffer(80, nforceMsging.MsgBuf);
                    return;
                }
                else
                {
                    // On the twelfth pass the text is set back to "Get Data", and the counter is
                    // zeroed for the next run.
                    buttonGetSetupStats.Text = "Get Data";
                    TimerGetNForceSetupStats.Stop();
                    m_iGetSetupDataCounter = 0;
                }

            }
        }

        /// <summary>
        /// Follows the standard dispose pattern. The designer's components container is disposed
        /// only when disposing is true, meaning a call from Dispose() rather than from a finalizer.
        /// The base Form is then always disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
