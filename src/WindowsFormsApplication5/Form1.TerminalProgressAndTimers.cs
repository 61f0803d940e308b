/*
 * Parses VT100-style cursor-positioned text from the device into fixed-width rows of
 * RealTimeItems, and drives the upload/download progress panels with their time-remaining
 * estimate. It also runs the WinForms timers and buttons that queue numbered requests into
 * nforceMsging.MsgBuf. The request handlers enable timer3, and each timer3 tick counts a missed
 * reply; after more than three in a row it stops every polling timer and resets the UI to a
 * disconnected state. A transfer should start with InitProgressInfo, which clears the counters and
 * the seven-slot filter. UpdateProgressInfo then adds FlashPageSize per page to bytesPerSecond,
 * DownloadTimer_Tick turns that into an averaged estimate and zeroes it, and CloseProgressInfo
 * ends the transfer. Smaller utilities write captured or buffered bytes to disk and splice two
 * .bif files into one .pro file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using WControls;

using System.IO;
using System.Management;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

using System.Reflection;
using Gigasoft.ProEssentials;
using Gigasoft.ProEssentials.Enums;
using System.Runtime.Remoting.Messaging;
using NALYSIS;
using System.Diagnostics;
using System.Net.Mail;

namespace WindowsFormsApplication5
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Seconds are divided by 1000 before use, so they arrive in thousandths. For example, 45,
        /// 30, 0 gives 45 + 1800/3600 = 45.5, and 45, 0, 36000 gives 45 + 36/3600 = 45.01.
        /// </summary>
        private double GetDecimalGps(double degrees, double minutes, double seconds)
        {
            double coordinateInDecimalFormat;
            // For negative degrees the fraction is subtracted, so it moves the value away from
            // zero: -45, 30, 0 gives -45.5 rather than -44.5.
            if (degrees < 0)
            {
                coordinateInDecimalFormat = degrees - ((minutes * 60 + seconds / 1000) / 3600);
                
            }
            else
            {
                coordinateInDecimalFormat = degrees + ((minutes * 60 + seconds / 1000) / 3600);
            }
            return coordinateInDecimalFormat;
        }


        /// <summary>
        /// Sets the shared flash address back to 0, then queues message 2.
        /// </summary>
        private void fullToolStripMenuItem_Click(object sender, EventArgs e)
        {
            nforceMsging.CpuData.flashAddress = 0;
            nforceMsging.PushIntoBuffer(2, nforceMsging.MsgBuf);
        }

        /// <summary>
        /// Reuses the menu handler above, which ignores its sender and arguments, so nulls are
        /// enough.
        /// </summary>
        private void fullToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            fullToolStripMenuItem_Click(null, null);
        }

        //*************************************************************************************************
        // * Use double buffering to remove flicker when terminal screen is updated
        //*************************************************************************************************

        private void dataGridView_Paint(object sender, PaintEventArgs e)
        {
            // Sets DoubleBuffered on the form, not on the grid, and does it again on every grid
            // paint.
            this.DoubleBuffered = true;
        }

        /// <summary>
        /// Clears the terminal and shows the closed prompt. The list box is sent behind the rich
        /// text box so the prompt is visible, and RealTimeUpdates is cleared.
        /// </summary>
        private void button3_Click_1(object sender, EventArgs e)
        {
            richTextBox1.Clear();
            richTextBox1.Text = "\nReal Time Closed\n:>";
            realTimeListBox.SendToBack();
            RealTimeUpdates = false;
        }

        /// <summary>
        /// Does the same as the close button above, but first runs exitBtn_Click_1.
        /// </summary>
        private void CloseRtBtn_Click(object sender, EventArgs e)
        {
            exitBtn_Click_1(null, null);
            richTextBox1.Clear();
            richTextBox1.Text = "\nReal Time Closed\n:>";
            realTimeListBox.SendToBack();
            RealTimeUpdates = false;
        }


        //***************************************************
        // * Handle the VT100 terminal requests
        //***************************************************

        private int HandleVt100(String destStr)
        {
            // escPos, semiPos and hPos are indexes into destStr. j is the parsed row and y the
            // parsed column of the current "ESC[row;colH" sequence. startPos is where the previous
            // segment's text ended, and n is where the current segment's text ends.
            int escPos = -1;
            int semiPos = -1;
            int hPos = -1;
            int x =  0;
            int y = 0;
            int i = 0;
            int j = 0;
            int n = 0;
            int startPos = 0;
            string s ="";

            int[] realData = new int[CHAMBER_TEST_TMC_TARGET_DEVIATION];

            //*******************************
            // * Create Error Log
            //*******************************

            CErrorLog logfile = new CErrorLog();

            // Empty input returns 0 and never touches RealTimeItems or the list box.
            if (destStr.Length < 1)
                return 0;

            // The appended NUL marks the end of the last segment, which is found by IndexOf once
            // no escape sequence is left.
            destStr += '\0';
            // If the first escape sequence is not at the start, leading characters are dropped one
            // at a time so that it sits at index 0. If there is no escape sequence, the loop is
            // skipped, n stays 0 and 0 is returned.
            escPos = destStr.IndexOf("\x1b[");

            if (escPos > 0)
            {
                for (x = 0; x < escPos; x++)
                {
                    destStr = destStr.Remove(0, 1);
                }

                escPos = destStr.IndexOf("\x1b[");

            }

            // RealTimeMonitor is set back to 0 whenever a terminal string is handled.
            RealTimeMonitor = 0;



            // Each pass handles one positioned segment. For example, "ESC[3;5Hhello ESC[4;1Hworld"
            // sets row 3 from column 5 to "hello", and then row 4 from column 1 to "world".
            while (escPos != -1)
            {


                // Every newline is removed from the whole remaining string, not just the current
                // segment.
                richTextBox1.Clear();

                int newlinePos = destStr.IndexOf('\n');
                while (newlinePos != -1)
                {
                    try
                    {
                        destStr = destStr.Remove(newlinePos, 1);
                        newlinePos = destStr.IndexOf('\n');

                    }
                    catch (Exception ex)
                    {
                        logfile.Write("Remove New Line" + ex.ToString());

                    }

                }
                // Carriage returns are removed the same way, so the text copied into a row has no
                // line breaks.
                newlinePos = destStr.IndexOf('\r');
                while (newlinePos != -1)
                {
                    try
                    {
                        destStr = destStr.Remove(newlinePos, 1);
                        newlinePos = destStr.IndexOf('\r');

                    }
                    catch (Exception ex)
                    {
                        logfile.Write("Remove Carriage Return " + ex.ToString());

                    }

                }

                y = 0;
                j = 0;
                // The first semicolon in the remaining string ends the row digits. If there is
                // none, or it lies within the last 10 characters, the method returns 0 before
                // anything is drawn.
                semiPos = destStr.IndexOf(';');
                hPos = semiPos;

                // Find out where H is

                for (x = 0; x < 10; x++)
                {

                    if (semiPos > destStr.Length - 10 || semiPos < 0)
                        return 0;

                    try
                    {
                        if ((semiPos + x) > -1 && (semiPos + x) < destStr.Length && destStr[semiPos + x] == 'H')
                            break;
                    }
                    catch (Exception ex)
                    {
                        logfile.Write("Looking for H " + ex.ToString());

                    }

                }

                if (x == 9)
                    return 0;

                // hPos is the index of the H found by the search, at most 9 characters past the
                // semicolon.
                hPos = semiPos + x;

                // The row digits between "ESC[" and the semicolon are built up by subtracting '0'.
                // For example, "12" gives 1*10 + 2 = 12.
                for (x = 0; x < (semiPos - (escPos + 2)); x++)
                {
                    if ((escPos + 2 + x) < destStr.Length)
                        j = j * 10 + (destStr[escPos + 2 + x] - 0x30);
                }

                // The column digits between the semicolon and H are built up the same way into y.
                for (x = 0; x < (hPos - semiPos - 1); x++)
                {
                    if ((semiPos + 1 + x) < destStr.Length)
                        y = y * 10 + (destStr[semiPos + 1 + x] - 0x30);
                }


                // A row outside 0 to CHAMBER_TEST_TMC_TARGET_DEVIATION-1 or a column outside 0 to
                // 200 makes the method return 0. Any rows already changed stay in RealTimeItems,
                // but no refresh is posted.
                if (y < 0 || y > 200 || j < 0 || j >= CHAMBER_TEST_TMC_TARGET_DEVIATION)
                {
                    y = 0;
                    j = 40;
                    return 0;
                }


                //******************************************
                // * Remove the Real Time Control Characters
                //******************************************

                RealTimeMonitor = 0;
                // RealTimeStart is set by the first sequence that parses into a valid row and
                // column.
                if (RealTimeStart == false)
                    RealTimeStart = true;

                // Characters at escPos are removed up to the closing 'H' or 'm', and then the
                // closing character itself. This leaves the segment text at escPos, directly after
                // any earlier text that was kept.
                for (x = 0; x < 10; x++)
                {
                    if (escPos < destStr.Length && (destStr[escPos] == 'H' || destStr[escPos] == 'm'))
                        break;

                    destStr = destStr.Remove(escPos, 1);
                }

                destStr = destStr.Remove(escPos, 1);

                // n marks the end of this segment's text: the next escape sequence if there is
                // one, otherwise the NUL appended earlier.
                escPos = destStr.IndexOf("\x1b[");
                n = escPos;

                if (n == -1)
                    n = destStr.IndexOf("\x00");

                // If row j is not in RealTimeItems, GetBytes throws. The buffer then keeps this
                // array, which the resize cuts to 200 zero bytes, so the row starts blank.
                Byte[] buffer = new Byte[32768];
                try
                {
                    buffer = System.Text.Encoding.ASCII.GetBytes(RealTimeItems[j]);
                }
                catch (Exception ex)
                {
                    logfile.Write("Convert to Bytes " + ex.ToString());

                }

                // Every row is held as exactly 200 bytes. Shorter text is padded with zero bytes
                // and longer text is cut off.
                System.Array.Resize(ref buffer, 200);

                // Zero bytes before the column become spaces, so earlier characters in the row are
                // kept and the gap before column y is blank. For example, the row "ab" with y=5
                // becomes "ab   " before the new text is placed.
                for (i = 0; i < y; i++)
                {
                    try
                    {
                        if (buffer[i] == 0)
                            buffer[i] = 0x20;

                    }
                    catch (Exception ex)
                    {
                        logfile.Write("Coordinates " + ex.ToString());

                    }
                }

                // Copies destStr[startPos..n) into the row from column y. The text is cut from the
                // running string, and earlier segments' text is still in it, which is why startPos
                // is needed.
                for (i = startPos; i < n; i++)
                {
                    try
                    {
                        // If y plus the text length goes past 200, the index goes out of range and
                        // the catch below runs.
                        buffer[y + (i - startPos)] = (byte)destStr[i];
                    }
                    catch (Exception ex)
                    {
                        // On a failed copy, command 101 is sent, the serial thread is suspended
                        // and dropped, and the port is closed before the copy loop ends.
                        nforceMsging.SendNforceCommand(101u, new Byte[0]);
                        logfile.Write("Map Destination String " + ex.ToString());
                        if (serialThread != null)
                        {
                            serialThread.Suspend();
                            serialThread = null;
                        }

                        nforceMsging.SendNforceCommand(101u, new Byte[0]);
                        nforceMsging.ClosePort();
                        break;

                    }


                }

                try
                {
                    s = Encoding.ASCII.GetString(buffer);
                }
                catch (Exception ex)
                {
                    logfile.Write("Change Bytes to String " + ex.ToString());

                }

                // Only the first ESC character left in the row text is replaced by a space.
                int cs = s.IndexOf("\x1b");
                if (cs != -1)
                {
                    try
                    {
                        s = s.Remove(cs, 1);
                        s = s.Insert(cs, " ");

                    }
                    catch (Exception ex)
                    {
                        logfile.Write("Remove Space Character " + ex.ToString());

                    }


                }

                // The next segment's text starts where this one ended, since text stays in destStr
                // between passes.
                startPos = n;

                try
                {
                    // Row 0 is blanked on every pass, before row j is written. If j is 0, the row
                    // then gets s.
                    RealTimeItems.RemoveAt(0);
                    RealTimeItems.Insert(0, "");

                    if (j < RealTimeItems.Count)
                    {
                        RealTimeItems.RemoveAt(j);

                        RealTimeItems.Insert(j, s);

                    }

                }
                catch (Exception ex)
                {
                    logfile.Write("VT100 " + ex.ToString());

                }


                // Brings the list box in front of the rich text box as soon as a segment has been
                // handled.
                realTimeListBox.BringToFront();


            }


            // A refresh is posted only if the loop ran to its end and the last segment ended after
            // index 0. The early return paths post no refresh.
            if (n != 0)
            {
                // BeginInvoke queues the rebind on the UI thread and returns at once. Setting
                // DataSource to null and then back to the same list makes the list box read
                // RealTimeItems again.
                this.BeginInvoke((MethodInvoker)delegate()
                {
                    realTimeListBox.BeginUpdate();

                    realTimeListBox.DataSource = null;
                    realTimeListBox.DataSource = RealTimeItems;
                    realTimeListBox.EndUpdate();
                    realTimeListBox.TopIndex = 0;

                });

                return MAX_ANALOG_INPUT_WIDGETS;
            }
            else
                return 0;

        }

        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            // The mode flips on every CheckedChanged event, whether the radio button became
            // checked or unchecked; the button caption shows which action FwUpdateBtn will take.
            if (FullTerminalMode)
            {
                FwUpdateBtn.Text = "FW Update";
                FullTerminalMode = false;
            }
            else
            {
                FwUpdateBtn.Text = "Choose File";
                FullTerminalMode = true;
            }
        }


        private void timer2_Tick(object sender, EventArgs e)
        {
            // Queues message 114 on every tick.
            nforceMsging.PushIntoBuffer(114, nforceMsging.MsgBuf);
        }

        /// <summary>
        /// Stops the time-remaining estimate by disabling DownloadTimer, and sets SerialMsgType
        /// back to 0.
        /// </summary>
        private void StopProgressInfo()
        {
            TimeRemainingLbl.Text = "Time Remaining: 0 seconds";

            DownloadTimer.Enabled = false;

            SerialMsgType = 0;
        }

        /// <summary>
        /// Ends an ASCII capture or download display: SerialMsgType and MonitorDownload go back to
        /// 0, FileCaptureState to -1, and the panel is hidden.
        /// </summary>
        private void CloseAsciiProgressInfo()
        {
            SerialMsgType = 0;
            MonitorDownload = 0;
            FileCaptureState = -1;
            label30.Text = "";
            AsciiProgressBar.Value = 0;
            AsciiProgressPanel.Visible = false;
        }

        /// <summary>
        /// The label uses saveFileDialog1.FileName, so the dialog must have set it first. Refresh
        /// repaints at once so the panel shows before the download starts.
        /// </summary>
        private void InitAsciiProgressInfo()
        {
            AsciiProgressPanel.Top = 25;
            AsciiProgressPanel.Left = 96;
            AsciiProgressPanel.Width = 600;
            AsciiProgressBar.Value = 0;

            label30.Text = "Downloading: " + saveFileDialog1.FileName;
            AsciiProgressPanel.Visible = true;
            Refresh();
        }



        private void DumpNCorderToFile()
        {
            // Nothing is written when no bytes are buffered or no file name is set. The buffered
            // data is then kept.
            if (m_lstBLIData.Count > 0 && saveFileDialog1.FileName != "")
            {
                ErFileHandle.Open(saveFileDialog1.FileName, out ErStream, 1);
                UInt32 ErCountz = (UInt32)m_lstBLIData.Count;
                byte[] ErBytez = m_lstBLIData.ToArray();
                ErFileHandle.Write(ErStream, ErCountz, ErBytez);
                ErFileHandle.Close(ErStream);
                // The list is cleared only after the write, so the next dump starts empty instead
                // of writing these bytes again.
                m_lstBLIData.Clear();
            }
        }
        /// <summary>
        /// FtpState -1 is the idle value that tabPage2_Enter_1 checks before sending DEBUG OFF.
        /// PassThru(false) runs in every case except a dump on a unit without m_bHasRDU.
        /// </summary>
        public void CloseProgressInfo()
        {
            FtpState = -1;
            SerialMsgType = 0;
            progressBarPanel.Visible = false;

            DownloadTimer.Enabled = false;
            if (DumpNcorder)
            {
                DumpNcorder = false;
                DumpNCorderToFile();
                if (m_bHasRDU)
                {
                    PassThru(false);
                }
            }
            else
            {
                PassThru(false);
            }

            EnableNcorderControl();
            EnableControlButtons(true);
        }

        /// <summary>
        /// Must run before UpdateProgressInfo and DownloadTimer_Tick, so the byte counters and all
        /// seven filter slots start at 0. The upload flag only chooses the label wording.
        /// </summary>
        private void InitProgressInfo(bool upload)
        {
            updateProgressBar.Value = 0;

            nforceMsging.CpuData.bytesUploaded = 0;
            nforceMsging.CpuData.bytesPerSecond = 0;
            TimeRemainingLbl.Text = "Time Remaining: NA";
            RunningAvgFilter = 0;

            Array.Clear(RealTimeFilter, 0, RealTimeFilter.Length);

            if (upload == true)
                BytesDownloadedLbl.Text = "Bytes Uploaded 0 Bytes";
            else
                BytesDownloadedLbl.Text = "Bytes Downloaded 0 Bytes";

            progressBarPanel.Visible = true;
            DownloadTimer.Enabled = true;

        }
        //**********************************************
        //   * Update Progress Bar
        //**********************************************
       
        private void UpdateProgressInfo(int pcktsPerSec, bool upload)
        {
            float complete;

            // Percent done is uploaded*100/total. For example, 3000 of 12000 bytes gives 25.
            complete = (float)nforceMsging.CpuData.bytesUploaded * 100 / nforceMsging.CpuData.bytesToUpload;

            if (progressBarPanel.Visible == false)
                progressBarPanel.Visible = true;

            // At 100 percent both counters are reset and the panel is hidden, so a later call
            // shows the panel again with fresh counters.
            if (complete >= 100)
            {
                nforceMsging.CpuData.bytesToUpload = 0;
                nforceMsging.CpuData.bytesUploaded = 0;
                complete = 100;
                progressBarPanel.Visible = false;
            }

            updateProgressBar.Value = (int)complete;

            // Each call is counted as one flash page of bytes. DownloadTimer_Tick reads this sum
            // and zeroes it, so it holds the bytes sent since the last tick.
            nforceMsging.CpuData.bytesPerSecond = nforceMsging.CpuData.bytesPerSecond + FlashPageSize;

            if (upload == true)
                BytesDownloadedLbl.Text = "Bytes Uploaded: " + nforceMsging.CpuData.bytesUploaded + " Bytes";
            else
                BytesDownloadedLbl.Text = "Bytes Downloaded: " + nforceMsging.CpuData.bytesUploaded +
                          " Bytes         Page: " + nforceMsging.CpuData.flashPage + "        Complete: " +
                          complete.ToString("0.00") + "%";
        }



        //*****************************************************************
        // * Test Send message over Internet
        //*****************************************************************
        private void button6_Click(object sender, EventArgs e)
        {
            // Connects only on the first click, using the done flag, to port 10013. A connection
            // error is shown in a message box, and the test message is still sent and a reply
            // read.
            byte[] bytes = new byte[25];
            server = Dns.GetHostName();   //Server object will be its own computer.
            server = "192.168.47.57";
            int port = 10013;   //Use port 10013.

            try
            {
                if (done == false)
                {
                    tcpClient.StartClient(server, port);
                }

                done = true;

            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.ToString(), "Exception Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            ASCIIEncoding encoding = new ASCIIEncoding();
            bytes = encoding.GetBytes("$1234567890\0");

            tcpClient.SocketSend(bytes);
            tcpClient.SocketReceive();

           

        }



        //===================================================================================
        // * Stop File capture process
        //====================================================================
        public void stopFileCapture()
        {

            // Writes all m_iTotalCaptureBytes of m_rxCaptureBuffer to the capture file. The count
            // and name are then cleared so the next capture starts empty.
            fhandle = new FileHandling.cFileHandle();

            fhandle.Open(m_sCaptureFileName, out fs, 1);
            fhandle.Write(fs, m_iTotalCaptureBytes, m_rxCaptureBuffer);
            fhandle.Close(fs);
            m_iTotalCaptureBytes = 0;
            m_sCaptureFileName = "";


            CloseAsciiProgressInfo();
        }

        private void AutoOpenPort()
        {
            string sCommport;
            FileStream setupStream;
            Form2 f2 = new Form2(this);

            fhandle = new FileHandling.cFileHandle();

            // If opening the setup file with mode 2 fails, it tries again with mode 0.
            if (fhandle.Open("c:\\Nalysis\\setup.dat", out setupStream, 2) == false)
            {
                fhandle.Open("c:\\Nalysis\\setup.dat", out setupStream, 0);
            }

            ASCIIEncoding encoding = new ASCIIEncoding();
            // The setup bytes are read into a local array sized to serialSettings. Read errors are
            // ignored so startup goes on.
            try
            {
                byte[] setupFile = new byte[Marshal.SizeOf(f2.serialSettings)];
                fhandle.Read(setupStream, setupFile.Length, setupFile);
            }
            catch (Exception) { }
            fhandle.Close(setupStream);


            //Com port

            sCommport = "COM" + f2.serialSettings.comport;

            // FindString matches the start of an item. If no item starts with the port name, it
            // returns -1, which clears the selection.
            CommportComboBox.SelectedIndex = CommportComboBox.FindString(sCommport);
            // The baud rate is always set to the third list entry.
            BaudRateComboBox.SelectedIndex = 2;

            if (nforceMsging.CheckPort() == true)
                button11.Text = "Disconnect";
        }

        //*********************************************
        // * SMS Message
        //*********************************************
        private void button3_Click_2(object sender, EventArgs e)
        {
            // Queues message 10.
            nforceMsging.PushIntoBuffer(10, nforceMsging.MsgBuf);
        }


        //*********************************************
        // * Test Cell message
        //*********************************************
        private void button12_Click_1(object sender, EventArgs e)
        {
            // Queues message 11.
            nforceMsging.PushIntoBuffer(11, nforceMsging.MsgBuf);
        }


        /// <summary>
        /// Stops every polling timer, including timer3, which counts missed replies, and the erase
        /// StatusTimer. It also re-enables screen selection.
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


        private void timer3_Tick(object sender, EventArgs e)
        {
            // Every tick counts one missed reply. ConsecutiveMsgCnt is reset here only in the
            // chamber-test branch.
            MissedMsgCount++;
            label62.Text = "Missed Msg: " + MissedMsgCount;
            CommErrCntLbl.Text = label62.Text;
            ConsecutiveMsgCnt++;


            // On the fourth tick in a row, all polling stops, the readouts show NA, every start
            // button goes back to "Start" and the comm LED turns red.
            if (ConsecutiveMsgCnt > 3)
            {
                groupBox19.Enabled = true;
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

                CommLedTextBox.BackColor = System.Drawing.Color.Red;

                // Sleep blocks the UI thread for one second before any restart.
                Thread.Sleep(1000);

                // During a chamber test, the count is cleared and RDP is restarted through its
                // button handler. If the test was running, StartChamberTest is called again;
                // otherwise the status strip shows the disconnected status.
                if (StartChamberTstBtn.Enabled == true || ChamberTestStart == true)
                {
                    ConsecutiveMsgCnt = 0;
                    ChamberTestRestart = true;
                    StartRdpBtn_Click(null, null);

                    if (ChamberTestStart == true)
                    {
                        StartChamberTest();
                    }
                }
                else
                {
                    string ConnectedStatus;

                    ConnectedStatus = BuildConnectedStatus(false);
                    UpdateStatusStrip(ConnectedStatus);

                }
            }
        }



        private void tabPage2_Enter_1(object sender, EventArgs e)
        {
            byte[] NforceCommand = new byte[10];

            // While this tab is shown, key presses are not forwarded and the serial message box is
            // visible.
            KeypressAllowed = false;
            SerialMsgBox.Visible = true;

            // DEBUG OFF is sent as command 9 only when no transfer is running, that is when
            // FtpState is -1.
            if (FtpState == -1)
            {
                ASCIIEncoding encoding = new ASCIIEncoding();
                NforceCommand = encoding.GetBytes("DEBUG OFF");

                nforceMsging.SendNforceCommand(9u, NforceCommand);
            }
        }

        private void tabPage2_Leave(object sender, EventArgs e)
        {
            // Leaving the tab turns key forwarding back on and hides the serial message box.
            KeypressAllowed = true;
            SerialMsgBox.Visible = false;
        }


       



        private void timerDownloadLogChecker_Tick(object sender, EventArgs e)
        {
            // The flag is cleared on each tick. If nothing sets it again before the next tick, the
            // capture is treated as finished: the timer stops and the file is written.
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




        private void button1_Click_1(object sender, EventArgs e)
        {
            // timer3 is enabled before messages 59 and 56 are queued, so missed replies are
            // counted.
            timer3.Enabled = true;
            nforceMsging.PushIntoBuffer(59, nforceMsging.MsgBuf);
            nforceMsging.PushIntoBuffer(56, nforceMsging.MsgBuf);
        }

        private void button2_Click_2(object sender, EventArgs e)
        {
            try
            {
             
                // A non-numeric NFID throws here, and the catch shows the error without sending
                // anything.
                nforceMsging.RadioParameters.nfid = Convert.ToUInt16(NfidTextBox.Text);
                nforceMsging.RadioParameters.apn = (UInt16)ApnComboBox.SelectedIndex;
                nforceMsging.RadioParameters.serverPort = 10013;
                nforceMsging.RadioParameters.mediumTypes = 0;

                // The three checklist items map to bits 1, 2 and 4. For example, items 0 and 2
                // checked gives 5.
                if (MediumTypeCheckList.GetItemCheckState(0) == CheckState.Checked)
                {
                    nforceMsging.RadioParameters.mediumTypes |= 1;
                }
                if (MediumTypeCheckList.GetItemCheckState(1) == CheckState.Checked)
                {
                    nforceMsging.RadioParameters.mediumTypes |= 2;             
                }
                if (MediumTypeCheckList.GetItemCheckState(2) == CheckState.Checked)
                {
                    nforceMsging.RadioParameters.mediumTypes |= 4;             
                }

                // CheckState is cast straight to a number: Unchecked gives 0, Checked 1 and
                // Indeterminate 2.
                nforceMsging.RadioParameters.autoApn = (UInt16)AutoApnListBox.GetItemCheckState(0);
                nforceMsging.RadioParameters.ncorderEnable = (UInt16)MiscListBox.GetItemCheckState(0);

                // A manual APN sets apn to 999 and pads or cuts the name to 22 bytes.
                if (UseManualApn == true)
                {
                    ASCIIEncoding encoding = new ASCIIEncoding();
                    nforceMsging.RadioParameters.ApnFullName = encoding.GetBytes(ApnTextBox.Text);
                    nforceMsging.RadioParameters.apn = 999;
                    Array.Resize(ref nforceMsging.RadioParameters.ApnFullName, 22);
                }

                // Payload must be filled before message 57 is queued.
                nforceMsging.Payload = STRUCTARRAY.StructArray.StructToByteArray(nforceMsging.RadioParameters);

                timer3.Enabled = true;
                nforceMsging.PushIntoBuffer(57, nforceMsging.MsgBuf);
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.ToString(), "Nalysis", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void timer5_Tick(object sender, EventArgs e)
        {
            // Polls GPS with message 58 and keeps timer3 counting missed replies.
            nforceMsging.PushIntoBuffer(58, nforceMsging.MsgBuf);

            timer3.Enabled = true;

        }

        private void StartGpsBtn_Click(object sender, EventArgs e)
        {
            // The button text holds the on/off state. Starting queues one request at once instead
            // of waiting for the first tick. Stopping also disables timer3, which pauses miss
            // counting for every poll.
            if (StartGpsBtn.Text == "Start GPS")
            {
                StartGpsBtn.Text = "Stop GPS";

                timer3.Enabled = true;
                timer5.Enabled = true;
                nforceMsging.PushIntoBuffer(58, nforceMsging.MsgBuf);
            }
            else
            {
                StartGpsBtn.Text = "Start GPS";
                timer3.Enabled = false;
                timer5.Enabled = false;
            }
        }










        private void tabPage3_Enter(object sender, EventArgs e)
        {
            // Same key and message box handling as tab 2, without the DEBUG OFF command.
            KeypressAllowed = false;
            SerialMsgBox.Visible = true;
        }

        private void tabPage3_Leave(object sender, EventArgs e)
        {
            KeypressAllowed = true;
            SerialMsgBox.Visible = false;
        }

        private void button14_Click(object sender, EventArgs e)
        {
            // Queues message 60 with timer3 enabled.
            timer3.Enabled = true;
            nforceMsging.PushIntoBuffer(60, nforceMsging.MsgBuf);
        }

        private void timer6_Tick(object sender, EventArgs e)
        {
            // Each tick queues 60, then 59 and 56 through button1_Click_1.
            nforceMsging.PushIntoBuffer(60, nforceMsging.MsgBuf);
            button1_Click_1(null, null);


            timer3.Enabled = true;
        }

        private void label29_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double-click on this label toggles the timer6 poll.
            if (timer6.Enabled == false)
                timer6.Enabled = true;
            else
                timer6.Enabled = false;
        }

        private void readRamBtn_Click(object sender, EventArgs e)
        {
            // Queues message 61.
            nforceMsging.PushIntoBuffer(61, nforceMsging.MsgBuf);
        }

        private void DownloadTimer_Tick(object sender, EventArgs e)
        {

            float f;
            float avg = 0;

            // No estimate is made when no bytes were counted since the last tick. The label keeps
            // its last value.
            if (nforceMsging.CpuData.bytesPerSecond > 0)
            {
                // Slots are filled in the order 1 to 6, then 0, in a ring of seven.
                if (++RunningAvgFilter >= 7)
                {
                    RunningAvgFilter = 0;
                }

                // Remaining bytes are divided by twice the bytes counted this tick. For example,
                // 10240 remaining with 512 counted gives 10.
                f = (nforceMsging.CpuData.bytesToUpload - nforceMsging.CpuData.bytesUploaded) / (nforceMsging.CpuData.bytesPerSecond * 2);

                RealTimeFilter[RunningAvgFilter] = f;
                avg = 0;
                // All seven slots are averaged, including the zero slots cleared by
                // InitProgressInfo, so early estimates read low.
                for (int x = 0; x < 7; x++)
                    avg += RealTimeFilter[x];


                // The sum is cast to int before dividing by 7, so the division is on whole
                // numbers. For example, a sum of 10 gives 1, and a sum of 70 gives 10.
                avg = (int)avg / 7;
                TimeRemainingLbl.Text = "Time Remaining: " + avg + " seconds";

                MonitorDownload = 0;
            }

            // Zeroed so the next tick counts only the pages sent after this one.
            nforceMsging.CpuData.bytesPerSecond = 0;

        }

        private void CancelTransferBtn_Click(object sender, EventArgs e)
        {
            // Only a Yes answer closes the transfer.
            if (MessageBox.Show("Cancel download?", "Download", MessageBoxButtons.YesNo,
                MessageBoxIcon.Exclamation) == DialogResult.No)
            {
                return;
            }

            CloseProgressInfo();
        }

        private void buttonEraseStats_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure you wish to erase all statistics information?", "Memory Erase",
                              MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
            {
                return;
            }
            // After the erase request, StatusTimer keeps polling until it is disabled elsewhere,
            // for example by DisableCommTimers.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            nforceMsging.PushIntoBuffer(86, nforceMsging.MsgBuf);
            StatusTimer.Enabled = true;

        }

        private void buttonEraseEPL_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure you wish to erase the EPL log?", "Memory Erase",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
            {
                return;
            }
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            nforceMsging.PushIntoBuffer(8, nforceMsging.MsgBuf);
            // This handler sleeps for one second on the UI thread before status polling starts.
            Thread.Sleep(1000);
            StatusTimer.Enabled = true;
        }

        private void buttonEraseFault_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure you wish to erase the Fault log?", "Memory Erase",
               MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
            {
                return;
            }
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            nforceMsging.PushIntoBuffer(9, nforceMsging.MsgBuf);
            StatusTimer.Enabled = true;
        }

        private void StatusTimer_Tick(object sender, EventArgs e)
        {
            // Each tick queues messages 29 and 11.
            nforceMsging.PushIntoBuffer(29, nforceMsging.MsgBuf);
            nforceMsging.PushIntoBuffer(11, nforceMsging.MsgBuf);
        }


      
        //*********************************************************************************
        // * The following combines the .bif files 
        //*********************************************************************************
        private void button3_Click_3(object sender, EventArgs e)
        {
            System.IO.FileStream doStream;
            System.IO.FileStream de2Stream;
            System.IO.FileStream copyStream;
            int i;
            // 1100 bytes is enough for the largest chunk copied below, which is 1024 bytes.
            Byte[] buffer = new byte[1100];

            //Select logMessages.bif
            openFileDialog1.Filter = "Binary File (*.bif)|*.bif";
            openFileDialog1.FileName = "";
            if (openFileDialog1.ShowDialog() != DialogResult.OK)
                return;

            if (fhandle.Open(openFileDialog1.FileName, out doStream, 2) == false)
            {
                MessageBox.Show("File " + openFileDialog1.FileName + "could not be opened", "File Process", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //Select de2file.bif
            if (openFileDialog1.ShowDialog() != DialogResult.OK)
                return;

            if (fhandle.Open(openFileDialog1.FileName, out de2Stream, 2) == false)
            {
                MessageBox.Show("File " + openFileDialog1.FileName + "could not be opened", "File Process", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //Set output file name
            string fileExtension;
            string outputFile;
            fileExtension = Path.GetExtension(openFileDialog1.FileName);
            // The output name defaults to the second file's name with its extension replaced. For
            // example, de2file.bif becomes de2file.pro.
            outputFile = openFileDialog1.FileName.Substring(0, openFileDialog1.FileName.Length - fileExtension.Length);
            outputFile += ".pro";
            saveFileDialog1.Filter = "Processed File (*.pro)|*.pro";
            saveFileDialog1.FileName = outputFile;
            saveFileDialog1.Title = "Log Processed File";
            if (saveFileDialog1.ShowDialog() != DialogResult.OK)
                return;

            if (fhandle.Open(saveFileDialog1.FileName, out copyStream, 0) == false)
            {

                MessageBox.Show("Could not open Processed File", "File Filter", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }


            // The first 257 bytes come from the first file. The second file's own first 257 bytes
            // are skipped, so the output keeps one header.
            fhandle.Read(doStream, 257, buffer);
            fhandle.Write(copyStream, 257, buffer);
            fhandle.Seek(de2Stream, 257);

            // 23 blocks of 1024 bytes plus 310 bytes add 23862 bytes from the second file, so the
            // output is 24119 bytes in all.
            for (i = 0; i < 23; i++)                  //read in remaining ...
            {
                fhandle.Read(de2Stream, 1024, buffer); //read in log de2Summary
                fhandle.Write(copyStream, 1024, buffer);
            }

            fhandle.Read(de2Stream, 310, buffer); //end of datalog satus and speriderbyte
            fhandle.Write(copyStream, 310, buffer);

            fhandle.Close(doStream);
            fhandle.Close(de2Stream);
            fhandle.Close(copyStream);
        }



        private void updateProgressBar_Click(object sender, EventArgs e)
        {

        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

        }

        private void button8_Click(object sender, EventArgs e)
        {
            // Closes the ASCII progress panel and resets its capture state.
            CloseAsciiProgressInfo();
        }

        private void timer2_Tick_1(object sender, EventArgs e)
        {
            // Queues message 62 and keeps timer3 counting missed replies.
            nforceMsging.PushIntoBuffer(62, nforceMsging.MsgBuf);
            timer3.Enabled = true;
        }

        private void button12_Click_2(object sender, EventArgs e)
        {

        }

        private void button12_Click_3(object sender, EventArgs e)
        {
            // Toggles by button text. Start queues one request at once and enables timer2; Stop
            // disables both timer2 and timer3.
            if (StartNconnectBtn.Text == "Start")
            {
                StartNconnectBtn.Text = "Stop";

                timer3.Enabled = true;
                timer2.Enabled = true;
                nforceMsging.PushIntoBuffer(62, nforceMsging.MsgBuf);
            }
            else
            {
                StartNconnectBtn.Text = "Start";
                timer3.Enabled = false;
                timer2.Enabled = false;
            }
        }

        private void button12_Click_4(object sender, EventArgs e)
        {
            byte[] NforceCommand = new byte[10];

            if (button12.Text == "Start")
            {
                ASCIIEncoding encoding = new ASCIIEncoding();
                // DEBUG OFF is sent before the graphs are set up and polling starts.
                NforceCommand = encoding.GetBytes("DEBUG OFF");

                nforceMsging.SendNforceCommand(9u, NforceCommand);

                InitRTGraph("RSSI Real Time Plot", "", "RSSI");
                InitSnrGraph("SNR Plot", "", "SNR");

                button12.Text = "Stop";

                // Waits MAX_TERMINAL_MESSAGES milliseconds on the UI thread before the requests
                // are queued.
                Thread.Sleep(MAX_TERMINAL_MESSAGES);
                button1_Click_1(null, null);

                // Each of these handlers toggles by its own button text. One that is already
                // running is stopped here instead of started.
                button14_Click(null, null);
                StartGpsBtn_Click(null, null);       // click the GPS Button
                button12_Click_3(null, null);        // click the test cell button

                // timer6 is toggled, not simply enabled.
                if (timer6.Enabled == false)
                    timer6.Enabled = true;
                else
                    timer6.Enabled = false;

            }
            else
            {
                // Stop resets only these three button texts. StartRdpBtn and StartTestCellBtn are
                // left as they are.
                DisableCommTimers();

                button12.Text = "Start";
                StartGpsBtn.Text = "Start GPS";
                StartNconnectBtn.Text = "Start";

            }





        }



        private void DisplayUserMessage(int cmdMsg)
        {

            // Only codes 17, 18 and 20 show a message; any other code is ignored.
            switch (cmdMsg)
            {
                case 17:

                    MessageBox.Show("System busy, cannot continue", "NForce Busy", MessageBoxButtons.OK);

                    break;

                case 18:
                    MessageBox.Show("RTC time Set", "Real Time Clock", MessageBoxButtons.OK);

                    break;


                case 20:
                    MessageBox.Show("RTC time set fail", "Real Time Clock", MessageBoxButtons.OK);

                    break;

            }
        }

        private void GetDpiSetting()
        {
            Graphics g = this.CreateGraphics();
            float dpiX, dpiY;

            dpiX = g.DpiX;
            dpiY = g.DpiY;

            // Only the horizontal DPI is checked.
            if (dpiX != 96)
            {
                MessageBox.Show("Nalysis is optimized for 96dpi, some graphics may not display correctly", "Nalysis", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }



        private void button6_Paint(object sender, PaintEventArgs e)
        {
            // Draws on the form's surface in form coordinates, not on the button's paint Graphics,
            // each time the button paints.
            Graphics g = this.CreateGraphics();


            Pen p = new Pen(Color.Red, 5);
            Font f = new Font("Helvetica", 40, FontStyle.Italic);
            Brush b = new SolidBrush(Color.Red);

            Rectangle rect = new Rectangle(30, 30, CHAMBER_TEST_TMC_TARGET_DEVIATION, CHAMBER_TEST_TMC_TARGET_DEVIATION);
            g.DrawLine(p, 20, 20, 200, 210);
            g.DrawRectangle(p, rect);

            rect = new Rectangle(PASS_THRU_TIMER_MAX, 30, 3, 3);           // Filled in circle
            g.DrawEllipse(p, rect);
            g.FillEllipse(b, rect);

            rect = new Rectangle(400, 30, 3, 3);
            g.DrawRectangle(p, rect);
            g.FillRectangle(b, rect);

            g.DrawString("Hello C#", f, b, 100, 30);

        }
    }
}
