using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Timers;
using System.Threading;
using System.Collections.Concurrent;

using WindowsFormsApplication5.Properties;
using WindowsFormsApplication5;
using NALYSIS;

using NFORCE;

using SerialCom;
using NforceMsging;
using ERRORCHECK;
using FileHandling;

namespace WindowsFormsApplication5
{
    public partial class Form1 : Form
    {
        private void StartRealTimeScreenTimer()
        {
            // Sends message 80 every second until StopRealTimeScreenTimer. Each call to Start adds
            // a new timer with its own handler.
            m_timerExitRealTimeScreen = new System.Timers.Timer(1000);
            m_timerExitRealTimeScreen.Enabled = true;
            m_timerExitRealTimeScreen.Elapsed += new System.Timers.ElapsedEventHandler(this.TickExitRealTimeScreenTimer);
            m_timerExitRealTimeScreen.Start(); //Start the timer.
        }
        private void StopRealTimeScreenTimer()
        {
            // The timer is created only by StartRealTimeScreenTimer, so it may still be null here.
            if (m_timerExitRealTimeScreen != null)
            {
                m_timerExitRealTimeScreen.Stop();
            }
        }
        private void TickExitRealTimeScreenTimer(object sender, System.Timers.ElapsedEventArgs e)
        {
            nforceMsging.PushIntoBuffer(80, nforceMsging.MsgBuf); 
        }

        private void StartRDUSyncTimer()
        {
            m_timerRDUSync = new System.Timers.Timer(10000);
            m_timerRDUSync.Enabled = true;
            m_timerRDUSync.Elapsed += new System.Timers.ElapsedEventHandler(this.TickRDUSyncTimer);
            m_dblTimerSecondCounter = 0;
            // Integer division by 10. Any periodic threshold below 10 gives 0, so it is clamped to
            // 1 to keep the divisor in the expected-events formula non-zero.
            m_iPeriodicNCoderRecordingInterval = nforceMsging.EvrThresholds.periodic / 10;
            if (m_iPeriodicNCoderRecordingInterval < 1)
            {
                m_iPeriodicNCoderRecordingInterval = 1;
            }


            m_timerRDUSync.Start(); //Start the timer.
        }

        private void TickRDUSyncTimer(object sender, System.Timers.ElapsedEventArgs e)
        {

            // Adds the elapsed seconds, 10 per tick at the 10000 ms interval, so the counter
            // tracks seconds since StartRDUSyncTimer reset it.
            m_dblTimerSecondCounter += (double)m_timerRDUSync.Interval / 1000;

                int iExpectedNbrEvents = 0;
                if (m_bIntegratedEVR)
                {
                    iExpectedNbrEvents = 32;  //number of pages * 2 events per pages
                }
                else
                {
                    iExpectedNbrEvents = 40;  //number of pages * 2 events per pages
                }
                // Events the unit should have logged since sync began, for a log of 16 pages
                // (integrated) or 20 pages (standalone) at two events per page. For example, with
                // periodic = 50 the interval is 5, so after 60 s the result is (60 / 5) / 32 * 2 =
                // 0.75 events.
                double dblExpectedEventsSoFar = (m_dblTimerSecondCounter / m_iPeriodicNCoderRecordingInterval) / iExpectedNbrEvents * 2;
                // The unit counts as synced once its current address is within the expected events
                // plus 2 of the start address. Otherwise the countdown and fail-safe below run and
                // the sync request is sent again.
                if (nforceMsging.RduLogData.currentAddress < (nforceMsging.RduLogData.startAddress + dblExpectedEventsSoFar + 2))
                {
                    m_timerRDUSync.Stop();             
                    m_frmRDUStatus.IsSynced();
                    EnableControlButtons(true);
                }
                else
                {
                    // Counts the displayed time-to-sync down by 10 s per tick and holds it at 0.
                    // After that, extra ticks add to the fail-safe counter.
                    m_dblRDUTimeToSync -= (double)m_timerRDUSync.Interval / 1000;
                    if (m_dblRDUTimeToSync < 0)
                    {
                        m_dblRDUTimeToSync = 0;
                        m_dblRDUFailSafeCounter += (double)m_timerRDUSync.Interval / 1000;
                        // Strictly greater than 60 means sync fails on the seventh 10 s tick after
                        // the countdown reaches zero, about 70 s of grace.
                        if (m_dblRDUFailSafeCounter > 60)
                        {
                            //the RDU is failing to sync - stop the timer and, report the problem, and exit the form
                            m_timerRDUSync.Stop();
                            m_frmRDUStatus.FailSync();
                            EnableControlButtons(true);
                        }
                        else
                        {
                            m_frmRDUStatus.SetSyncTimeLeft(m_dblRDUTimeToSync);
                        }
                    }
                    else
                    {
                        m_frmRDUStatus.SetSyncTimeLeft(m_dblRDUTimeToSync);
                    }
                    
                    // Sent only while not yet synced, so the request repeats every tick until the
                    // address check passes or the fail-safe trips.
                    nforceMsging.PushIntoBuffer(38, nforceMsging.MsgBuf);


                }

        }//TickRDUSyncTimer

        private void StartFlashEraseRetryTimer()
        {
            m_timerFlashEraseRetry = new System.Timers.Timer(60000);
            m_timerFlashEraseRetry.Enabled = true;
            m_timerFlashEraseRetry.Elapsed += new System.Timers.ElapsedEventHandler(this.TickFlashEraseRetryTimer);

            m_timerFlashEraseRetry.Start(); //Start the timer.
        }
        private void StopFlashEraseRetryTimer()
        {
            m_timerFlashEraseRetry.Stop();
        }
        private void TickFlashEraseRetryTimer(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Each 60 s tick retries the erase with message 7 until the status form reports the
            // maximum attempts, then gives up and re-enables the controls.
            if (m_frmRDUStatus.IsMaxFlashEraseAttempts() == false)
            {
                m_frmRDUStatus.RetryFlashErase();
                nforceMsging.PushIntoBuffer(7, nforceMsging.MsgBuf);
                //retry erasing flash in x seconds
            }
            else
            {
                //stop retrying - stop timer - report failure
                m_timerFlashEraseRetry.Stop();
                m_frmRDUStatus.FailFlashErase();
                EnableControlButtons(true);
                this.Cursor = Cursors.Default;
            }
        }

        private void StartRDUPostUpdateTimer()
        {
            m_timerRDUPostUpdate = new System.Timers.Timer(30000);

            m_timerRDUPostUpdate.Enabled = true;
            m_timerRDUPostUpdate.Elapsed += new System.Timers.ElapsedEventHandler(this.TickRDUPostUpdateTimer);
            m_timerRDUPostUpdate.Start();
            
            // The main menu stays off for the 30 s after an RDU update. The single tick re-enables
            // it and restores the label text kept in its Tag.
            ParentForm.MainMenuStrip.Enabled = false;
        }
        private void TickRDUPostUpdateTimer(object sender, System.Timers.ElapsedEventArgs e)
        {
            ParentForm.MainMenuStrip.Enabled = true;
            // The Tag holds the label's normal text, saved while the temporary update text is
            // shown.
            labelStartingNCorder.Text = (string)labelStartingNCorder.Tag;
            m_timerRDUPostUpdate.Stop();
            m_timerRDUPostUpdate.Enabled = false;
        }

        /// <summary>
        /// disable / enable control buttons on the RDU page
        /// </summary>
        /// <param name="bValue_"></param>
        public void EnableControlButtons(bool bValue_)
        {
            StartRdpBtn.Enabled = bValue_;
            EraseEventLogBtn.Enabled = bValue_;
            buttonGetRDULogInfo.Enabled = bValue_;
        }

        private void StartRDUStatusTimer()
        {
            // Queries RDU status with message 88 every 3 s until StopRDUStatusTimer.
            m_timerRDUStatus = new System.Timers.Timer(3000);
            m_timerRDUStatus.Enabled = true;
            m_timerRDUStatus.Elapsed += new System.Timers.ElapsedEventHandler(this.TickRDUGetStatusTimer);
            m_timerRDUStatus.Start();
        }
        private void StopRDUStatusTimer()
        {
            m_timerRDUStatus.Stop();
            m_timerRDUStatus.Enabled = false;
        }
        private void TickRDUGetStatusTimer(object sender, System.Timers.ElapsedEventArgs e)
        {
            nforceMsging.PushIntoBuffer(88, nforceMsging.MsgBuf);
        }

        private void StartSetupSaveTimer()
        {
            // Reuses the m_timerRDUStatus field. Stop calls through either the status or
            // setup-save pair act on whichever timer was created last.
            m_timerRDUStatus = new System.Timers.Timer(1000);
            m_timerRDUStatus.Enabled = true;
            m_timerRDUStatus.Elapsed += new System.Timers.ElapsedEventHandler(this.TickSetupSaveTimer);
            m_timerRDUStatus.Start();
        }
        private void StopSetupSaveTimer()
        {
            m_timerRDUStatus.Stop();
            m_timerRDUStatus.Enabled = false;
        }
        private void TickSetupSaveTimer(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Stats take priority when both flags are set. With neither set, the tick sends
            // nothing and the timer keeps running.
            if (SetStatsInitiated == true)
            {
                nforceMsging.PushIntoBuffer(81, nforceMsging.MsgBuf);
            }
            else if (SetParamInitiated == true)
            {
                nforceMsging.PushIntoBuffer(79, nforceMsging.MsgBuf);
            }
        }

        float m_fNCorderTimer = -1;

        NALYSIS.DataAccessLayer.cNCorderSignalDAO m_DAO = new NALYSIS.DataAccessLayer.cNCorderSignalDAO();
        List<NALYSIS.DataAccessLayer.cNCorderSignalRecord> m_lstAllDigitalSignals = new List<NALYSIS.DataAccessLayer.cNCorderSignalRecord>();
        List<NALYSIS.DataAccessLayer.cNCorderSignalRecord> m_lstAnalogInputSignals = new List<NALYSIS.DataAccessLayer.cNCorderSignalRecord>();
        List<NALYSIS.DataAccessLayer.cNCorderSignalRecord> m_lstDigitalInputSignals = new List<NALYSIS.DataAccessLayer.cNCorderSignalRecord>();
        List<NALYSIS.DataAccessLayer.cNCorderSignalRecord> m_lstDigitalOutputSignals = new List<NALYSIS.DataAccessLayer.cNCorderSignalRecord>();
        List<NALYSIS.DataAccessLayer.cNCorderSignalRecord> m_lstEOTAnalogInputSignals = new List<NALYSIS.DataAccessLayer.cNCorderSignalRecord>();
        List<NALYSIS.DataAccessLayer.cNCorderSignalRecord> m_lstEOTInputSignals = new List<NALYSIS.DataAccessLayer.cNCorderSignalRecord>();
        List<NALYSIS.DataAccessLayer.cNCorderSignalRecord> m_lstPressureSwitchSignals = new List<NALYSIS.DataAccessLayer.cNCorderSignalRecord>();
        List<NALYSIS.DataAccessLayer.cNCorderSignalRecord> m_lstLookupOnly = new List<NALYSIS.DataAccessLayer.cNCorderSignalRecord>();

        //Fault code related records
        List<NALYSIS.DataAccessLayer.cNCorderFaultRecord> m_lstFault = new List<NALYSIS.DataAccessLayer.cNCorderFaultRecord>();
        List<NALYSIS.DataAccessLayer.cNForceSetupRecord> m_lstNForce = new List<NALYSIS.DataAccessLayer.cNForceSetupRecord>();
        List<NALYSIS.DataAccessLayer.cNCorderFaultArrayRecord> m_lstFaultArray1 = new List<NALYSIS.DataAccessLayer.cNCorderFaultArrayRecord>();
        List<NALYSIS.DataAccessLayer.cNCorderFaultArrayRecord> m_lstFaultArray2 = new List<NALYSIS.DataAccessLayer.cNCorderFaultArrayRecord>();
        int m_iBrakePipeAnalogIndex = -1;
        int m_iBrakeCylinderAnalogIndex = -1;
        /// <summary>
        /// Fixed at 14, unlike the analog indexes above, which start at -1.
        /// </summary>
        int m_iThrottleIndex = 14;

        FormRDUStatus m_frmRDUStatus = new FormRDUStatus();
        string m_sNForceVersion = "";

        //--for networking
        private TcpClientServer.cClient tcpClient = new TcpClientServer.cClient();

        Label[] NforceLabel = new Label[150];
        public NforceMsging.cNforceMsging nforceMsging = new NforceMsging.cNforceMsging();
        public EventRecorder.cEventRecorder eventRecorder = new EventRecorder.cEventRecorder();
        
        AboutBox1 aboutBox = new AboutBox1();

        cErrorCheck errCheck = new cErrorCheck();
        private FileHandling.cFileHandle ErFileHandle = new FileHandling.cFileHandle();

        public bool CommportExists = true;
        public bool RtMessageChecked = true;
        public bool EchoChecked = true;
        public bool EvrMetric = true;
        public int FtpState = -1;
        private int FileCaptureState = -1;
        int PacketNbr = 1;
        public int RxTimeout = 200;
        bool KeypressAllowed = true;
        int[] AnalgFaultDebounce = new int[5];
        float[] Analog = new float[16];

        public string m_sPartNumber = "";
        public string m_sDualOrSingle = "null";
        string m_sKitNumber = "";
        bool m_bHasRDU = true; //assume that the platform has an RDU
        /// <summary>
        /// Page size in bytes, used to trim collected data a whole page at a time.
        /// </summary>
        public UInt32 FlashPageSize = 1056;
        bool VigEnabled = true;
        bool DumpAll = true;
        public UInt32 DumpPercentage = 100;
        float[] RealTimeFilter = new float[10];

        string FaultDescFileName = "";
        int CurrentPage = -1;
        string FwUploadDirectory = "c:\\ti";

        List<string> RealTimeItems = new List<string>();
        List<string> RtdItems = new List<string>();
        List<byte> m_lstBLIData = new List<byte>();
        //--for Nalysis file capture
        byte[] m_rxCaptureBuffer = new byte[98304];
        private string m_sCaptureFileName = "";

        public Form1()
        {
            
            InitializeComponent(); 
 
            // Turned off because System.Timers callbacks and the receive threads in this form
            // write to controls directly from worker threads.
            Control.CheckForIllegalCrossThreadCalls = false;
            m_bHasRDU = false;
            m_bIntegratedEVR = false;
            this.Height = 400;
            this.Width = 400;


            m_SerialFD = new SerialCom.SerialFd();
            nforceMsging.SetSerialFDObject(ref m_SerialFD);

            // Probes COM1 to COM31. "OK" or an "Access to the port" error both mean the port
            // exists; the second means another program holds it.
            for (int i = 1; i < 32; i++)
            {
                string s = "COM" + i.ToString();
                string returnString = nforceMsging.OpenPort(s, "1234");
                int iAccessPortLocation = returnString.IndexOf("Access to the port");
                if ((returnString == "OK") || (iAccessPortLocation != -1))
                {
                    //the port exists in the computer system
                    CommportComboBox.Items.Add(s);
                }
            }

            m_ewhComPortRxMsg = new System.Threading.EventWaitHandle(false, System.Threading.EventResetMode.ManualReset);
            m_SerialFD.SetComPortHandler(ref m_ewhComPortRxMsg);
            // Closes whichever port the probe loop last opened, so the port is not held before the
            // user picks one.
            nforceMsging.ClosePort(); //Added to close the com port that we opened

            commandComboBox.SelectedIndex = 0;

            try
            {
                // Selects the first port only when the scan found one.
                if (CommportComboBox.Items.Count > 0)
                {
                    CommportComboBox.SelectedIndex = 0;
                }
            }
            catch (System.Exception)
            {
                MessageBox.Show("No Serial Ports Were Found", "Serial", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                CommportExists = false;
            }
            BaudRateComboBox.SelectedIndex = 2;

            SetPanelPositions();

            nforceMsging.InitThread();

            this.Text = String.Format("Nalysis {0}", String.Format(" V{0}", aboutBox.AssemblyVersion));
           
            // Pre-fills RealTimeItems with blank entries so index-based Insert and replace by
            // later real-time updates has slots to use.
            for (int i = 0; i < CHAMBER_TEST_TMC_TARGET_DEVIATION; i++)
            {
                RealTimeItems.Insert(i, (String)" ");
            }

            /**
             * Initialize datagrids that lazy loaded aren't initialized until title is clicked.
             */
            InitDataGrid();
            InitSetupGrid();
            InitStatsGrid(true);
            InitEngStatsGrid(true);
            InitAessGrid(true);
            InitFaultCodesDataGrid();

            /**
             * Initialize charts.
             */
            InitRTGraph("RSSI Real Time Plot", "", "RSSI");
            InitSnrGraph("SNR Plot", "", "SNR");
            if (EvrPressUnits == (int)PRESSURE_UNITS.BAR)
            {
                InitRdpRTGraph("RDU Real Time Plot", "", "kPa");
            }
            else
            {
                InitRdpRTGraph("RDU Real Time Plot", "", "psig");
            }
            InitRpmGraph("RPM Real Time Plot", "", "rpm");

            NalysisStrip.Items[0].Text = "Disconnected";

            CreateNforceLabels();
            IsMdiContainer = false;
            
            nforceMsging.ClosePort();

            ApnComboBox.SelectedIndex = 0;

            button6_Paint(null, null);

            tabControl1.Visible = false;
            CheckAdminPrivledges();
            tabControl1.Top = 25;
            tabControl1.Height = 725;

            groupBox8.Left = groupBox5.Left;
            groupBox8.Top = groupBox5.Top;

            progressBarPanel.Top = 15;
            progressBarPanel.Left = 220;

            GetDpiSetting();

            Form2 form2 = new Form2(this);
            nforceMsging.Nforce.GetFaultStrings(form2.serialSettings.language);
            m_sBatteryInstallDate = "Battery Install Date (yy/mm/dd), NA";

            //pass thru variables.
            timerPassThru.Enabled = false;
            m_bEraseNCorderLog = false;
            m_fPassThruTimerCounter = -1;

            // Sets the unit status to 4 before the first display so the RDU panel starts from a
            // known state.
            nforceMsging.m_iRDUStatus = 4;
            
            DisplayRDUStatus(nforceMsging.m_iRDUStatus);

            SetSetupBtn.Enabled = false;
        }

        private static void MinimizeFootprint()
        {
            EmptyWorkingSet(Process.GetCurrentProcess().Handle);
        }

	
	//Subthread - receive replies from the NForce, display, and respond
        public void rxDataThread()
        {
            UInt32 nbrBytesInFile = 0;
            byte[] rxBuf = new byte[MAX_FAULT_FILE_SIZE];
            byte[] cfgBuf = new byte[NCORDER_MAX_PACKET_SIZE];

            while (true)
            {
                // ManualReset handle: it stays signalled after WaitOne, so this loop controls when
                // it is cleared.
                m_ewhComPortRxMsg.WaitOne();
                // Set for every wake-up of this thread, whatever the message turns out to be.
                m_bStillDownloading = true; //flag to disable serial messages NOT from download 
                UInt32 NbrByteRx = 0;

                // CPU resource saver - check to see if there is any application using
                // workingset
                MinimizeFootprint();

                try
                {
                    if (FileCaptureState != -1)
                    {
                        // Timeout in ms for each receive, chosen by mode: 200 while capturing, 290
                        // for NCORDER, otherwise CHAMBER_TEST_TMC_TARGET_DEVIATION.
                        RxTimeout = 200;
                    }
                    else if (ApplicationSelected == MdiParentForm.APPLICATION.NCORDER)
                    {
                        RxTimeout = (290);
                    }
                    else
                    {
                        RxTimeout = CHAMBER_TEST_TMC_TARGET_DEVIATION;
                    }

                    //--for capturing to file
                    if (((int)ApplicationSelected == 0 && (((FileCaptureState == (int)FILECAPTURE.PREPARE) || (FileCaptureState == (int)FILECAPTURE.DOWNLOAD)))) ||
                        ((ApplicationSelected == MdiParentForm.APPLICATION.TERMINAL) && ((FileCaptureState == (int)FILECAPTURE.PREPARE) || (FileCaptureState == (int)FILECAPTURE.DOWNLOAD))) ||
                        ((ApplicationSelected == MdiParentForm.APPLICATION.NCOMPASS) && (FileCaptureState == (int)FILECAPTURE.DOWNLOAD)) ||
                        ((ApplicationSelected == MdiParentForm.APPLICATION.NCORDER) && (FileCaptureState == (int)FILECAPTURE.DOWNLOAD)))
                    {
                        NbrByteRx = nforceMsging.ReceiveMsg(RxTimeout, cfgBuf);

                        //--rudimentary circular buffer (start where we left-off)
                        if ((nbrBytesInFile + NbrByteRx > 98304) ||
                            (m_iTotalCaptureBytes + NbrByteRx > 98304))
                        {
                            fhandle = new FileHandling.cFileHandle();
                            // The file is opened in create mode and written with the current
                            // buffer contents on each flush.
                            fhandle.Open(m_sCaptureFileName, out fs, (int)FILE_MODE.CREATE);
                            fhandle.Write(fs, m_iTotalCaptureBytes, m_rxCaptureBuffer); //write to the file
                            fhandle.Close(fs);

                            m_iTotalCaptureBytes = 0;
                            nbrBytesInFile = 0; //reset internal buffer
                        }
                        for (int i = 0; i < NbrByteRx; i++)
                        {
                            // Each byte goes to both the capture buffer and the local receive
                            // buffer, at their own running offsets.
                            m_rxCaptureBuffer[m_iTotalCaptureBytes + i] = rxBuf[nbrBytesInFile + i] = cfgBuf[i];
                        }
                        nbrBytesInFile += NbrByteRx;
                        m_iTotalCaptureBytes += NbrByteRx;
                    }
                    else
                    {
                        NbrByteRx = nforceMsging.ReceiveMessage(RxTimeout, cfgBuf);
                    }

                    if (NbrByteRx != 0) //Indicates that the receive and convert were successful
                    {
                        //-If the number of bytes read is equal to the the command buffer size
                        //assume more will come and reduce the timeout
                        if (NbrByteRx == cfgBuf.Length-1) //buffer is zero based
                        {
                            RxTimeout = 10;
                        }
                        //--try to handle message based on NFORCE and if OK, move on
                        if (!HandleNforceMessage(NbrByteRx, cfgBuf))
                        {
                            //--if we didn't handle it, and ncorder isn't downloading, continue processing and send information to GUI
                            //--else start of download files

                            if ((!NcorderDownloadStarted) && (StartRtdBtn.Text == "Start"))
                            {
                                MonitorDownload = 0;

                                String resultingStr = "";
                                String sDisplayData = "";
                                int iCheckMessage = (int)cNFORCE.MESSAGE.NO_MESSAGE;

                                if (((int)ApplicationSelected == 0 && FileCaptureState == (int)FILECAPTURE.PREPARE) ||
                                    (FileCaptureState == (int)FILECAPTURE.DOWNLOAD) ||
                                    ((ApplicationSelected == MdiParentForm.APPLICATION.TERMINAL) &&
                                    ((FileCaptureState == (int)FILECAPTURE.PREPARE) || (FileCaptureState == (int)FILECAPTURE.DOWNLOAD))))
                                {
                                    sDisplayData = System.Text.Encoding.ASCII.GetString(cfgBuf, 0, (int)NbrByteRx);
                                    iCheckMessage = checkMessage(out resultingStr, sDisplayData);
                                    if (iCheckMessage == (int)cNFORCE.MESSAGE.RECEIVED_EOF)
                                    {
                                        // End of file clears the local offset. The capture buffer
                                        // count is left as is.
                                        nbrBytesInFile = 0;
                                    }//if ()
                                }//if ()

                                int iCmdMsg = iCheckMessage;
                                parseMessage(NbrByteRx, ref iCmdMsg, resultingStr, sDisplayData, cfgBuf);

                                if (((int)ApplicationSelected == 0 && ((FileCaptureState == (int)FILECAPTURE.PREPARE) || (FileCaptureState == (int)FILECAPTURE.DOWNLOAD))) ||
                                    (ApplicationSelected == MdiParentForm.APPLICATION.TERMINAL) && ((FileCaptureState == (int)FILECAPTURE.PREPARE) || (FileCaptureState == (int)FILECAPTURE.DOWNLOAD)))
                                {
                                    // Set by StartDownloadLogChecker. The first chunk after a
                                    // download starts restarts both buffers at offset 0, so that
                                    // chunk is kept as the start of the capture.
                                    if (m_bStartedDownload)
                                    {
                                        nbrBytesInFile = 0;

                                        m_iTotalCaptureBytes = 0;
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
                        // When bytes arrived, this skips the Reset below and leaves the
                        // manual-reset handle signalled. The thread then keeps reading without
                        // waiting until a read returns zero bytes.
                        continue;
                    }//if ()

                }
                catch (Exception e)
                {
                    CErrorLog log = new CErrorLog();
                    log.Write("Serial Thread " + e.ToString());
                }

                // Reached only after an empty read or an exception. The thread then blocks on
                // WaitOne until the serial layer signals the handle again.
                m_ewhComPortRxMsg.Reset();
            }//while ()
        }

        private string BuildConnectedStatus(bool bConnected_)
        {            
            string connectStr = NalysisStrip.Items[0].Text;

            if (bConnected_)
            {
                // Connected is a substring of Disconnected, so an existing Disconnected is
                // replaced rather than appended to.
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
                // Any text already holding Disconnected is left as is. Otherwise Connected is
                // replaced, or Disconnected is appended when neither word is present.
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

        private void RemovePreviousBLIPages()
        {
            // Drops up to three pages of FlashPageSize bytes from the end of the collected data,
            // stopping early once less than a page is left. Each page removed is matched by one
            // page rollback in the messaging layer, so both stay aligned.
            for (int i = 2; i >= 0; i--)
            {
                if (m_lstBLIData.Count >= FlashPageSize)
                {
                    m_lstBLIData.RemoveRange(m_lstBLIData.Count - (int)(FlashPageSize), (int)(FlashPageSize));  //remove x pages
                    nforceMsging.RemovePreviousBLIPage();
                }
            }
        }

        public void rxMsgThread()
        {

            int iCommCounter = 0;
            while (true)
            {
                int iMaxPolls = MAX_TERMINAL_MESSAGES;
                if (m_bIntegratedEVR)
                {
                    iMaxPolls = 10;
                }
                switch (SerialMsgType)
                {
                    case (int)RX_SERIAL_MSG_TYPE.REQ_QUEUED_NCORDER:
                        // Counts 10 ms-scaled polls with no progress. Past iMaxPolls the state
                        // flips to the clear-queue request and the poll counter restarts.
                        if (++MonitorDownload > iMaxPolls)
                        {
                            SerialMsgType = (int)RX_SERIAL_MSG_TYPE.REQ_CLR_Q_NCORDER;
                            // Restarting at 1 rather than 0 keeps the next state from taking its
                            // MonitorDownload == 0 branch.
                            MonitorDownload = 1;  //one because we are counting zero based.
                            iCommCounter++;
                            // Every fifth timeout the last pages of partial data are discarded and
                            // message 3 is queued, so the transfer re-requests them.
                            if (iCommCounter > 4)
                            {
                                iCommCounter = 0;
                                RemovePreviousBLIPages();
                                nforceMsging.PushIntoBuffer(3, nforceMsging.MsgBuf);
                            }

                        }
                        break;

                    case (int)RX_SERIAL_MSG_TYPE.REQ_CLR_Q_NCORDER:
                        // A zero count here means data arrived, which rxDataThread resets to 0, so
                        // the progress panel shows and polling resumes.
                        if (MonitorDownload == 0)
                        {
                            progressBarPanel.Visible = true;
                            SerialMsgType = (int)RX_SERIAL_MSG_TYPE.REQ_QUEUED_NCORDER;
                        }
                        else if (++MonitorDownload > iMaxPolls)
                        {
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
                        if (++MonitorDownload > CHAMBER_TEST_TMC_TARGET_DEVIATION)
                        {
                            //close ascii progress info
                            CloseAsciiProgressInfo();
                            string connectStr = BuildConnectedStatus(false);
                            UpdateStatusStrip(connectStr);
                        }
                        break;
                    case (int)RX_SERIAL_MSG_TYPE.REQ_STRAP_OFF:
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
                            MessageBox.Show("Download Failure\nCommunications Lost", "Download", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            progressBarPanel.Visible = false;
                            this.Refresh();
                        }
                        break;
                    case (int)RX_SERIAL_MSG_TYPE.REQ_RETRIVE_ZMD:
                        // After 10 polls the state moves on to strap-off with the count at 1, and
                        // message 4 is queued.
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
                // The sleep length also sets the real time behind every poll limit in this loop.
                System.Threading.Thread.Sleep(MAX_TERMINAL_MESSAGES);
            }//while ()
        }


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

        public void StartTimer1()
        {
            timer1.Enabled = true;
        }
        public void StopTimer1()
        {
            timer1.Enabled = false;
        }
        public void StartTimer3()
        {
            timer3.Enabled = true;
        }
        public void StopTimer3()
        {
            timer3.Enabled = false;
        }

        public void StartDownloadLogChecker()
        {
            timerDownloadLogChecker.Enabled = true;
            m_bStillDownloading = true;
            m_bStartedDownload = true;
        }//StartDownloadLogChecker()

        public string GetCommports(int itemIndex)
        {

            // Out-of-range indexes give an empty string rather than an exception.
            if (itemIndex < CommportComboBox.Items.Count)
            {
                return CommportComboBox.Items[itemIndex].ToString();
            }
            return "";
        }

        //Sets and aligns panels in terminal window
        private void SetPanelPositions()
        {
            richTextBox1.Width = 1000;
            richTextBox1.Height = 650;

            realTimeListBox.Left = richTextBox1.Left;
            realTimeListBox.Top = 10;
            realTimeListBox.Height = richTextBox1.Height - 1;
            realTimeListBox.Width = richTextBox1.Width;
        }

        private void parseMessage(uint nbrByteRx, ref int iCmdMsg_, String resultingStr_, string sDisplayData_, params byte[] rxBuf)
        {
            int cmdMsgNum = -1;
            byte[] ackByte = new byte[5];
            int calcCheckSum = 0;
          

            // The caller passes empty text when no capture was running, so the raw bytes are
            // decoded here instead.
            if ( sDisplayData_.Length == 0 )
            {
                 sDisplayData_ = System.Text.Encoding.ASCII.GetString(rxBuf, 0, (int)nbrByteRx);    
            }
            
            cmdMsgNum = iCmdMsg_;
            if (iCmdMsg_ == (int)cNFORCE.MESSAGE.NO_MESSAGE)
            {
                iCmdMsg_ = cmdMsgNum = checkMessage(out resultingStr_, sDisplayData_);
            }

            // Start-of-file is acted on only while a firmware update waits for ack or nak.
            // Elsewhere it is handled as a normal message.
            if ((cmdMsgNum == (int)cNFORCE.MESSAGE.RECEIVED_START_OF_FILE) && (FtpState != (int)FTPSTATE.FW_UPDATE_WAIT_ACK_NAK))
            {
                cmdMsgNum = (int)cNFORCE.MESSAGE.NORMAL_MESSAGE;
            }
            CloseMsgPanel();
            timer1.Enabled = false;
            DisplayUserMessage(cmdMsgNum);

            try
            {
                // Messages coded MAX_ANALOG_INPUT_WIDGETS are kept out of the terminal text.
                if (cmdMsgNum != MAX_ANALOG_INPUT_WIDGETS)
                {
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
                            string[] terminalLines = resultingStr_.Split('\n');
                            BeginInvoke((Action)(() =>
                            {
                                for (int i = 0; i < terminalLines.Length; i++)
                                {
                                    listBoxTerminal.Items.Add(terminalLines[i]);
                                }
                                // Keeps at most MAX_TERMINAL_MESSAGES lines, dropping the oldest
                                // first.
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

            if (FtpState == (int)FTPSTATE.IDLE && FileCaptureState == (int)FILECAPTURE.NOINIT_NONE)
            {
                StopProgressInfo();
                progressBarPanel.Visible = false;
            }

            // The HOST platform sends no prompt sequence, so the first message after the update
            // command jumps straight to waiting for start-of-file.
            if (FtpState == (int)FTPSTATE.FW_UPDATE_CMD && BootloadPlatform == (int)cNFORCE.TECH.HOST)
            {
                FtpState = (int)FTPSTATE.FW_UPDATE_WAIT_ACK_NAK;
                cmdMsgNum = (int)cNFORCE.MESSAGE.RECEIVED_START_OF_FILE;
            }//if ()

            // file transfer state machine
            switch (FtpState)
            {
                case (int)FTPSTATE.FW_UPDATE_CMD:
                    if (cmdMsgNum == (int)cNFORCE.MESSAGE.RECEIVED_XMODEM_NAK)  
                    {                        
                        nforceMsging.SendNforceCommand("L");
                        // Advancing the state with ++ relies on the FTPSTATE values being declared
                        // in transfer order.
                        ++FtpState;
                    }
                    else if (cmdMsgNum == (int)cNFORCE.MESSAGE.RECEIVED_XMODEM_ACK)     
                    {
                        FtpState = (int)FTPSTATE.IDLE;
                    }//else if ()
                    else if (cmdMsgNum == (int)cNFORCE.MESSAGE.READY_TO_RESET)
                    {
                        nforceMsging.SendNforceCommand("hRESET");  
                        // Timer1 delays the next step by about a second in case the unit reports
                        // busy after the reset.
                        StartTimer1();  //Wait a second before moving on in case a busy condition exists.
                    }
                    else if (cmdMsgNum == (int)cNFORCE.MESSAGE.RECEIVED_CR_LF) //ZTMD mod, response is now a <cr> and <lf>
                    {
                        FtpState = (int)FTPSTATE.IDLE;
                    }//else if ()
                    break;
                case (int)FTPSTATE.FW_UPDATE_PROMPT_1:                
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
                        AckCount = 0;
                        ++FtpState;
                    }//if ()
                    break;
                case (int)FTPSTATE.FW_UPDATE_WAIT_ACK_NAK:
                    //check for indication of if transfer
                    //request has been received correctly
                    if (cmdMsgNum == (int)cNFORCE.MESSAGE.RECEIVED_START_OF_FILE)
                    {
                        // Two start-of-file indications are needed before the first block goes
                        // out. AckCount is cleared when entering this state.
                        if (++AckCount >= 2)
                        {
                            // Sized above 1026 so the data plus two CRC bytes fit. A short final
                            // read still sends 1024 data bytes from this zeroed buffer.
                            byte[] fwBuff = new byte[1040];
                            FileCaptureState = (int)FILECAPTURE.NOINIT_NONE;

                            debugListBox.Items.Add("File Transfer Ready");

                            fwFileHandle = new cFileHandle();
                            if (fwFileHandle.Open(OpenFwUpdateFileDialog.FileName, out fs, (int)FILE_MODE.OPEN) == false)
                            {
                                FtpState = (int)FTPSTATE.IDLE;
                                MessageBox.Show("Could not open selected file",
                                    "File Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }//if ()

                            // HOST images start with an 8-byte header that is read and skipped.
                            // The progress count starts at 8 so it matches the file position.
                            if (BootloadPlatform == (int)cNFORCE.TECH.HOST)
                            {
                                //--This will modify the length of the file
                                fwFileHandle.Read(fs, 8, fwBuff);
                                nforceMsging.CpuData.bytesUploaded = 8;
                            }//if ()

                            PacketNbr = 1;
                            // Block header: STX, block number, then its ones' complement. For
                            // block 1 the bytes are 1 and 0xFE; numbers wrap modulo 256.
                            ackByte[0] = (byte)XFER_FILE_DEFINES.STX;
                            ackByte[1] = (byte)(PacketNbr & 0x00FF);
                            ackByte[2] = (byte)((~PacketNbr) & 0x00FF);
                            fwFileHandle.Read(fs, 1024, fwBuff);

                            // Running byte sum over the image, compared at the end with the
                            // expected checksum taken from the file.
                            CheckSum = 0;

                            for (int j = 0; j < 1024; j++)
                            {
                                CheckSum = CheckSum + fwBuff[j];
                            }
                            // CRC over the 1024 data bytes, stored high byte first after them. The
                            // block therefore sends 3 header bytes and then 1026 bytes.
                            calcCheckSum = errCheck.Xmodem_crc(1024, (int)FLAG.ZERO, fwBuff);

                            fwBuff[1024] = (byte)((calcCheckSum & 0x0000FF00) >> 8);
                            fwBuff[1024 + 1] = (byte)(calcCheckSum & 0x000000FF);
                            ++PacketNbr;

                            nforceMsging.SendNforceCommand(3, ackByte);
                            nforceMsging.SendNforceCommand(1026, fwBuff);
                            RxTimeout = 10;
                            ++FtpState;
                        }//if ()
                    }//if ()
                    break;
                case (int)FTPSTATE.FW_UPDATE_SEND_IMAGE:
                    RxTimeout = 10;
                    // Only an ACK byte moves the transfer on. Any other reply leaves the state
                    // unchanged and no block is resent here.
                    if (rxBuf[0] == (byte)XFER_FILE_DEFINES.ACK)
                    {
                        byte[] fwBuff = new byte[1040];
                        nforceMsging.CpuData.bytesUploaded += 1024;
                        // The total is reread from the stream on every ACK, which keeps the
                        // progress bar based on the full file length.
                        nforceMsging.CpuData.bytesToUpload = (uint)fs.Length;
                        UpdateProgressInfo(7500, true);
                        if (fs.Position < fs.Length)
                        {

                            ackByte[0] = (byte)XFER_FILE_DEFINES.STX;
                            ackByte[1] = (byte)(PacketNbr & 0x00FF);
                            ackByte[2] = (byte)((~PacketNbr) & 0x00FF);

                            fwFileHandle.Read(fs, 1024, fwBuff);
                            // For HOST images, a block that ends on a 1024-byte boundary after the
                            // 8-byte header counts toward the sum. Otherwise the first two bytes
                            // of the block, big-endian, become the expected checksum.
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

                            calcCheckSum = errCheck.Xmodem_crc(1024, (int)FLAG.ZERO, fwBuff);

                            fwBuff[1024] = (byte)((calcCheckSum & 0x0000FF00) >> 8);
                            fwBuff[1024 + 1] = (byte)(calcCheckSum & 0x000000FF);
                            ++PacketNbr;

                            nforceMsging.SendNforceCommand(3, ackByte);
                            nforceMsging.SendNforceCommand(1026, fwBuff);
                        }//if ()
                        else
                        {
                            RxTimeout = MAX_TERMINAL_MESSAGES;
                            debugListBox.Items.Add("File Transfer Complete");
                            fwFileHandle.Close(fs);
                            fs = null;

                            //Checksum calc 
                            byte[] eotBuff = { (byte)XFER_FILE_DEFINES.EOT };
                            // For HOST, a sum mismatch means EOT is not sent, so the unit does not
                            // finish the update. Other platforms always get EOT.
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
                            
                            // With full terminal mode on, the state goes straight to idle after
                            // the image is sent; otherwise it waits for the unit to confirm the
                            // version.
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
                    // HOST goes to idle here. A version confirm in the same message still advances
                    // the state past idle by one.
                    if (BootloadPlatform == (int)cNFORCE.TECH.HOST)
                    {
                        FtpState = (int)FTPSTATE.IDLE;
                    }//if ()
                    if (cmdMsgNum == (int)cNFORCE.MESSAGE.RECEIVED_VER_CONFIRM)
                    {
                        debugListBox.Items.Add("File Transfer Successful");
                        // Answers the version confirmation with Y, then waits for the flash write
                        // result.
                        nforceMsging.SendNforceCommand("Y");
                        debugListBox.Items.Add("send yes");
                        FtpState++; //continue to wait for write determination
                    }//if ()
                    break;
                case (int)FTPSTATE.FW_UPDATE_WRITE_CONFIRM:
                    if (cmdMsgNum == (int)cNFORCE.MESSAGE.RECEIVED_FW_WRITE_SUCCESS)
                    {
                        debugListBox.Items.Add("Write to Flash Successful");
                        FtpState = (int)FTPSTATE.IDLE;
                        FileNameLbl.Text = OpenFwUpdateFileDialog.FileName + " update completed successfully";
                        // Sent after a successful flash write, ending the update exchange with the
                        // unit.
                        nforceMsging.SendNforceCommand("!!!");
                    }//if ()
                    break;
            }//switch() - FtpState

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

            // Runs after every parsed message, not only at end of file, so the ASCII progress is
            // closed whenever no capture is active. Printing happens only on an EOF.
            if (FileCaptureState == (int)FILECAPTURE.NOINIT_NONE)
            {
                CloseAsciiProgressInfo();
                if (cmdMsgNum == (int)cNFORCE.MESSAGE.RECEIVED_EOF && this.PrintFile)
                {
                    PrintLog();
                }//if ()
            }//if ()   
        }//parseMessage()
    }//Form1
}//WindowsFormsApplication5
