using System;
using System.Windows.Forms;
using System.Threading;
using System.Text;
using System.Diagnostics;
using System.Drawing;
using System.Data;
using System.IO;
using System.Net;
using Gigasoft.ProEssentials;
using Gigasoft.ProEssentials.Enums;
using STRUCTARRAY;
using NforceMsging;
using TcpClientServer;
using NALYSIS;
using NALYSIS.FileIO;

namespace NALYSIS.GUI
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /**************************************************************************************
        * void UpdateProgressInfo()
        * Description: Delegate routine called to update the LCD display of the connection 
        * progress. Bludgeons the Form's thread to do its bidding
        **************************************************************************************/
        private void UpdateProgressInfo(int pcktsPerSec, bool upload, int iCRCActual, int iCRCExpected, int PageRetryCnt)
        {
            float upDateValue = (float)0.0;
            float retxRate = (float)0.0;

            if (PacketRequestSent == 0) //just to avoid the dreaded Div By Zero error
            {
                retxRate = 100;
            }
            else
            {
                //Calculate the Re-Transmission Rate as a function of % of packets Requested by
                //challenger, but not received by the test tool
                retxRate = (1 - (float)PacketReceivedCnt / (float)PacketRequestSent) * 100;
            }

            if (retxRate > 100)
                retxRate = 100;
            if (retxRate < 0)
                retxRate = 0;

            // For every 10 packets recieve generate the throughput calculation
                if (PageCounter++ >= 9)
                {
                   PageCounter = 0;
                   double TicksCnt = GetTransferRateTicks(); //in 10ms increments

                   double DeltaTicks10ms = (TicksCnt - PrevTimerTicks10ms)/10.0 * 1.2;

                   double CalculatedkBps = 100 / DeltaTicks10ms * nforceMsging.payloadSize / 1000.0;
                   DownloadRatekBpsAverage += (CalculatedkBps - DownloadRatekBpsAverage) / DownloadRatekBpsAverageCnt++;
                    if (Double.IsNaN(DownloadRatekBpsAverage) || discardmessages > 0)
                    {
                        DownloadRatekBpsAverage = 5;
                        DownloadRatekBpsAverageCnt = 5;
                    }
                   PrevTimerTicks10ms = TicksCnt;
                   StopTransferRateTimer();
                   StartTransferRateTimer();
                }
                if(discardmessages > 0)
                    discardmessages--;
            if (nforceMsging.CpuData.bytesToUpload > 0)
            {
                upDateValue = (float)((float)nforceMsging.CpuData.bytesUploaded * 100.00 / (float)nforceMsging.CpuData.bytesToUpload);
            }
            else
            {
                upDateValue = (float)(updateProgressBar.Value);
            }
            if (m_frmProgress != null)
            {
                m_frmProgress.SetProgress(upDateValue);
                if(DownloadRatekBpsAverage != 0)
                {
                    UInt32 MinutesRemaining = (nforceMsging.CpuData.bytesToUpload - nforceMsging.CpuData.bytesUploaded) / (UInt32)(DownloadRatekBpsAverage * 1000) / 60;
                    UInt32 SecondsRemainer = (nforceMsging.CpuData.bytesToUpload - nforceMsging.CpuData.bytesUploaded) / (UInt32)(DownloadRatekBpsAverage * 1000) % 60;
                m_frmProgress.SetCurrentStat(nforceMsging.CpuData.flashPage.ToString() + "\r\n" + PageRetryCnt.ToString() + "\r\n" + 
                    iCRCActual.ToString("x") + "\r\n" + iCRCExpected.ToString("x") + "\r\n" + "\r\n" + retxRate.ToString("f") + "%\r\n" + 
                    DownloadRatekBpsAverage.ToString("f1") + "kBps" + "\r\n" + MinutesRemaining.ToString("D") + " Minutes and " + 
                    SecondsRemainer.ToString("D") + " Seconds");
                }
                Application.DoEvents();
            }
            //Only show the progress bar when files are being downloaded
            else
            {
                if (progressBarPanel.Visible != true)
                    progressBarPanel.Visible = true;
            }
            if (upDateValue >= 100.0)
            {
                nforceMsging.CpuData.bytesToUpload = 0;
                nforceMsging.CpuData.bytesUploaded = 0;
                upDateValue = 100;
                progressBarPanel.Visible = false;
            }
            updateProgressBar.Value = (int)upDateValue;
            nforceMsging.CpuData.bytesPerSecond += FlashPageSize;

            if (m_frmProgress == null)
            {
                if (upload == true)
                {
                    BytesDownloadedLbl.Text = "Bytes Uploaded: " + nforceMsging.CpuData.bytesUploaded.ToString() + " Bytes";
                }
                else
                {
                    BytesDownloadedLbl.Text = "Bytes Downloaded: " + nforceMsging.CpuData.bytesUploaded.ToString() + 
                        " Bytes         Page: " + nforceMsging.CpuData.flashPage + "        Complete: " + upDateValue.ToString("0.00") + "%";
                }
            }
        }

        /// <summary>
        /// Connects the TCP client only on the first successful attempt, because done is set only
        /// after StartClient returns. If StartClient throws, done stays false and the next click
        /// tries again. The send and receive below run either way.
        /// </summary>
        private void button6_Click(object sender, System.EventArgs e)
        {
            byte[] txBuffer = new byte[25];
            server = Dns.GetHostName();
            server = "192.168.47.57";
            int port = 10013;
            try
            {
                if (done == false)
                {
                    tcpClient.StartClient(server, port);
                }
                done = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Exception Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // The ASCII encoder produces one byte per character, including the trailing NUL. This
            // replaces the 25-byte buffer allocated above.
            txBuffer = new System.Text.ASCIIEncoding().GetBytes("$1234567890\0");
            tcpClient.SocketSend(txBuffer);
            tcpClient.SocketReceive();
        }
        /// <summary>
        /// Appends the bytes gathered in m_rxCaptureBuffer to the capture file and closes it before
        /// CTextLog processes that file. The count and name are cleared afterwards so the next
        /// capture starts from an empty buffer and a fresh file name.
        /// </summary>
        public void stopFileCapture()
        {
            fhandle = new cFileHandle();
            fhandle.Open(m_sCaptureFileName, out fs, (int)cFileHandle.SETTINGS.APPEND);
            fhandle.Write(fs, m_iTotalCaptureBytes, m_rxCaptureBuffer);
            fhandle.Close(fs);
            CTextLog textlog = new CTextLog();
            textlog.SetFile(m_sCaptureFileName);
            textlog.Process();
            // The reset has to come after Process, which still needs the file name set through
            // SetFile.
            m_iTotalCaptureBytes = 0;
            m_sCaptureFileName = "";
            CloseAsciiProgressInfo();
        }
        /// <summary>
        /// Fills the port and baud selectors at startup. If the setup file cannot be opened
        /// read-only, it is created instead, so the read below has a stream to work on.
        /// </summary>
        private void AutoOpenPort()
        {
            Form2 frm2 = new Form2(this);
            fhandle = new cFileHandle();
            System.IO.FileStream fs;

            if (fhandle.Open("C:\\NAlysisV2\\setup.dat", out fs, (int)cFileHandle.SETTINGS.READONLY) == false)
            {
                fhandle.Open("C:\\NAlysisV2\\setup.dat", out fs, (int)cFileHandle.SETTINGS.CREATE);
            }
            System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
            Constants.SERIAL_SETTINGS settings = new Constants.SERIAL_SETTINGS();
            // The settings used for the port choice come from GetSetupInfo. The bytes read from
            // the setup file go into a scratch buffer sized to that struct.
            settings = GetSetupInfo();
            try
            {
                byte[] temp = new byte[System.Runtime.InteropServices.Marshal.SizeOf(settings)];
                fhandle.Read(fs, temp.Length, temp);
            }
            catch (Exception ex)
            {
                // A failed read is logged rather than shown, and startup carries on to close the
                // stream and pick the port.
                NALYSIS.FileIO.CErrorLog log = new CErrorLog();
                log.Write("WinForm::AutoOpenPort Error: " + ex.Message);
            }
            fhandle.Close(fs);

            // For example, comport 3 gives "COM3". FindString returns -1 when no entry matches,
            // and setting SelectedIndex to -1 leaves the combo box with no selection.
            string comPortSelectStr = "COM" + settings.comport.ToString();
            CommportComboBox.SelectedIndex = CommportComboBox.FindString(comPortSelectStr);
            BaudRateComboBox.SelectedIndex = 2;

            // The button caption follows the real port state, so it reads "Disconnect" only when
            // CheckPort reports an open port.
            if (nforceMsging.CheckPort())
            {
                button11.Text = "Disconnect";
            }
        }
        private void button3_Click_2(object sender, System.EventArgs e)
        {
            nforceMsging.PushIntoBuffer((byte)cNforceMsging.CommandType.CT_NFID_GET, nforceMsging.MsgBuf);
        }

        private void button12_Click_1(object sender, System.EventArgs e)
        {
            nforceMsging.PushIntoBuffer((byte)cNforceMsging.CommandType.CT_APN_GET, nforceMsging.MsgBuf);
        }

        /// <summary>
        /// Stops every periodic poll, the timer3 missed-reply watchdog and StatusTimer together. It
        /// also gives the user back the screen-selection group, which stays disabled while polling
        /// runs.
        /// </summary>
        private void DisableCommTimers()
        {
            timer2.Enabled = false;
            timer3.Enabled = false;
            timer5.Enabled = false;
            timer6.Enabled = false;
            timer7.Enabled = false;
            timer8.Enabled = false;
            timer9.Enabled = false;
            TestCellCommTimer.Enabled = false;
            StatusTimer.Enabled = false;
            ScrnSelectGroupBox.Enabled = true;
        }

        /// <summary>
        /// Acts as the reply watchdog. Every poll request enables this timer, and each tick that
        /// gets this far counts one missed message.
        /// </summary>
        private void timer3_Tick(object sender, EventArgs e)
        {
            MissedMsgCount++;
            label62.Text = "Missed Msg: " + MissedMsgCount.ToString();
            CommErrCntLbl.Text = label62.Text;
            // The pre-increment makes the fourth consecutive tick (count 4 > 3) the one that
            // declares the link lost. It resets the displays, stops polling and turns the comm LED
            // red.
            if (++ConsecutiveMsgCnt > 3)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                DisableCommTimers();
                RssiTextBox.Text = "NA";
                NfidTextBox.Text = "NA";
                SimDetectedTextBox.Text = "NA";
                button12.Text = "Start";
                StartGpsBtn.Text = "Start GPS";
                StartNconnectBtn.Text = "Start";
                StartRdpBtn.Text = "Start";
                StartTestCellBtn.Text = "Start";
                CommLedTextBox.BackColor = Color.Red;
                // Blocks the UI thread for one second before any restart is attempted.
                System.Threading.Thread.Sleep(1000);
                // During a chamber test the counter is cleared and communication restarts through
                // the RDP start handler, so the test keeps running after a dropout. Otherwise only
                // the status strip is updated to show the disconnected state.
                if (StartChamberTstBtn.Enabled || ChamberTestStart)
                {
                    ConsecutiveMsgCnt = 0;
                    ChamberTestRestart = true;
                    StartRdpBtn_Click(null, null);
                    if (ChamberTestStart)
                        StartChamberTest();
                }
                else
                {
                    string connectedStr = BuildConnectedStatus(false);
                    UpdateStatusStrip(connectedStr);
                }
            }
        }

        /// <summary>
        /// Entering this tab hands the keyboard to the serial message box instead of the key
        /// handler. DEBUG OFF is sent only when FtpState is -1.
        /// </summary>
        private void tabPage2_Enter_1(object sender, System.EventArgs e)
        {
            byte[] debug;
            KeypressAllowed = false;
            SerialMsgBox.Visible = true;
            if (FtpState == -1)
            {
                debug = new System.Text.ASCIIEncoding().GetBytes("DEBUG OFF");
                nforceMsging.SendNforceCommand((uint)cNforceMsging.CommandType.CT_DEBUG, debug);
            }
        }

        /// <summary>
        /// Undoes the tab-enter changes so keypresses are handled normally again.
        /// </summary>
        private void tabPage2_Leave(object sender, System.EventArgs e)
        {
            KeypressAllowed = true;
            SerialMsgBox.Visible = false;
        }

        /// <summary>
        /// Detects the end of a log download in two phases. Each tick clears m_bStillDownloading. A
        /// tick that finds the flag already false means no data set it during the whole interval,
        /// so the timer stops and the capture is saved.
        /// </summary>
        private void timerDownloadLogChecker_Tick(object sender, System.EventArgs e)
        {
            if (m_bStillDownloading == true)
            {
                m_bStillDownloading = false;
            }
            else
            {
                timerDownloadLogChecker.Enabled = false;
                stopFileCapture();
            }
        }

        /// <summary>
        /// Queues both configuration reads back to back. The watchdog is enabled first so that a
        /// missing reply is counted.
        /// </summary>
        private void buttonGetNCompassSettings_Click(object sender, System.EventArgs e)
        {
            timer3.Enabled = true;
            nforceMsging.PushIntoBuffer((byte)cNforceMsging.CommandType.CT_UMTS_CONFIG_GET, nforceMsging.MsgBuf);
            nforceMsging.PushIntoBuffer((byte)cNforceMsging.CommandType.CT_NSTAT_CFG_GET, nforceMsging.MsgBuf);
        }

        /// <summary>
        /// Builds the radio parameter struct from the form and serializes it into Payload before
        /// CT_UMTS_CONFIG_SET is queued, so the set command goes out with these values.
        /// </summary>
        private void buttonSendNCompassSettings_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Throws on non-numeric text or a value above 65535. The catch below then shows
                // the exception, and nothing is queued.
                nforceMsging.RadioParameters.nfid = Convert.ToUInt16(NfidTextBox.Text);
                nforceMsging.RadioParameters.apn = (ushort)ApnComboBox.SelectedIndex;
                nforceMsging.RadioParameters.serverPort = 10013;
                // Cleared and then OR-ed with 2, so mediumTypes always ends up exactly 2.
                nforceMsging.RadioParameters.mediumTypes = 0;
                nforceMsging.RadioParameters.mediumTypes |= 2;
                // CheckState converts to 0 for unchecked, 1 for checked and 2 for indeterminate.
                nforceMsging.RadioParameters.autoApn = (ushort)AutoApnListBox.GetItemCheckState(0);
                nforceMsging.RadioParameters.ncorderEnable = (ushort)MiscListBox.GetItemCheckState(0);
                // A manual APN replaces the list index with 999 and carries the name as ASCII
                // bytes. Resize to 22 pads a shorter name with zero bytes and cuts a longer one at
                // 22, so the serialized struct keeps a fixed size.
                if (UseManualApn)
                {
                    System.Text.ASCIIEncoding asciiEncodingObj = new System.Text.ASCIIEncoding();

                    nforceMsging.RadioParameters.ApnFullName = asciiEncodingObj.GetBytes(ApnTextBox.Text);
                    nforceMsging.RadioParameters.apn = 999;
                    System.Array.Resize(ref nforceMsging.RadioParameters.ApnFullName, 22);
                }
                nforceMsging.Payload = StructArray.StructToByteArray(nforceMsging.RadioParameters);
                timer3.Enabled = true;
                nforceMsging.PushIntoBuffer((byte)cNforceMsging.CommandType.CT_UMTS_CONFIG_SET, nforceMsging.MsgBuf);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Nalysis", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Periodic GPS poll. The watchdog is re-armed after each request.
        /// </summary>
        private void timer5_Tick(object sender, System.EventArgs e)
        {
            nforceMsging.PushIntoBuffer((byte)cNforceMsging.CommandType.CT_GPS_COORD_GET, nforceMsging.MsgBuf);
            timer3.Enabled = true;
        }

        /// <summary>
        /// The button text doubles as the run state. Starting sends one request at once so the
        /// first fix does not wait a full timer period. Stopping also disables the watchdog.
        /// </summary>
        private void StartGpsBtn_Click(object sender, System.EventArgs e)
        {
            if (StartGpsBtn.Text == "Start GPS")
            {
                StartGpsBtn.Text = "Stop GPS";
                timer3.Enabled = true;
                timer5.Enabled = true;
                nforceMsging.PushIntoBuffer((byte)cNforceMsging.CommandType.CT_GPS_COORD_GET, nforceMsging.MsgBuf);
            }
            else
            {
                StartGpsBtn.Text = "Start GPS";
                timer3.Enabled = false;
                timer5.Enabled = false;
            }
        }

        private void tabPage3_Enter(object sender, System.EventArgs e)
        {
            KeypressAllowed = false;
            SerialMsgBox.Visible = true;
        }

        private void tabPage3_Leave(object sender, System.EventArgs e)
        {
            KeypressAllowed = true;
            SerialMsgBox.Visible = false;
        }

        private void button14_Click(object sender, System.EventArgs e)
        {
            timer3.Enabled = true;
            nforceMsging.PushIntoBuffer((byte)cNforceMsging.CommandType.CT_UNIT_ID_GET, nforceMsging.MsgBuf);
        }

        /// <summary>
        /// Periodic identity poll, which also repeats the configuration reads through the
        /// settings-get handler.
        /// </summary>
        private void timer6_Tick(object sender, System.EventArgs e)
        {
            nforceMsging.PushIntoBuffer((byte)cNforceMsging.CommandType.CT_UNIT_ID_GET, nforceMsging.MsgBuf);
            buttonGetNCompassSettings_Click(null, null);
            timer3.Enabled = true;
        }
        /// <summary>
        /// A double-click toggles that periodic poll on or off.
        /// </summary>
        private void label29_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (timer6.Enabled == false)
                timer6.Enabled = true;
            else
                timer6.Enabled = false;

        }


        //------------------
        // RAM MONITOR
        //------------------
        // Send 'getram' command to nforce firmware
        private void readRamBtn_Click(object sender, System.EventArgs e)
        {
            nforceMsging.PushIntoBuffer((byte)cNforceMsging.CommandType.CT_DUMP_RAM, nforceMsging.MsgBuf);
        }

        /// <summary>
        /// Estimates the time remaining from bytesPerSecond, which UpdateProgressInfo raises by
        /// FlashPageSize for each page and this tick resets to zero.
        /// </summary>
        private void DownloadTimer_Tick(object sender, System.EventArgs e)
        {
            float remainingTime = 0;

            if (nforceMsging.CpuData.bytesPerSecond > 0)
            {
                // Advances the slot before writing, wrapping after 6, so the seven-entry array
                // works as a ring of the latest estimates.
                if (++RunningAvgFilter >= 7)
                    RunningAvgFilter = 0;
                // Divides the remaining bytes by twice the bytes counted in this tick. For
                // example, 14000 bytes left with 1000 counted gives 7.
                float temp = (nforceMsging.CpuData.bytesToUpload - nforceMsging.CpuData.bytesUploaded) / (nforceMsging.CpuData.bytesPerSecond * 2);
                RealTimeFilter[RunningAvgFilter] = temp;
                remainingTime = 0;
                // Sums all seven slots and truncates the sum to an integer before dividing by 7.
                // For example, slots summing to 50.9 become 50, and 50 / 7 gives about 7.14.
                for (int i = 0; i < 7; i++)
                {
                    remainingTime += RealTimeFilter[i];
                }
                remainingTime = (int)remainingTime / 7;
                TimeRemainingLbl.Text = "Time Remaining: " + remainingTime.ToString() + " seconds";

                // The estimate changes only in ticks that saw data. An idle tick leaves the last
                // label text in place.
                MonitorDownload = 0;
            }

            nforceMsging.CpuData.bytesPerSecond = 0;
        }



        /// <summary>
        /// After the user confirms, the progress window is closed. Then, after a one-second pause,
        /// ChangeBaudRate is called with the Baudrate96 command and the BAUD115200 setting.
        /// </summary>
        private void CancelTransferBtn_Click(object sender, System.EventArgs e)
        {
            DialogResult result = MessageBox.Show("Cancel download?", "Download", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (result == DialogResult.Yes)
            {
                CloseProgressInfo();
                System.Threading.Thread.Sleep(1000);
                ChangeBaudRate((int)cNalysisCommandSet.Baudrate96, (uint)cSerialSettings.BaudRate.BAUD115200);
            }
        }

        /// <summary>
        /// The three erase handlers share one pattern: confirm, show the wait cursor, queue the
        /// erase command, then start StatusTimer so device status is polled while the erase runs.
        /// </summary>
        private void buttonEraseStats_Click(object sender, System.EventArgs e)
        {
            DialogResult result = MessageBox.Show("Are you sure you wish to erase all statistics information?", "Memory Erase", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (result == DialogResult.Yes)
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                nforceMsging.PushIntoBuffer((byte)cNforceMsging.CommandType.CT_STATS_FLASH_ERASE, nforceMsging.MsgBuf);
                StatusTimer.Enabled = true;
            }
        }

        private void buttonEraseEPL_Click(object sender, System.EventArgs e)
        {
            DialogResult result = MessageBox.Show("Are you sure you wish to erase the EPL log?", "Memory Erase", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (result == DialogResult.Yes)
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                nforceMsging.PushIntoBuffer((byte)cNforceMsging.CommandType.CT_EPLLOG_FLASH_ERASE, nforceMsging.MsgBuf);
                // Unlike the other erase handlers, this one blocks the UI for one second before
                // status polling starts.
                System.Threading.Thread.Sleep(1000);
                StatusTimer.Enabled = true;
            }
        }

        private void buttonEraseFault_Click(object sender, System.EventArgs e)
        {
            DialogResult result = MessageBox.Show("Are you sure you wish to erase the Fault log?", "Memory Erase", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (result == DialogResult.Yes)
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                nforceMsging.PushIntoBuffer((byte)cNforceMsging.CommandType.CT_FAULTLOG_FLASH_ERASE, nforceMsging.MsgBuf);
                StatusTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Each tick queues a device status request and an APN request.
        /// </summary>
        private void StatusTimer_Tick(object sender, System.EventArgs e)
        {
            nforceMsging.PushIntoBuffer((byte)cNforceMsging.CommandType.CT_GET_DEVICE_STAT, nforceMsging.MsgBuf);
            nforceMsging.PushIntoBuffer((byte)cNforceMsging.CommandType.CT_APN_GET, nforceMsging.MsgBuf);
        }

        /// <summary>
        /// Builds a .pro file from two user-chosen files. The first file gives the 257-byte header.
        /// The second file's own first 257 bytes are skipped, and its body is copied after that
        /// header.
        /// </summary>
        private void button3_Click_3(object sender, System.EventArgs e)
        {
            System.IO.FileStream fs;

            //Open binary file
            openFileDialog1.Filter = "Binary File (*.bif)|*.bif";
            openFileDialog1.FileName = "";

            if (openFileDialog1.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return;

            if (fhandle.Open(openFileDialog1.FileName, out fs, (int)NALYSIS.FileIO.cFileHandle.SETTINGS.READONLY) == false)
            {
                MessageBox.Show("File " + openFileDialog1.FileName + "could not be opened", "File Process", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The same dialog is shown a second time, still with the .bif filter, to pick the file
            // that supplies the body.
            if (openFileDialog1.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return;
            System.IO.FileStream nativeFs;
            if (fhandle.Open(openFileDialog1.FileName, out nativeFs, (int)NALYSIS.FileIO.cFileHandle.SETTINGS.READONLY) == false)
            {
                MessageBox.Show("File " + openFileDialog1.FileName + "could not be opened", "File Process", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            string fileExtension = System.IO.Path.GetExtension(openFileDialog1.FileName);
            // Swaps the extension for .pro. For example, "log.bif" becomes "log.pro", which is
            // offered as the default save name.
            string fileWithoutExtension = openFileDialog1.FileName.Substring(0, openFileDialog1.FileName.Length - fileExtension.Length);
            fileWithoutExtension += ".pro";
            saveFileDialog1.Filter = "Processed File (*.pro)|*.pro";
            saveFileDialog1.FileName = fileWithoutExtension;
            saveFileDialog1.Title = "Log Processed File";

            if (saveFileDialog1.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return;

            System.IO.FileStream asciiFs;
            if (fhandle.Open(saveFileDialog1.FileName, out asciiFs, (int)NALYSIS.FileIO.cFileHandle.SETTINGS.CREATE) == false)
            {
                MessageBox.Show("Could not open Processed File", "File Filter", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The output size is fixed: 257 + 23 × 1024 + 310 = 24119 bytes. The 1100-byte packet
            // buffer is large enough for the biggest single chunk, 1024 bytes.
            int pageTotal = 23;

            byte[] packet = new byte[1100];
            fhandle.Read(fs, 257, packet);
            fhandle.Write(asciiFs, 257, packet);
            // Moves the second stream past its own header so its body lines up directly after the
            // header copied from the first file.
            fhandle.Seek(nativeFs, 257);
            for (int i = 0; i < pageTotal; i++)
            {
                fhandle.Read(nativeFs, 1024, packet);
                fhandle.Write(asciiFs, 1024, packet);
            }
            fhandle.Read(nativeFs, 310, packet);
            fhandle.Write(asciiFs, 310, packet);
            fhandle.Close(nativeFs);
            fhandle.Close(fs);
            fhandle.Close(asciiFs);
        }

        private void updateProgressBar_Click(object sender, System.EventArgs e)
        {

        }

        private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {

        }

        private void button8_Click(object sender, System.EventArgs e)
        {
            CloseAsciiProgressInfo();
        }

        /// <summary>
        /// Periodic connection-state poll. The watchdog is re-armed after each request.
        /// </summary>
        private void timer2_Tick_1(object sender, System.EventArgs e)
        {
            nforceMsging.PushIntoBuffer((byte)cNforceMsging.CommandType.CT_GPRL_CONNECT_GET, nforceMsging.MsgBuf);
            timer3.Enabled = true;
        }

        private void button12_Click_2(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Toggles the connection poll the same way as the GPS button, using the button text as the
        /// run state. The first request goes out at once.
        /// </summary>
        private void button12_Click_3(object sender, System.EventArgs e)
        {
            if (StartNconnectBtn.Text == "Start")
            {
                StartNconnectBtn.Text = "Stop";
                timer3.Enabled = true;
                timer2.Enabled = true;
                nforceMsging.PushIntoBuffer((byte)cNforceMsging.CommandType.CT_GPRL_CONNECT_GET, nforceMsging.MsgBuf);
            }
            else
            {
                StartNconnectBtn.Text = "Start";
                timer3.Enabled = false;
                timer2.Enabled = false;
            }
        }

        /// <summary>
        /// Starts or stops the whole monitoring session. On start it turns off firmware debug
        /// output, resets both graphs and waits 100 ms before queuing the first requests.
        /// </summary>
        private void button12_Click_4(object sender, System.EventArgs e)
        {
            byte[] debug;
            if (button12.Text == "Start")
            {
                debug = new System.Text.ASCIIEncoding().GetBytes("DEBUG OFF");
                nforceMsging.SendNforceCommand((uint)cNforceMsging.CommandType.CT_DEBUG, debug);

                InitRTGraph("RSSI Real Time Plot", "", "RSSI");
                InitSnrGraph("SNR Plot", "", "SNR");
                button12.Text = "Stop";
                System.Threading.Thread.Sleep(100);
                buttonGetNCompassSettings_Click(null, null);
                button14_Click(null, null);
                // These handlers toggle according to their own button text. They start GPS and
                // connection polling only if those buttons still show their start captions.
                StartGpsBtn_Click(null, null);
                button12_Click_3(null, null);

                // Flips timer6 rather than setting it, so a session start stops the periodic
                // identity poll if a double-click had already started it.
                if (timer6.Enabled == false)
                    timer6.Enabled = true;
                else
                    timer6.Enabled = false;

            }
            else
            {
                // Stopping resets the captions of the buttons that were toggled on start, so the
                // next start begins from their start state again.
                DisableCommTimers();
                button12.Text = "Start";
                StartGpsBtn.Text = "Start GPS";
                StartNconnectBtn.Text = "Start";
            }
        }

        /// <summary>
        /// Only the busy, RTC-set and RTC-fail codes produce a message box. Any other code is
        /// ignored.
        /// </summary>
        private void DisplayUserMessage(int cmdMsg)
        {
            switch (cmdMsg)
            {
                case (int)cNalysisCommandSet.Cmdbusy:
                    MessageBox.Show("System busy, cannot continue", "NForce Busy", MessageBoxButtons.OK);
                    break;
                case (int)cNalysisCommandSet.Cmdrtcok:
                    MessageBox.Show("RTC time Set", "Real Time Clock", MessageBoxButtons.OK);
                    break;
                case (int)cNalysisCommandSet.Cmdrtcfail:
                    MessageBox.Show("RTC time set fail", "Real Time Clock", MessageBoxButtons.OK);
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// Only the horizontal DPI is checked. A display with X at 96 passes whatever its Y value.
        /// </summary>
        private void GetDpiSetting()
        {
            Graphics g = this.CreateGraphics();

            float pixelSizeX = g.DpiX;
            float pixelSizeY = g.DpiY;

            if (pixelSizeX != 96)
            {
                MessageBox.Show("Nalysis is optimized for 96dpi, some graphics may not display correctly", "Nalysis", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

        }

        /// <summary>
        /// Draws with a Graphics object taken from the form, not from e.Graphics. The shapes land
        /// on the form's surface each time the button paints.
        /// </summary>
        private void button6_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = this.CreateGraphics();
            Pen p = new Pen(Color.Red, 5);

            Font f = new Font("Helvetica", 40, FontStyle.Italic);
            Brush b = new SolidBrush(Color.Red);


            //Draw a diagonal line.
            g.DrawLine(p, 20, 20, 200, 210);
            //Draw a rect starting at x=30, y=30, w=50, h=50.
            Rectangle r = new Rectangle(30, 30, 50, 50);
            g.DrawRectangle(p, r);

            //Draw an ellipse starting at x=300, y=30, w=3, h=3.
            r = new Rectangle(300, 30, 3, 3);
            g.DrawEllipse(p, r);
            g.FillEllipse(b, r);
            r = new Rectangle(400, 30, 3, 3);
            g.DrawRectangle(p, r);
            g.FillRectangle(b, r);
            //draw a string
            g.DrawString("Hello C#", f, b, 100, 30);

        }


        /// <summary>
        /// Resets the chart first so no earlier settings carry over. It then sets a single series
        /// of 60 points, a fixed Y range of 0 to 40 and a date-based X axis. ReinitializeResetImage
        /// at the end applies the whole configuration.
        /// </summary>
        void InitRTGraph(string title_, string xaxisLbl_, string yaxisLbl_)
        {
            // An OLE Automation date counts days, so the X window from now to now + .001 set below
            // spans 86.4 seconds.
            double curDate = DateTime.Now.ToOADate();
            RTGraph.PeFunction.Reset();

            //No gridbands needed
            RTGraph.PeGrid.GridBands = false;

            RTGraph.PeConfigure.PrepareImages = true;

            //Setup the graph size.
            RTGraph.Left = 275;
            RTGraph.Top = 275;
            RTGraph.Width = 305;
            RTGraph.Height = 235;

            //Setup the number of data sets and points.
            RTGraph.PeData.Subsets = 1;
            RTGraph.PeData.Points = 60;

            //Graph titles.
            RTGraph.PeString.MainTitle = title_;
            RTGraph.PeString.SubTitle = "";

            //Manual Scale Control
            RTGraph.PeGrid.Configure.ManualScaleControlY = ManualScaleControl.MinMax;
            RTGraph.PeGrid.Configure.ManualMinY = 0;
            RTGraph.PeGrid.Configure.ManualMaxY = 40;
            // Both axes use fixed limits, so the bar chart does not rescale as samples arrive.
            RTGraph.PeGrid.Configure.ManualScaleControlX = ManualScaleControl.MinMax;
            RTGraph.PeGrid.Configure.ManualMinX = curDate;
            RTGraph.PeGrid.Configure.ManualMaxX = RTGraph.PeGrid.Configure.ManualMinX + .001;

            //Using a glass bar effect
            RTGraph.PePlot.Option.BarGlassEffect = true;

            //Setup the graph look.
            RTGraph.PeAnnotation.Line.XAxisColor[0] = Color.Red;
            RTGraph.PeString.XAxisLabel = xaxisLbl_;
            RTGraph.PeString.YAxisLabel = yaxisLbl_;
            RTGraph.PeAnnotation.Line.YAxisColor[0] = Color.Black;
            RTGraph.PePlot.MarkDataPoints = false;


            RTGraph.Visible = true;

            // Tells the chart to read X values from its own X data, which DateTimeMode below
            // treats as OLE dates.
            RTGraph.PeData.UsingXDataii = true;

            RTGraph.PeUserInterface.Cursor.PromptTracking = false;
            RTGraph.PeUserInterface.Cursor.PromptStyle = CursorPromptStyle.XYValues;
            RTGraph.PeUserInterface.Menu.MultiAxisStyle = MenuControl.Show;

            RTGraph.PeUserInterface.Allow.Zooming = AllowZooming.HorzAndVert;
            RTGraph.PeUserInterface.Allow.ZoomStyle = ZoomStyle.Transparent;

            RTGraph.PePlot.Option.GradientBars = 12;
            RTGraph.PeColor.BitmapGradientMode = false;
            RTGraph.PeColor.QuickStyle = QuickStyle.LightShadow;
            RTGraph.PeLegend.Style = LegendStyle.OneLineTopOfAxis;
            RTGraph.PeUserInterface.Menu.ShowLegend = MenuControl.Show;
            RTGraph.PeUserInterface.Menu.LegendLocation = MenuControl.Show;

            RTGraph.PeFont.FontSize = FontSize.Large;
            RTGraph.PeLegend.SimplePoint = true;
            RTGraph.PeLegend.SimpleLine = true;
            RTGraph.PeLegend.Style = LegendStyle.OneLineInsideOverlap;
            RTGraph.PeColor.GraphForeground = Color.FromArgb(50, 0, 0, 0);
            
            RTGraph.PeGrid.LineControl = GridLineControl.Both;
            RTGraph.PeGrid.Style = GridStyle.Dot;
            RTGraph.PeConfigure.BorderTypes = TABorder.DropShadow;
            RTGraph.PePlot.Method = SGraphPlottingMethod.Bar;
            // An X value of 0.0 counts as missing data, so points whose X was never set are not
            // plotted.
            RTGraph.PeData.NullDataValueX = 0.0;
            RTGraph.PeUserInterface.HotSpot.Data = false;
            RTGraph.PeUserInterface.HotSpot.Size = HotSpotSize.Small;
            RTGraph.PeSpecial.DpiX = 600;
            RTGraph.PeSpecial.DpiY = 600;


            RTGraph.PeData.DateTimeMode = true;
            RTGraph.PeFunction.ReinitializeResetImage();

        }
    }
}
