/*
 * Reads the unit's serial replies on a background loop, keeps capture data, and drives the
 * firmware upload and the end of file capture. rxDataThread waits on m_ewhComPortRxMsg and reads
 * each frame through nforceMsging. In capture modes it also copies the frame into
 * m_rxCaptureBuffer, which is written to m_sCaptureFileName once it would overflow. It passes any
 * frame HandleNforceMessage leaves unhandled to parseMessage. parseMessage codes the text with
 * checkMessage, shows it in the terminal, and steps FtpState and FileCaptureState. Alongside,
 * rxMsgThread polls SerialMsgType every 100 ms and counts MonitorDownload, which rxDataThread
 * zeroes when a reply arrives, to resend requests or report lost communication.
 */
using System;
using System.Windows.Forms;

using NALYSIS.FileIO;

namespace NALYSIS.GUI
{
    public partial class Form1 : Form
    {
        #region Serial receive and firmware transfer definitions

        // nForce replies of the terminal and the boot loader as checkMessage codes them, and the
        // boot-load platform. Codes follow MSG_RESPONSE so they stay apart from the user messages
        // of DisplayUserMessage (17, 18, 20) and from the real-time screen code of HandleVt100.
        internal static class cNFORCE
        {
            internal enum MESSAGE
            {
                /// <summary>
                /// parseMessage codes the frame itself with checkMessage only when it receives this
                /// value.
                /// </summary>
                NO_MESSAGE = -1,                                                    // not checked yet
                READY_TO_RESET = (int)MSG_RESPONSE.CPU_RESET,
                RECEIVED_XMODEM_NAK_INDICATION_1 = (int)MSG_RESPONSE.START_BOOTLOADER,
                RECEIVED_XMODEM_NAK_INDICATION_2 = (int)MSG_RESPONSE.FILE_TRANSFER,
                RECEIVED_START_OF_FILE = (int)MSG_RESPONSE.XMODEM_C,
                RECEIVED_VER_CONFIRM = (int)MSG_RESPONSE.FTP_SUCCESSFUL,
                RECEIVED_FW_WRITE_SUCCESS = (int)MSG_RESPONSE.FLASH_COMPLETE,
                RECEIVED_EOF = (int)MSG_RESPONSE.TRANSFER_COMPLETE,
                /// <summary>
                /// checkMessage returns this when nothing matches. parseMessage also turns a lone
                /// 'C' into this outside FW_UPDATE_WAIT_ACK_NAK.
                /// </summary>
                NORMAL_MESSAGE = (int)MSG_RESPONSE.NONE,
                /// <summary>
                /// One past MSG_RESPONSE.FELL_SWOOP, so RECEIVED_XMODEM_ACK and RECEIVED_CR_LF take
                /// the next two values after it.
                /// </summary>
                RECEIVED_XMODEM_NAK = (int)MSG_RESPONSE.FELL_SWOOP + 1,                  // no MSG_RESPONSE of its own
                RECEIVED_XMODEM_ACK,
                RECEIVED_CR_LF
            }

            // FirmwareUpdate's argument: 0 is the CPU (host) item of the menu, 1 the ST item.
            internal enum TECH
            {
                /// <summary>
                /// parseMessage's HOST branches skip straight to waiting for 'C', skip an 8-byte
                /// file header, and compare a byte sum before sending EOT.
                /// </summary>
                HOST = 0
            }
        }

        // Firmware transfer states; FtpState is stepped with ++, so they stay in transfer order.
        enum FTPSTATE
        {
            /// <summary>
            /// parseMessage's state switch has no IDLE case, so replies in this state only reach
            /// the capture handling.
            /// </summary>
            IDLE = -1,
            /// <summary>
            /// With BootloadPlatform HOST, parseMessage moves this state straight to
            /// FW_UPDATE_WAIT_ACK_NAK before its switch runs.
            /// </summary>
            FW_UPDATE_CMD,
            FW_UPDATE_PROMPT_1,
            FW_UPDATE_IMAGE,
            FW_UPDATE_WAIT_ACK_NAK,
            FW_UPDATE_SEND_IMAGE,
            FW_UPDATE_EOT_VERIFY,
            FW_UPDATE_WRITE_CONFIRM
        }

        // FileCaptureState: -1 is no capture. PREPARE captures for NFORCE and TERMINAL, DOWNLOAD
        // for every application.
        enum FILECAPTURE
        {
            /// <summary>
            /// Any value other than -1 makes rxDataThread use its 200 ms capture timeout.
            /// </summary>
            NOINIT_NONE = -1,
            PREPARE,
            DOWNLOAD
        }

        // SerialMsgType: 0 no download, 1 page requested (MonitorDownload 0), 2 armed by the
        // protocol classes (MonitorDownload 1), 3 the one CloseAsciiProgressInfo clears.
        enum RX_SERIAL_MSG_TYPE
        {
            NONE = 0,
            REQ_QUEUED_NCORDER = 1,
            REQ_CLR_Q_NCORDER = 2,
            REQ_RESET_TIMEOUT = 3,
            /// <summary>
            /// rxMsgThread waits 10 polls in this state, pushes MsgBuf with 4, then moves to
            /// REQ_STRAP_OFF.
            /// </summary>
            REQ_RETRIVE_ZMD = 4,
            /// <summary>
            /// rxMsgThread gives up after 25 polls here unless a reply zeroes MonitorDownload
            /// first.
            /// </summary>
            REQ_STRAP_OFF = 5
        }

        // XMODEM-1K control bytes ('C' asks for a CRC transfer).
        enum XFER_FILE_DEFINES
        {
            /// <summary>
            /// Each XMODEM-1K packet starts with STX, then the packet number, then its ones'
            /// complement, followed by 1024 data bytes and a 2-byte CRC.
            /// </summary>
            STX = 0x02,
            /// <summary>
            /// Sent as a single byte once the firmware file has been read through, unless the HOST
            /// sum check fails.
            /// </summary>
            EOT = 0x04,
            ACK = 0x06,
            NAK = 0x15,
            /// <summary>
            /// A lone 'C' frame is coded as RECEIVED_START_OF_FILE. Two of them start the upload.
            /// </summary>
            CRC_REQUEST = 0x43
        }

        // Modes of cFileHandle.Open: 0 creates, any value but 0 and 1 opens read-only.
        enum FILE_MODE
        {
            CREATE = 0,
            OPEN = 2
        }

        // XMODEM CRC seed.
        enum FLAG
        {
            ZERO = 0
        }

        // The capture buffer's size, where rxDataThread flushes to file.
        const int MAX_FAULT_FILE_SIZE = 98304;
        // A frame of the largest data cNforceMsging.Payload holds (4500) with its 6 header and 2 CRC bytes.
        const int NCORDER_MAX_PACKET_SIZE = 4508;

        // Replies of the unit in terminal and boot-loader mode, looked for in this order. The tree
        // states no reply text, so these are this tool's choice (the device stand-in sends them).
        static readonly string[] m_sUnitReplies = { "Transfer Complete", "System Busy", "RTC Set Fail", "RTC Set",
            "CPU Reset", "Bootloader", "File Transfer", "Successful", "Flash Complete" };
        /// <summary>
        /// Matched to m_sUnitReplies index by index. checkMessage returns the code of the first
        /// text the reply contains, so order matters. "RTC Set Fail" comes before "RTC Set", so a
        /// failure reply is not coded as SYSTEM_RTC_SET.
        /// </summary>
        static readonly int[] m_iUnitReplyMsgs = { (int)cNFORCE.MESSAGE.RECEIVED_EOF, (int)MSG_RESPONSE.SYSTEM_BUSY,
            (int)MSG_RESPONSE.SYSTEM_RTC_SET_FAIL, (int)MSG_RESPONSE.SYSTEM_RTC_SET, (int)cNFORCE.MESSAGE.READY_TO_RESET,
            (int)cNFORCE.MESSAGE.RECEIVED_XMODEM_NAK_INDICATION_1, (int)cNFORCE.MESSAGE.RECEIVED_XMODEM_NAK_INDICATION_2,
            (int)cNFORCE.MESSAGE.RECEIVED_VER_CONFIRM, (int)cNFORCE.MESSAGE.RECEIVED_FW_WRITE_SUCCESS };

        //--for firmware update
        int BootloadPlatform = (int)cNFORCE.TECH.HOST;   // set by FirmwareUpdate
        /// <summary>
        /// Opened read-only in FW_UPDATE_WAIT_ACK_NAK, read one block per ACK in
        /// FW_UPDATE_SEND_IMAGE, and closed when the stream position reaches its length. It works
        /// on the shared fs stream.
        /// </summary>
        cFileHandle fwFileHandle;
        /// <summary>
        /// Counts 'C' requests in FW_UPDATE_WAIT_ACK_NAK. The first block goes out when it reaches
        /// 2. FW_UPDATE_IMAGE clears it.
        /// </summary>
        int AckCount = 0;
        /// <summary>
        /// Running sum of the image bytes on HOST, taken from the first block and from every later
        /// block that ends on a 1024-byte step past the header.
        /// </summary>
        int CheckSum = 0;
        /// <summary>
        /// Expected sum read big-endian from the first two bytes of a block that ends off that
        /// step. It is compared with CheckSum before EOT is sent.
        /// </summary>
        ushort CalculatedChecksum = 0;

        //--for downloads and printing
        bool m_bStartedDownload = false;
        /// <summary>
        /// Incremented each time REQ_CLR_Q_NCORDER times out in rxMsgThread.
        /// </summary>
        int DlErrCnt = 0;
        bool PrintFile = false;                  // set by PrintFileToPrinter
        bool RealtimeScreenEnabled = true;       // nothing turns it off: the terminal shows the unit's text
        #endregion

        public bool EvrMetric = true;

	
	//Subthread - receive replies from the NForce, display, and respond
        public void rxDataThread()
        {
            // Fill count of rxBuf. It is declared outside the loop, so captured frames keep
            // appending across wake-ups until a flush, an end-of-file reply or a new download
            // resets it.
            UInt32 nbrBytesInFile = 0;
            byte[] rxBuf = new byte[MAX_FAULT_FILE_SIZE];
            // Receives each frame from nforceMsging. Its contents are copied into the capture
            // buffers and handed to parseMessage.
            byte[] cfgBuf = new byte[NCORDER_MAX_PACKET_SIZE];

            // Never exits. Each pass waits for the port signal, reads one frame with the mode's
            // timeout and handles it.
            while (true)
            {
                // The continue after a non-empty read skips the Reset at the end of the loop. The
                // handle is therefore re-armed only after a read that returns nothing or throws.
                m_ewhComPortRxMsg.WaitOne();
                m_bStillDownloading = true; //flag to disable serial messages NOT from download 
                UInt32 NbrByteRx = 0;

                // CPU resource saver - check to see if there is any application using
                // workingset
                MinimizeFootprint();

                // Any exception from receiving or handling is logged. The loop then resets the
                // handle and waits again.
                try
                {
                    if (FileCaptureState != -1)
                    {
                        // Timeout in ms for each receive, chosen by mode: 200 while capturing, 290
                        // for NCORDER, otherwise 50.
                        RxTimeout = 200;
                    }
                    else if (ApplicationSelected == MdiParentForm.APPLICATION.NCORDER)
                    {
                        RxTimeout = (290);
                    }
                    else
                    {
                        RxTimeout = 50;
                    }

                    //--for capturing to file
                    if (((int)ApplicationSelected == 0 && (((FileCaptureState == (int)FILECAPTURE.PREPARE) || (FileCaptureState == (int)FILECAPTURE.DOWNLOAD)))) ||
                        ((ApplicationSelected == MdiParentForm.APPLICATION.TERMINAL) && ((FileCaptureState == (int)FILECAPTURE.PREPARE) || (FileCaptureState == (int)FILECAPTURE.DOWNLOAD))) ||
                        ((ApplicationSelected == MdiParentForm.APPLICATION.NCOMPASS) && (FileCaptureState == (int)FILECAPTURE.DOWNLOAD)) ||
                        ((ApplicationSelected == MdiParentForm.APPLICATION.NCORDER) && (FileCaptureState == (int)FILECAPTURE.DOWNLOAD)))
                    {
                        // Capture uses ReceiveMsg: for application 0 and TERMINAL in PREPARE or
                        // DOWNLOAD, and for NCOMPASS and NCORDER only in DOWNLOAD.
                        NbrByteRx = nforceMsging.ReceiveMsg(RxTimeout, cfgBuf);

                        //--rudimentary circular buffer (start where we left-off)
                        if ((nbrBytesInFile + NbrByteRx > 98304) ||
                            (m_iTotalCaptureBytes + NbrByteRx > 98304))
                        {
                            // Flushes when this frame would push either count past 98304 bytes.
                            // Both counts are then reset, so the frame is stored from index 0.
                            // Example: 98000 stored plus 400 received gives 98400, so 98000 bytes
                            // are written and the 400 start the buffer again.
                            fhandle = new cFileHandle();
                            fhandle.Open(m_sCaptureFileName, out fs, (int)FILE_MODE.CREATE);
                            fhandle.Write(fs, m_iTotalCaptureBytes, m_rxCaptureBuffer); //write to the file
                            fhandle.Close(fs);

                            m_iTotalCaptureBytes = 0;
                            nbrBytesInFile = 0; //reset internal buffer
                        }
                        // Appends the frame at the current fill offset of both the shared capture
                        // buffer and the local rxBuf.
                        for (int i = 0; i < NbrByteRx; i++)
                        {
                            m_rxCaptureBuffer[m_iTotalCaptureBytes + i] = rxBuf[nbrBytesInFile + i] = cfgBuf[i];
                        }
                        nbrBytesInFile += NbrByteRx;
                        m_iTotalCaptureBytes += NbrByteRx;
                    }
                    else
                    {
                        // Outside capture modes the frame is read without being stored.
                        NbrByteRx = nforceMsging.ReceiveMessage(RxTimeout, cfgBuf);
                    }

                    // Zero bytes means the read timed out or gave nothing. The pass then falls
                    // through to the Reset and waits for the next signal.
                    if (NbrByteRx != 0) //Indicates that the receive and convert were successful
                    {
                        //-If the number of bytes read is equal to the the command buffer size
                        //assume more will come and reduce the timeout
                        if (NbrByteRx == cfgBuf.Length-1) //buffer is zero based
                        {
                            // Applies only to this pass. The next pass recomputes RxTimeout at the
                            // top of the loop.
                            RxTimeout = 10;
                        }
                        //--try to handle message based on NFORCE and if OK, move on
                        if (!HandleNforceMessage(NbrByteRx, cfgBuf))
                        {
                            //--if we didn't handle it, and ncorder isn't downloading, continue processing and send information to GUI
                            //--else start of download files

                            if ((!DumpNcorder) && (StartRtdBtn.Text == "Start"))
                            {
                                // Zeroing MonitorDownload tells rxMsgThread that a reply arrived:
                                // REQ_CLR_Q_NCORDER and REQ_STRAP_OFF treat 0 as success, and
                                // every poll countdown starts over.
                                MonitorDownload = 0;

                                String resultingStr = "";
                                String sDisplayData = "";
                                // If the block below does not run, parseMessage receives
                                // NO_MESSAGE and an empty string, and decodes and codes the frame
                                // itself.
                                int iCheckMessage = (int)cNFORCE.MESSAGE.NO_MESSAGE;

                                if (((int)ApplicationSelected == 0 && FileCaptureState == (int)FILECAPTURE.PREPARE) ||
                                    (FileCaptureState == (int)FILECAPTURE.DOWNLOAD) ||
                                    ((ApplicationSelected == MdiParentForm.APPLICATION.TERMINAL) &&
                                    ((FileCaptureState == (int)FILECAPTURE.PREPARE) || (FileCaptureState == (int)FILECAPTURE.DOWNLOAD))))
                                {
                                    // Codes the reply here, in capture modes, so an end-of-file
                                    // reply can reset the local fill count before parseMessage
                                    // runs.
                                    sDisplayData = System.Text.Encoding.ASCII.GetString(cfgBuf, 0, (int)NbrByteRx);
                                    iCheckMessage = checkMessage(out resultingStr, sDisplayData);
                                    if (iCheckMessage == (int)cNFORCE.MESSAGE.RECEIVED_EOF)
                                    {
                                        // Only the local rxBuf count restarts;
                                        // m_iTotalCaptureBytes keeps its value until the next
                                        // flush or download start.
                                        nbrBytesInFile = 0;
                                    }//if ()
                                }//if ()

                                // Passed by ref because parseMessage writes back the code it finds
                                // when this is NO_MESSAGE.
                                int iCmdMsg = iCheckMessage;
                                parseMessage(NbrByteRx, ref iCmdMsg, resultingStr, sDisplayData, cfgBuf);

                                if (((int)ApplicationSelected == 0 && ((FileCaptureState == (int)FILECAPTURE.PREPARE) || (FileCaptureState == (int)FILECAPTURE.DOWNLOAD))) ||
                                    (ApplicationSelected == MdiParentForm.APPLICATION.TERMINAL) && ((FileCaptureState == (int)FILECAPTURE.PREPARE) || (FileCaptureState == (int)FILECAPTURE.DOWNLOAD)))
                                {
                                    // m_bStartedDownload is set by StartDownloadLogChecker. The
                                    // first displayable frame after that replaces the whole
                                    // capture, so the capture starts with this frame even though
                                    // it was already appended above.
                                    if (m_bStartedDownload)
                                    {
                                        nbrBytesInFile = 0;

                                        m_iTotalCaptureBytes = 0;
                                        // Cleared so only one frame restarts the capture. Later
                                        // frames append through the capture path at the top.
                                        m_bStartedDownload = false;
                                        for (int i = 0; i < NbrByteRx; i++)
                                        {
                                            m_rxCaptureBuffer[m_iTotalCaptureBytes + i] = rxBuf[nbrBytesInFile + i] = cfgBuf[i];
                                        }
                                        nbrBytesInFile += NbrByteRx;
                                        m_iTotalCaptureBytes += NbrByteRx; //running byte count


                                    }//if ()
                                }//if ()
                            }//if ()
                        }//if ()
                        // Skips the Reset below, so the loop reads again without waiting while
                        // frames keep arriving.
                        continue;
                    }//if ()

                }
                catch (Exception e)
                {
                    // Only the exception text is kept. The pass continues to the Reset, so a
                    // failing frame does not stop the thread.
                    CErrorLog log = new CErrorLog();
                    log.Write("Serial Thread " + e.ToString());
                }

                m_ewhComPortRxMsg.Reset();
            }//while ()
        }

        /// <summary>
        /// Returns the status strip's first item text ending in Connected or Disconnected and
        /// leaves writing it back to the caller. Contains is case-sensitive, so "Disconnected" does
        /// not match "Connected". Examples for false: "COM3 Connected" becomes "COM3 Disconnected",
        /// and "COM3" becomes "COM3 Disconnected". Text already in the wanted state is returned
        /// unchanged.
        /// </summary>
        private string BuildConnectedStatus(bool bConnected_)
        {            
            string connectStr = NalysisStrip.Items[0].Text;

            if (bConnected_)
            {
                if (connectStr.Contains("Connected") == false)
                {
                    //Connect string doesn't contain the expression, so update it.
                    if (connectStr.Contains("Disconnected") == true)
                    {
                        connectStr = connectStr.Replace("Disconnected", "Connected");
                    }
                    else
                    {
                        connectStr += " Connected";
                    }
                }
            }
            else
            {
                if (connectStr.Contains("Disconnected") == false)
                {
                    //Connect string doesn't contain the expression, so update it.
                    if (connectStr.Contains("Connected") == true)
                    {
                        connectStr = connectStr.Replace("Connected", "Disconnected");
                    }
                    else
                    {
                        connectStr += " Disconnected";
                    }
                }
            }
            
            return connectStr;
        }//BuildConnectedStatus()

        /// <summary>
        /// Drops up to three pages of FlashPageSize entries from the end of m_lstBLIData and tells
        /// nforceMsging to step back one page for each. It stops short when less than a page
        /// remains. Example with a page size of 256 and 600 entries: 344, then 88, then nothing
        /// more is removed.
        /// </summary>
        private void RemovePreviousBLIPages()
        {
            for (int i = 2; i >= 0; i--)
            {
                if (m_lstBLIData.Count >= FlashPageSize)
                {
                    m_lstBLIData.RemoveRange(m_lstBLIData.Count - (int)(FlashPageSize), (int)(FlashPageSize));  //remove x pages
                    nforceMsging.RemovePreviousBLIPage();
                }
            }
        }

        /// <summary>
        /// Download watchdog. Each pass sleeps 100 ms, so counts are tenths of a second plus
        /// handling time: 100 polls is about 10 s (10 polls, about 1 s, with an integrated EVR), 50
        /// is about 5 s, 25 about 2.5 s and 10 about 1 s.
        /// </summary>
        public void rxMsgThread()
        {

            // Counts timeouts across both queue states. On the fifth (over 4) it rolls back pages
            // and pushes MsgBuf again, then starts counting from zero.
            int iCommCounter = 0;
            while (true)
            {
                int iMaxPolls = 100;
                if (m_bIntegratedEVR)
                {
                    iMaxPolls = 10;
                }
                switch (SerialMsgType)
                {
                    case (int)RX_SERIAL_MSG_TYPE.REQ_QUEUED_NCORDER:
                        // This state does not look for a zero reply marker. It only counts until
                        // the limit, then hands over to REQ_CLR_Q_NCORDER.
                        if (++MonitorDownload > iMaxPolls)
                        {
                            SerialMsgType = (int)RX_SERIAL_MSG_TYPE.REQ_CLR_Q_NCORDER;
                            // Starting at 1 keeps the next REQ_CLR_Q_NCORDER pass from reading the
                            // count as a reply; only rxDataThread's zero means a reply.
                            MonitorDownload = 1;  //one because we are counting zero based.
                            iCommCounter++;
                            if (iCommCounter > 4)
                            {
                                iCommCounter = 0;
                                RemovePreviousBLIPages();
                                // Pages are dropped first, so the buffer pushed with 3 restarts
                                // from pages up to three back.
                                nforceMsging.PushIntoBuffer(3, nforceMsging.MsgBuf);
                            }

                        }
                        break;

                    case (int)RX_SERIAL_MSG_TYPE.REQ_CLR_Q_NCORDER:
                        // rxDataThread zeroed the count, so a reply came in. The progress panel is
                        // shown and the queue state resumes.
                        if (MonitorDownload == 0)
                        {
                            progressBarPanel.Visible = true;
                            SerialMsgType = (int)RX_SERIAL_MSG_TYPE.REQ_QUEUED_NCORDER;
                        }
                        else if (++MonitorDownload > iMaxPolls)
                        {
                            // Timed out without a reply. It alternates back to REQ_QUEUED_NCORDER
                            // and records the failure in DlErrCnt.
                            MonitorDownload = 0;
                            SerialMsgType = (int)RX_SERIAL_MSG_TYPE.REQ_QUEUED_NCORDER;
                            iCommCounter++;
                            if (iCommCounter > 4)
                            {
                                iCommCounter = 0;
                                RemovePreviousBLIPages();
                                nforceMsging.PushIntoBuffer(3, nforceMsging.MsgBuf);
                            }
                            DlErrCnt++;
                            this.Refresh();
                        }
                        break;
                    case (int)RX_SERIAL_MSG_TYPE.REQ_RESET_TIMEOUT:
                        // The count resumes from its current value. A reply that zeroes
                        // MonitorDownload restarts the 50-poll wait before progress is closed and
                        // the status shows Disconnected.
                        if (++MonitorDownload > 50)
                        {
                            //close ascii progress info
                            CloseAsciiProgressInfo();
                            string connectStr = BuildConnectedStatus(false);
                            UpdateStatusStrip(connectStr);
                        }
                        break;
                    case (int)RX_SERIAL_MSG_TYPE.REQ_STRAP_OFF:
                        // Zero means a reply came, so the download goes back to the queue state.
                        // Otherwise 25 silent polls abandon it.
                        if (MonitorDownload == 0)
                        {
                           progressBarPanel.Visible = true;
                           SerialMsgType = (int)RX_SERIAL_MSG_TYPE.REQ_QUEUED_NCORDER;
                        }
                        else if (++MonitorDownload > 25)
                        {
                            MonitorDownload = 0;
                            SerialMsgType = (int)RX_SERIAL_MSG_TYPE.NONE;
                            DownloadTimer.Enabled = false;
                            // The message box blocks this thread until it is dismissed, so all
                            // polling pauses meanwhile.
                            MessageBox.Show("Download Failure\nCommunications Lost", "Download", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            progressBarPanel.Visible = false;
                            this.Refresh();
                        }
                        break;
                    case (int)RX_SERIAL_MSG_TYPE.REQ_RETRIVE_ZMD:
                        // After 10 polls it pushes MsgBuf with 4 and hands over to REQ_STRAP_OFF
                        // at 1, so that state counts rather than reading a reply.
                        if (++MonitorDownload > 10)
                        {
                            SerialMsgType = (int)RX_SERIAL_MSG_TYPE.REQ_STRAP_OFF;
                            MonitorDownload = 1;  //one because we are counting zero based.
                            nforceMsging.PushIntoBuffer(4, nforceMsging.MsgBuf);
                        }
                        break;
                    case (int)RX_SERIAL_MSG_TYPE.NONE:
                    default:
                        //do nothing - awaiting download
                        break;
                }//switch()
                // Sets the poll rate that all the counts above depend on.
                System.Threading.Thread.Sleep(100);
            }//while ()
        }

        /// <summary>
        /// Shows textStr on label13 and repaints at once, so it appears before the caller goes on.
        /// parseMessage hides it through CloseMsgPanel on every reply.
        /// </summary>
        public void OpenMsgPanel(string textStr)
        {
            label13.Text = textStr;
            label13.Visible = true;
            this.Refresh();
        }
        public void CloseMsgPanel()
        {
            MsgPnl.Visible = false;
            label13.Visible = false;
        }

        /// <summary>
        /// Used after sending the reset command. parseMessage stops timer1 on each later reply
        /// before it may restart it.
        /// </summary>
        public void StartTimer1()
        {
            timer1.Enabled = true;
        }

        /// <summary>
        /// m_bStartedDownload makes rxDataThread restart the capture buffer with the next
        /// displayable frame.
        /// </summary>
        public void StartDownloadLogChecker()
        {
            timerDownloadLogChecker.Enabled = true;
            m_bStillDownloading = true;
            m_bStartedDownload = true;
        }//StartDownloadLogChecker()

        /// <summary>
        /// An index at or past the item count yields an empty string.
        /// </summary>
        public string GetCommports(int itemIndex)
        {

            if (itemIndex < CommportComboBox.Items.Count)
            {
                return CommportComboBox.Items[itemIndex].ToString();
            }
            return "";
        }

        //Sets and aligns panels in terminal window
        private void SetPanelPositions()
        {
            // The real-time list is laid over the same area as the terminal text, with the same
            // left edge and width and one pixel less height.
            richTextBox1.Width = 1000;
            richTextBox1.Height = 650;

            realTimeListBox.Left = richTextBox1.Left;
            realTimeListBox.Top = 10;
            realTimeListBox.Height = richTextBox1.Height - 1;
            realTimeListBox.Width = richTextBox1.Width;
        }

        /// <summary>
        /// Takes one received frame and codes it, unless the caller already did. It shows its text,
        /// moves the firmware upload state FtpState, and ends file capture on an end-of-file reply.
        /// The local cmdMsgNum drives these decisions, while iCmdMsg_ returns the raw code to the
        /// caller.
        /// </summary>
        private void parseMessage(uint nbrByteRx, ref int iCmdMsg_, String resultingStr_, string sDisplayData_, params byte[] rxBuf)
        {
            int cmdMsgNum = -1;
            // Holds the 3-byte XMODEM header: STX, packet number and its complement. Only the
            // first 3 bytes are sent.
            byte[] ackByte = new byte[5];
            int calcCheckSum = 0;
          

            // rxDataThread passes an empty string when it did not decode the frame, so the bytes
            // are decoded here.
            if ( sDisplayData_.Length == 0 )
            {
                 sDisplayData_ = System.Text.Encoding.ASCII.GetString(rxBuf, 0, (int)nbrByteRx);    
            }
            
            cmdMsgNum = iCmdMsg_;
            // Only NO_MESSAGE triggers coding here, and resultingStr_ is then replaced by
            // checkMessage's text.
            if (iCmdMsg_ == (int)cNFORCE.MESSAGE.NO_MESSAGE)
            {
                iCmdMsg_ = cmdMsgNum = checkMessage(out resultingStr_, sDisplayData_);
            }

            // A lone 'C' counts as a start-of-file request only while waiting for one. Elsewhere
            // it is treated as plain text, though iCmdMsg_ keeps the original code.
            if ((cmdMsgNum == (int)cNFORCE.MESSAGE.RECEIVED_START_OF_FILE) && (FtpState != (int)FTPSTATE.FW_UPDATE_WAIT_ACK_NAK))
            {
                cmdMsgNum = (int)cNFORCE.MESSAGE.NORMAL_MESSAGE;
            }
            // Each reply clears the message panel and stops timer1, then DisplayUserMessage reacts
            // to the code.
            CloseMsgPanel();
            timer1.Enabled = false;
            DisplayUserMessage(cmdMsgNum);

            try
            {
                // Messages coded 14 are kept out of the terminal text.
                if (cmdMsgNum != 14)
                {
                    // This runs on rxDataThread, so the text is queued to the UI thread and
                    // appended later, without waiting.
                    BeginInvoke((Action)(() =>
                    {
                        if (RealtimeScreenEnabled)
                        {
                            richTextBox1.AppendText(resultingStr_);
                        }
                    }));//BeginInvoke()

                    if (ApplicationSelected == MdiParentForm.APPLICATION.NCOMPASS)
                    {
                        try
                        {
                            // Splitting happens here, so the queued action gets a fixed array of
                            // lines.
                            string[] terminalLines = resultingStr_.Split('\n');
                            BeginInvoke((Action)(() =>
                            {
                                for (int i = 0; i < terminalLines.Length; i++)
                                {
                                    listBoxTerminal.Items.Add(terminalLines[i]);
                                }
                                // Keeps only the newest MAX_TERMINAL_MESSAGES lines and scrolls to
                                // the last one.
                                while (listBoxTerminal.Items.Count > MAX_TERMINAL_MESSAGES)
                                {
                                    listBoxTerminal.Items.RemoveAt(0);
                                }
                                listBoxTerminal.TopIndex = listBoxTerminal.Items.Count - 1;
                            }));//BeginInvoke()
                        }
                        catch (Exception)
                        {
                        }
                    }//if ()
                }//if ()
            }
            catch (Exception)
            {
            }

            // With no upload and no capture in progress, nothing needs progress shown, so it is
            // hidden.
            if (FtpState == (int)FTPSTATE.IDLE && FileCaptureState == (int)FILECAPTURE.NOINIT_NONE)
            {
                StopProgressInfo();
                progressBarPanel.Visible = false;
            }

            // HOST skips the command and menu states, and this reply is treated as a 'C'. The
            // WAIT_ACK_NAK case below then counts it toward the two it needs.
            if (FtpState == (int)FTPSTATE.FW_UPDATE_CMD && BootloadPlatform == (int)cNFORCE.TECH.HOST)
            {
                FtpState = (int)FTPSTATE.FW_UPDATE_WAIT_ACK_NAK;
                cmdMsgNum = (int)cNFORCE.MESSAGE.RECEIVED_START_OF_FILE;
            }//if ()

            // file transfer state machine
            switch (FtpState)
            {
                case (int)FTPSTATE.FW_UPDATE_CMD:
                    // A NAK after the update command answers "L" and moves to the menu prompt. An
                    // ACK or a bare CR/LF ends the upload. A reset reply answers with the reset
                    // command and starts timer1.
                    if (cmdMsgNum == (int)cNFORCE.MESSAGE.RECEIVED_XMODEM_NAK)  
                    {                        
                        nforceMsging.SendNforceCommand("L");
                        ++FtpState;
                    }
                    else if (cmdMsgNum == (int)cNFORCE.MESSAGE.RECEIVED_XMODEM_ACK)     
                    {
                        FtpState = (int)FTPSTATE.IDLE;
                    }//else if ()
                    else if (cmdMsgNum == (int)cNFORCE.MESSAGE.READY_TO_RESET)
                    {
                        nforceMsging.SendNforceCommand("hRESET");  
                        StartTimer1();  //Wait a second before moving on in case a busy condition exists.
                    }
                    else if (cmdMsgNum == (int)cNFORCE.MESSAGE.RECEIVED_CR_LF) //ZTMD mod, response is now a <cr> and <lf>
                    {
                        FtpState = (int)FTPSTATE.IDLE;
                    }//else if ()
                    break;
                case (int)FTPSTATE.FW_UPDATE_PROMPT_1:                
                    // Boot loader menu text: answers "1" and waits for the file-transfer prompt.
                    if (cmdMsgNum == (int)cNFORCE.MESSAGE.RECEIVED_XMODEM_NAK_INDICATION_1)
                    {
                        nforceMsging.SendNforceCommand("1");
                        ++FtpState;
                    }//if ()
                    break;
                case (int)FTPSTATE.FW_UPDATE_IMAGE:     
                    //wait for the initial <nak> and then
                    //send file.
                    if (cmdMsgNum == (int)cNFORCE.MESSAGE.RECEIVED_XMODEM_NAK_INDICATION_2)
                    {                       
                        // The transfer prompt clears the 'C' count before the two requests are
                        // awaited.
                        AckCount = 0;
                        ++FtpState;
                    }//if ()
                    break;
                case (int)FTPSTATE.FW_UPDATE_WAIT_ACK_NAK:
                    //check for indication of if transfer
                    //request has been received correctly
                    if (cmdMsgNum == (int)cNFORCE.MESSAGE.RECEIVED_START_OF_FILE)
                    {
                        // Earlier 'C' requests are only counted. The file is opened and the first
                        // packet sent on the second.
                        if (++AckCount >= 2)
                        {
                            // 1024 data bytes plus 2 CRC bytes fit. 1026 bytes are sent.
                            byte[] fwBuff = new byte[1040];
                            // Ends capture, so rxDataThread stops routing the transfer's binary
                            // replies through the capture buffers and uses the non-capture
                            // timeout.
                            FileCaptureState = (int)FILECAPTURE.NOINIT_NONE;

                            debugListBox.Items.Add("File Transfer Ready");

                            fwFileHandle = new cFileHandle();
                            // On failure the upload goes back to IDLE, and the return skips the
                            // capture handling at the end of this method.
                            if (fwFileHandle.Open(OpenFwUpdateFileDialog.FileName, out fs, (int)FILE_MODE.OPEN) == false)
                            {
                                FtpState = (int)FTPSTATE.IDLE;
                                MessageBox.Show("Could not open selected file",
                                    "File Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }//if ()

                            if (BootloadPlatform == (int)cNFORCE.TECH.HOST)
                            {
                                //--This will modify the length of the file
                                fwFileHandle.Read(fs, 8, fwBuff);
                                // The 8 header bytes are counted as uploaded for progress but are
                                // neither sent nor summed.
                                nforceMsging.CpuData.bytesUploaded = 8;
                            }//if ()

                            // Packet numbers start at 1. Byte 1 is the low byte and byte 2 its
                            // ones' complement: 1 gives 0x01 and 0xFE, 256 gives 0x00 and 0xFF.
                            PacketNbr = 1;
                            ackByte[0] = (byte)XFER_FILE_DEFINES.STX;
                            ackByte[1] = (byte)(PacketNbr & 0x00FF);
                            ackByte[2] = (byte)((~PacketNbr) & 0x00FF);
                            fwFileHandle.Read(fs, 1024, fwBuff);

                            // The first block always starts the sum, without the alignment test
                            // used for later blocks.
                            CheckSum = 0;

                            for (int j = 0; j < 1024; j++)
                            {
                                CheckSum = CheckSum + fwBuff[j];
                            }
                            // The CRC covers the 1024 data bytes and is appended high byte first
                            // at indexes 1024 and 1025.
                            calcCheckSum = errCheck.Xmodem_crc(1024, (int)FLAG.ZERO, fwBuff);

                            fwBuff[1024] = (byte)((calcCheckSum & 0x0000FF00) >> 8);
                            fwBuff[1024 + 1] = (byte)(calcCheckSum & 0x000000FF);
                            ++PacketNbr;

                            // Header first, then data with CRC, makes one 1029-byte XMODEM-1K
                            // packet.
                            nforceMsging.SendNforceCommand(3, ackByte);
                            nforceMsging.SendNforceCommand(1026, fwBuff);
                            RxTimeout = 10;
                            ++FtpState;
                        }//if ()
                    }//if ()
                    break;
                case (int)FTPSTATE.FW_UPDATE_SEND_IMAGE:
                    RxTimeout = 10;
                    // Only a reply whose first byte is ACK sends the next block. A NAK or anything
                    // else leaves the state unchanged until the next reply.
                    if (rxBuf[0] == (byte)XFER_FILE_DEFINES.ACK)
                    {
                        byte[] fwBuff = new byte[1040];
                        // Progress grows by 1024 per ACK against the full file length, header
                        // included.
                        nforceMsging.CpuData.bytesUploaded += 1024;
                        nforceMsging.CpuData.bytesToUpload = (uint)fs.Length;
                        UpdateProgressInfo(7500, true, 0, 0, 0);
                        // A position short of the length means more of the image remains.
                        // Otherwise the transfer is finished.
                        if (fs.Position < fs.Length)
                        {

                            ackByte[0] = (byte)XFER_FILE_DEFINES.STX;
                            ackByte[1] = (byte)(PacketNbr & 0x00FF);
                            ackByte[2] = (byte)((~PacketNbr) & 0x00FF);

                            fwFileHandle.Read(fs, 1024, fwBuff);
                            // On HOST, a block ending on a 1024-byte step past the 8-byte header
                            // is summed. A block ending off it supplies the expected sum. Example:
                            // an 8 + 2048 + 2 byte file sums both full blocks, then takes the last
                            // 2 bytes, big-endian, as CalculatedChecksum.
                            if ((BootloadPlatform == (int)cNFORCE.TECH.HOST) &&
                                ((fs.Position - 8) % 1024 == 0))
                            {
                                //--calculate expected checksum
                                for (int j = 0; j < 1024; j++)
                                {
                                    CheckSum = CheckSum + fwBuff[j];
                                }//if ()
                            }//if ()
                            else
                               {
                                CalculatedChecksum = (ushort)(fwBuff[0] << 8 | fwBuff[1]);
                            }//else

                            // fwBuff is new for each block, so bytes a short read leaves untouched
                            // stay zero. The CRC still covers all 1024.
                            calcCheckSum = errCheck.Xmodem_crc(1024, (int)FLAG.ZERO, fwBuff);

                            fwBuff[1024] = (byte)((calcCheckSum & 0x0000FF00) >> 8);
                            fwBuff[1024 + 1] = (byte)(calcCheckSum & 0x000000FF);
                            // Only the low byte goes into the header, so packet numbers wrap from
                            // 255 to 0 on the wire.
                            ++PacketNbr;

                            nforceMsging.SendNforceCommand(3, ackByte);
                            nforceMsging.SendNforceCommand(1026, fwBuff);
                        }//if ()
                        else
                        {
                            // Closes the image and clears fs, since the stream is not needed once
                            // the last block is acknowledged.
                            RxTimeout = 100;
                            debugListBox.Items.Add("File Transfer Complete");
                            fwFileHandle.Close(fs);
                            fs = null;

                            //Checksum calc 
                            byte[] eotBuff = { (byte)XFER_FILE_DEFINES.EOT };
                            // A HOST sum mismatch shows an error and no EOT is sent. The state
                            // below still advances as usual.
                            if ((CheckSum != CalculatedChecksum) && (BootloadPlatform == (int)cNFORCE.TECH.HOST))
                            {
                                //file checksum failed, do not finish firmware update
                                MessageBox.Show("File Error, FW update aborted", "FW Update", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }//if ()
                            else
                            {
                                ackByte[0] = (byte)XFER_FILE_DEFINES.EOT;
                                nforceMsging.SendNforceCommand(1, eotBuff); //send EOT when complete
                                debugListBox.Items.Add("Send EOT");
                            }//else
                            
                            // In full terminal mode the upload ends here. Otherwise it waits for
                            // the unit to confirm.
                            if (FullTerminalMode == false)
                            {
                                FtpState++;   // wait for confirmation from meter
                            }//if ()
                            else
                            {
                                FtpState = (int)FTPSTATE.IDLE;
                            }//if ()
                        }//else
                    }//if ()
                    break;
                case (int)FTPSTATE.FW_UPDATE_EOT_VERIFY:
                    if (BootloadPlatform == (int)cNFORCE.TECH.HOST)
                    {
                        FtpState = (int)FTPSTATE.IDLE;
                    }//if ()
                    // A "Successful" reply answers "Y" and steps the state by one.
                    if (cmdMsgNum == (int)cNFORCE.MESSAGE.RECEIVED_VER_CONFIRM)
                    {
                        debugListBox.Items.Add("File Transfer Successful");
                        nforceMsging.SendNforceCommand("Y");
                        debugListBox.Items.Add("send yes");
                        FtpState++; //continue to wait for write determination
                    }//if ()
                    break;
                case (int)FTPSTATE.FW_UPDATE_WRITE_CONFIRM:
                    // "Flash Complete" ends the upload, reports the file name as updated, and
                    // sends "!!!" to the unit.
                    if (cmdMsgNum == (int)cNFORCE.MESSAGE.RECEIVED_FW_WRITE_SUCCESS)
                    {
                        debugListBox.Items.Add("Write to Flash Successful");
                        FtpState = (int)FTPSTATE.IDLE;
                        FileNameLbl.Text = OpenFwUpdateFileDialog.FileName + " update completed successfully";
                        nforceMsging.SendNforceCommand("!!!");
                    }//if ()
                    break;
            }//switch() - FtpState

            // Either capture state ends when the "Transfer Complete" reply arrives.
            switch (FileCaptureState)
            {
                case (int)FILECAPTURE.PREPARE:
                    if (cmdMsgNum == (int)cNFORCE.MESSAGE.RECEIVED_EOF)
                    {
                        FileCaptureState = (int)FILECAPTURE.NOINIT_NONE;
                    }//if ()
                    break;
                case (int)FILECAPTURE.DOWNLOAD:
                    if (cmdMsgNum == (int)cNFORCE.MESSAGE.RECEIVED_EOF)
                    {                        
                        FileCaptureState = (int)FILECAPTURE.NOINIT_NONE;
                    }//if ()                  
                    break;              
            }//switch ()

            // This runs on every reply while no capture is active, not only when one ends. The log
            // is printed only on the end-of-file reply with PrintFile set.
            if (FileCaptureState == (int)FILECAPTURE.NOINIT_NONE)
            {
                CloseAsciiProgressInfo();
                if (cmdMsgNum == (int)cNFORCE.MESSAGE.RECEIVED_EOF && this.PrintFile)
                {
                    PrintLog();
                }//if ()
            }//if ()   
        }//parseMessage()

        // Codes a reply of the unit (cNFORCE.MESSAGE, MSG_RESPONSE or the real-time screen code of
        // HandleVt100) and gives the text for the terminal.
        private int checkMessage(out string resultingStr, string sDisplayData)
        {
            // VT100 screens and single XMODEM bytes return before this is filled, so nothing of
            // theirs reaches the terminal text.
            resultingStr = "";

            // VT100 real-time screens go to the real-time list, not to the terminal text.
            if (sDisplayData.IndexOf("\u001B[") != -1)
            {
                // A zero from HandleVt100 falls through, so the frame is coded and shown like any
                // other text.
                int iRealTime = HandleVt100(sDisplayData);
                if (iRealTime != 0)
                {
                    return (iRealTime);
                }
            }

            // Single XMODEM bytes of the boot loader.
            if (sDisplayData.Length == 1)
            {
                // Only one-character frames are checked. Any other single character falls through
                // and is shown as text.
                switch ((int)sDisplayData[0])
                {
                    case (int)XFER_FILE_DEFINES.NAK:
                        return ((int)cNFORCE.MESSAGE.RECEIVED_XMODEM_NAK);
                    case (int)XFER_FILE_DEFINES.ACK:
                        return ((int)cNFORCE.MESSAGE.RECEIVED_XMODEM_ACK);
                    case (int)XFER_FILE_DEFINES.CRC_REQUEST:
                        return ((int)cNFORCE.MESSAGE.RECEIVED_START_OF_FILE);
                }
            }

            resultingStr = sDisplayData;
            // Only an exact CR/LF pair matches. Text with other characters around it is matched
            // against the reply table instead.
            if (sDisplayData == "\r\n")
            {
                return ((int)cNFORCE.MESSAGE.RECEIVED_CR_LF);
            }
            // The first table entry contained anywhere in the frame wins, so a frame holding two
            // replies is coded by the earlier one.
            for (int i = 0; i < m_sUnitReplies.Length; i++)
            {
                if (sDisplayData.Contains(m_sUnitReplies[i]))
                {
                    return (m_iUnitReplyMsgs[i]);
                }
            }
            return ((int)cNFORCE.MESSAGE.NORMAL_MESSAGE);
        }//checkMessage()
    }//Form1
}//NALYSIS.GUI
