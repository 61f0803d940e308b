using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using NALYSIS.Devices;
using NforceMsging;

namespace NALYSIS.GUI
{
    public partial class Form1 : Form
    {
        #region Terminal

        private void SendCommandBtn_Click(object sender, EventArgs e)
        {
            nforceMsging.SendNforceCommand(commandComboBox.Text);
        }

        private void ClearScreenBtn_Click_1(object sender, EventArgs e)
        {
            richTextBox1.Clear();
        }

        /// <summary>
        /// Ends the unit's real time screen the way closing the form does, with an 'e' key.
        /// </summary>
        private void exitBtn_Click_1(object sender, EventArgs e)
        {
            if (RealTimeStart)
            {
                KeyPressEventArgs keypressevent = new KeyPressEventArgs('e');
                Form1_KeyPress(this, keypressevent);
                RealTimeStart = false;
            }
        }

        private void helpBtn_Click(object sender, EventArgs e)
        {
            // 'h' is the help key of the command list (commandComboBox).
            nforceMsging.SendNforceCommand("h");
        }

        private void TerminalTab_Enter(object sender, EventArgs e)
        {
            // Typed keys go to the unit from the terminal.
            KeypressAllowed = true;
        }

        private void richTextBox1_MouseDown(object sender, MouseEventArgs e)
        {
            // The form's context menu (Commport) opens on a right click in the terminal.
            if (e.Button == MouseButtons.Right)
            {
                contextMenuStrip1.Show(richTextBox1, e.Location);
            }
        }

        private void realTimeListBox_MouseDoubleClick_1(object sender, MouseEventArgs e)
        {
            CloseRtBtn_Click(sender, e);
        }

        /// <summary>
        /// Started with an ASCII set command and stopped by its reply, so a tick means the CPU did
        /// not answer.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            CloseMsgPanel();
            MessageBox.Show("No response from the CPU", "CPU Response", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void button12_Click(object sender, EventArgs e)
        {
            // Same as File > Firmware Update > CPU of the main menu.
            StopRealTimeActivity();
            FirmwareUpdate(0);
        }

        private void resetBtn_Click(object sender, EventArgs e)
        {
            ResetCpu();
        }

        #endregion

        #region Form1 menu

        private void commportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The main menu's Commport item, licence check included.
            ((MdiParentForm)MdiParent).commportToolStripMenuItem1_Click(sender, e);
        }

        private void diagnosticToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string dts = GetDateTimeString();
            if (GetRtdBtnState() == false)
            {
                StartRtdBtn_Click_1(null, null);
            }
            if (InitLogfile("Diagnostic_" + dts + ".txt") == false)
            {
                return;
            }
            nforceMsging.SendNforceCommand("GD");
            StartDownloadLogChecker();
        }

        private void logToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string dts = GetDateTimeString();
            if (GetRtdBtnState() == false)
            {
                StartRtdBtn_Click_1(null, null);
            }
            if (InitLogfile("Fault_" + dts + ".txt") == false)
            {
                return;
            }
            nforceMsging.SendNforceCommand("GF");
            StartDownloadLogChecker();
        }

        private void statisticsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string dts = GetDateTimeString();
            if (InitLogfile("Statistics_" + dts + ".txt") == false)
            {
                return;
            }
            nforceMsging.SendNforceCommand("GS");
            StartDownloadLogChecker();
        }

        private void flashBackedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string dts = GetDateTimeString();
            if (InitLogfile("FlashBackedup_" + dts + ".txt") == false)
            {
                return;
            }
            nforceMsging.SendNforceCommand("GB");
            StartDownloadLogChecker();
        }

        private void rTCToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PanelSelect = 1;
            Form2 nalysisDialog = new Form2(this);
            nalysisDialog.ShowDialog();
        }

        private void wheelDiameterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PanelSelect = 2;
            Form2 nalysisDialog = new Form2(this);
            nalysisDialog.ShowDialog();
        }

        private void locoIDToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PanelSelect = 3;
            Form2 nalysisDialog = new Form2(this);
            nalysisDialog.ShowDialog();
        }

        private void statsPowerDistanceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            nforceMsging.SendNforceCommand("FS0");
        }

        private void faultDataLogMonitorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            nforceMsging.SendNforceCommand("FS5");
        }

        private void excitationTractionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            nforceMsging.SendNforceCommand("FS6");
        }

        private void engineGensetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            nforceMsging.SendNforceCommand("FS7");
        }

        private void activeFaultsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            nforceMsging.SendNforceCommand("FSC");
        }

        private void iOTestToolStripMenuItem_Click(object sender, EventArgs e)
        {
            nforceMsging.SendNforceCommand("FSD");
        }

        private void loadTestToolStripMenuItem_Click(object sender, EventArgs e)
        {
            nforceMsging.SendNforceCommand("FSE");
        }

        #endregion

        #region NCompass and NForce tabs

        private void RadioParamGroupBox_Enter(object sender, EventArgs e)
        {
            // The periodic refresh (timer6) would overwrite the settings being edited.
            timer6.Enabled = false;
        }

        private void button41_Click(object sender, EventArgs e)
        {
            DownloadASCIIDiagnostic();
        }

        // APN panel: OK sends the typed APN name with the next "Send", Cancel keeps the list entry.
        private void button38_Click(object sender, EventArgs e)
        {
            UseManualApn = true;
            ApnPnl.Visible = false;
        }

        private void button39_Click(object sender, EventArgs e)
        {
            UseManualApn = false;
            ApnPnl.Visible = false;
        }

        private void NForceTab_Enter(object sender, EventArgs e)
        {
            KeypressAllowed = false;
            SerialMsgBox.Visible = true;
        }

        private void NForceTab_Leave(object sender, EventArgs e)
        {
            KeypressAllowed = true;
            SerialMsgBox.Visible = false;
        }

        private void button13_Click(object sender, EventArgs e)
        {
            // Debug view: the RTD items DisplayRtdData builds, beside the labels.
            RtdListBox.DataSource = null;
            RtdListBox.DataSource = RtdItems;
            RtdListBox.Visible = !RtdListBox.Visible;
        }

        #endregion

        #region Diagnostic tab

        /// <summary>
        /// Requests the bank and page shown (message 2); the 0xBED1 reply fills the hex grid.
        /// </summary>
        private void ReadFlashBtn_Click(object sender, EventArgs e)
        {
            try
            {
                nforceMsging.CpuData.flashBank = (Int16)bankNumericUpDown.Value;
                nforceMsging.CpuData.flashPage = Convert.ToInt32(flashAddrText.Text);
                nforceMsging.PushIntoBuffer(2, nforceMsging.MsgBuf);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Invalid page. " + ex.Message, "Read Flash", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void NextBtn_Click(object sender, EventArgs e)
        {
            flashAddrText.Text = (nforceMsging.CpuData.flashPage + 1).ToString();
            ReadFlashBtn_Click(null, null);
        }

        private void PrevBtn_Click(object sender, EventArgs e)
        {
            if (nforceMsging.CpuData.flashPage > 0)
            {
                flashAddrText.Text = (nforceMsging.CpuData.flashPage - 1).ToString();
            }
            ReadFlashBtn_Click(null, null);
        }

        #endregion

        #region Setup tab

        /// <summary>
        /// "Stop" ends the automatic retries of TimerGetNForceSetupStats_Tick, which restores the
        /// "Get Data" text once the data is in.
        /// </summary>
        private void buttonGetSetupStats_Click(object sender, EventArgs e)
        {
            if (buttonGetSetupStats.Text == "Stop")
            {
                TimerGetNForceSetupStats.Stop();
                buttonGetSetupStats.Text = "Get Data";
                return;
            }
            buttonGetSetupStats.Text = "Stop";
            TimerGetNForceSetupStats_Tick(null, null);
        }

        /// <summary>
        /// The setup grid is sent first; the stats are packed when the unit acknowledges the setup
        /// (0xBEE4), then the protocol stores both to EEPROM.
        /// </summary>
        public void SetSetupBtn_Click_2(object sender, EventArgs e)
        {
            if (!GetSetupTable() || !GetStatsTable(m_nfSetup.IsNewMethod()))
            {
                return;
            }
            nforceMsging.Payload = STRUCTARRAY.StructArray.StructToByteArray(nforceMsging.SystemParameters);
            EnableNForceSetupButtons(false, m_nfSetup.IsNewMethod());
            m_frmNForceSetupStatus.Init();
            if (m_frmNForceSetupStatus.Visible == false)
            {
                m_frmNForceSetupStatus.Show(this);
            }
            this.Cursor = Cursors.WaitCursor;
            m_ProtocolNForceSetupStats.SetNewMethod(m_nfSetup.IsNewMethod());
            m_ProtocolNForceSetupStats.Start();
        }

        /// <summary>
        /// Also called when the unit reports erased statistics: every row of the three statistics
        /// grids is set to zero, and "Set Data" writes them.
        /// </summary>
        private void ClearStatsBtn_Click(object sender, EventArgs e)
        {
            DataGridView[] grids = { StatsGridView, EngStatsGridView, AessGridView };
            foreach (DataGridView grid in grids)
            {
                for (int i = 0; i < grid.RowCount; i++)
                {
                    grid[0, i].Value = 0;
                }
            }
        }

        /// <summary>
        /// Writes the grids in the auto-save format of CNForceSetup.WriteToFile, which "B: Load
        /// File" reads back.
        /// </summary>
        private void button35_Click_1(object sender, EventArgs e)
        {
            if (!GetSetupTable() || !GetStatsTable(m_nfSetup.IsNewMethod()))
            {
                return;
            }
            string strNFSName = "";
            if (m_nfSetup.WriteToFile(nforceMsging.SystemParameters, nforceMsging.SystemStats, out strNFSName))
            {
                labelStatFileSaved.Text = "Saved: " + strNFSName;
            }
        }

        /// <summary>
        /// A stats file is SYSTEM_PARAMETERS followed by SYSTEM_STATS; the V0 stats layout is the
        /// leading part of the same bytes.
        /// </summary>
        private void button36_Click_1(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "Binary File (*.bin)|*.bin";
            openFileDialog1.InitialDirectory = "C:\\NAlysisV2\\StatsBackup";
            openFileDialog1.FileName = "";
            if (openFileDialog1.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            try
            {
                byte[] fileData = File.ReadAllBytes(openFileDialog1.FileName);
                int iParamSize = Marshal.SizeOf(typeof(cNforceMsging.SYSTEM_PARAMETERS));
                byte[] paramData = new byte[iParamSize];
                byte[] statsData = new byte[fileData.Length - iParamSize];
                Array.Copy(fileData, paramData, iParamSize);
                Array.Copy(fileData, iParamSize, statsData, 0, statsData.Length);

                bool bEEPROMDone, bEEPROMNewMethod;
                nforceMsging.PopulateParams(paramData);
                CheckNForceStatus(out bEEPROMDone, out bEEPROMNewMethod, true);
                UpdateParamTable(bEEPROMDone, true);
                nforceMsging.PopulateStats(statsData, bEEPROMNewMethod);
                UpdateStatsTable(bEEPROMDone, bEEPROMNewMethod);
            }
            catch (Exception ex)
            {
                MessageBox.Show("File " + openFileDialog1.FileName + " could not be loaded. " + ex.Message, "Statistics", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Setup and stats are read again (80, then 82); the 0xBEE7 reply exports them to the file
        /// chosen here.
        /// </summary>
        private void buttonExportStats_Click(object sender, EventArgs e)
        {
            saveFileDialog1.Filter = "Comma Separated Values (*.csv)|*.csv";
            saveFileDialog1.FileName = "";
            if (saveFileDialog1.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            m_bExportStatsDelay = true;
            nforceMsging.PushIntoBuffer(80, nforceMsging.MsgBuf);
        }

        // Setup grid: only rows with a header belong to the table (GetSetupTable reads no others).
        private void SetupGridView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (e.RowIndex >= 0 && SetupGridView.Rows[e.RowIndex].HeaderCell.Value == null)
            {
                e.Cancel = true;
            }
        }

        private void SetupGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                SetupGridView.BeginEdit(true);
            }
        }

        private void SetupGridView_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // The header is cut at RowHeadersWidth, so the full description is the tooltip.
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                SetupGridView[e.ColumnIndex, e.RowIndex].ToolTipText = Convert.ToString(SetupGridView.Rows[e.RowIndex].HeaderCell.Value);
            }
        }

        private void SetupGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Rows 0 and 1 (loco and customer ID) are text, the others numbers. A bad entry is
            // reported as GetSetupTable reports it on "Set Data".
            if (e.RowIndex < 2 || e.ColumnIndex < 0)
            {
                return;
            }
            string sValue = Convert.ToString(SetupGridView[e.ColumnIndex, e.RowIndex].Value);
            double dValue;
            if (sValue != "" && !double.TryParse(sValue, out dValue))
            {
                MessageBox.Show("Setup Entry Error\n\nField: " + SetupGridView.Rows[e.RowIndex].HeaderCell.Value, "Setup", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // Mono's grid parses a typed entry into the type of the cell's value and refuses one that
        // is not of it before CellValueChanged sees it, so the refusal is reported the same way,
        // and the cell goes back to its value.
        private void SetupGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            SetupGridView.CancelEdit();
            MessageBox.Show("Setup Entry Error\n\nField: " + SetupGridView.Rows[e.RowIndex].HeaderCell.Value, "Setup", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void SetupGridView_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            label74.Text = "Setup Parameters: " + Convert.ToString(SetupGridView.Rows[e.RowIndex].HeaderCell.Value);
        }

        #endregion

        #region WinGov tabs

        private void buttonStartWinGovRealTime_Click(object sender, EventArgs e)
        {
            if (buttonStartWinGovRealTime.Text == "Start")
            {
                buttonStartWinGovRealTime.Text = "Stop";
                m_ProtocolActuatorRT.Start();
            }
            else
            {
                buttonStartWinGovRealTime.Text = "Start";
                m_ProtocolActuatorRT.Stop();
            }
        }

        /// <summary>
        /// A configuration file holds the engine configuration struct of the governor's version.
        /// </summary>
        private void buttonSaveActuatorConfig_Click(object sender, EventArgs e)
        {
            ushort iConfigVersion = (ushort)(Actuator.GetConfigVersion() == 0 ? 1 : 2);
            if (!PopulateEngConfigStruct(iConfigVersion))
            {
                return;
            }
            saveFileDialog1.Filter = "Binary File (*.bin)|*.bin";
            saveFileDialog1.FileName = "";
            if (saveFileDialog1.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            if (iConfigVersion == 2)
            {
                File.WriteAllBytes(saveFileDialog1.FileName, STRUCTARRAY.StructArray.StructToByteArray(Actuator.GovEngConfigV2));
            }
            else
            {
                File.WriteAllBytes(saveFileDialog1.FileName, STRUCTARRAY.StructArray.StructToByteArray(Actuator.GovEngConfig));
            }
        }

        /// <summary>
        /// SetEngineConfig decodes into the version 2 layout and converts version 1 data; a
        /// version 1 file is shorter, so its missing tail is zero-filled first.
        /// </summary>
        private void buttonOpenActuatorConfig_Click(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "Binary File (*.bin)|*.bin";
            openFileDialog1.FileName = "";
            if (openFileDialog1.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            byte[] config = File.ReadAllBytes(openFileDialog1.FileName);
            Array.Resize<byte>(ref config, Marshal.SizeOf(typeof(CActuator.GOV_ENG_CONFIG_2)));
            Actuator.SetEngineConfig(config);
            PopulateEngConfigTable(2);
        }

        #endregion
    }
}
