/*
 * Hosts the main diagnostic window, which talks to a unit over a serial port through the shared
 * cNforceMsging messenger and queues most requests with PushIntoBuffer instead of sending them
 * directly. Several System.Timers.Timer objects poll the device or pace an operation: RDU sync,
 * flash erase retry, RDU status, setup save, post-update menu lock and 10 ms transfer-rate
 * counting. Their Elapsed handlers run on thread-pool threads and set control properties, which
 * works only because the constructor turns off cross-thread checks. The constructor probes COM
 * ports and builds the grids and graphs. It then hands the messenger to each protocol object
 * before calling Init and wiring its events, and those callbacks close progress forms, return the
 * link to 115200 bps and save or report results.
 */
using System;
using System.IO;
using System.Timers;
using System.Threading;
using System.Diagnostics;
using System.Text;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using NforceMsging;
using TcpClientServer;
using NALYSIS;
using NALYSIS.Devices;
using NALYSIS.DataAccessLayer;
using NALYSIS.FileIO;
using NALYSIS.ProtocolLayer;
using ERRORCHECK;
using WindowsFormsApplication5;

namespace NALYSIS.GUI
{
    public partial class Form1 : Form
    {
        private float m_fNCorderTimer = -1.0f;

        /// <summary>
        /// Data access object for NCorder signal records; the lists below group those records by
        /// signal kind and all start empty.
        /// </summary>
        private cNCorderSignalDAO m_DAO = new cNCorderSignalDAO();
        private List<cNCorderSignalRecord> m_lstAllDigitalSignals = new List<cNCorderSignalRecord>();
        private List<cNCorderSignalRecord> m_lstAnalogInputSignals = new List<cNCorderSignalRecord>();
        private List<cNCorderSignalRecord> m_lstDigitalInputSignals = new List<cNCorderSignalRecord>();
        private List<cNCorderSignalRecord> m_lstDigitalOutputSignals = new List<cNCorderSignalRecord>();
        private List<cNCorderSignalRecord> m_lstEOTAnalogInputSignals = new List<cNCorderSignalRecord>();
        private List<cNCorderSignalRecord> m_lstEOTInputSignals = new List<cNCorderSignalRecord>();
        private List<cNCorderSignalRecord> m_lstPressureSwitchSignals = new List<cNCorderSignalRecord>();
        private List<cNCorderSignalRecord> m_lstLookupOnly = new List<cNCorderSignalRecord>();
        private List<cNCorderFaultRecord> m_lstFault = new List<cNCorderFaultRecord>();
        private List<cNForceSetupRecord> m_lstNForce = new List<cNForceSetupRecord>();
        /// <summary>
        /// Two separate fault-array record lists, both empty when the form is built.
        /// </summary>
        private List<cNCorderFaultArrayRecord> m_lstFaultArray1 = new List<cNCorderFaultArrayRecord>();
        private List<cNCorderFaultArrayRecord> m_lstFaultArray2 = new List<cNCorderFaultArrayRecord>();
        /// <summary>
        /// Both analog indexes start at -1, which is not a valid list index.
        /// </summary>
        private int m_iBrakePipeAnalogIndex = -1;
        private int m_iBrakeCylinderAnalogIndex = -1;
        private int m_iThrottleIndex = 14;

        // classes
        FormRDUStatus m_frmRDUStatus = new FormRDUStatus();
        /// <summary>
        /// NCorder log download protocol; the constructor gives it the messenger, calls Init and
        /// subscribes CancelNCorderDownload to its cancel event.
        /// </summary>
        public CProtocolNCorderLog m_ProtocolNCorderLog = new CProtocolNCorderLog();
        private CDownloadPageInfo m_PageInfoNCorder = new CDownloadPageInfo();
        /// <summary>
        /// Fixed 528-byte buffer for the NCorder log header, allocated once with the form.
        /// </summary>
        byte[] m_byteArrNCorderLogHeader = new byte[528];

        /// <summary>
        /// Started in the constructor right after it receives the messenger, so the link begins at
        /// the rate that protocol sets.
        /// </summary>
        public CProtocolBaudRateManual m_ProtocolManualBaudRate = new CProtocolBaudRateManual();
        public CProtocolFaultLog m_ProtocolFaultLog = new CProtocolFaultLog();
        private CDownloadPageInfo m_PageInfoFault = new CDownloadPageInfo();

        public CProtocolEVRThresholds m_ProtocolEVRThresholds = new CProtocolEVRThresholds();
        public CProtocolNForceSetupStats m_ProtocolNForceSetupStats = new CProtocolNForceSetupStats();
        private FormNForceSetupStatus m_frmNForceSetupStatus = new FormNForceSetupStatus();

        /// <summary>
        /// Target link speed; FaultOrEPLDownloadCompleted sets it back to 115200, sends it to the
        /// unit and stores it as the saved baud rate.
        /// </summary>
        public uint m_iTargetBaudRate = 115200;

        private string m_sNForceVersion = "820-0000";
        private string m_sEgovVersion = "820-0000-x00";
        private string m_sFWVersion = "";
        /// <summary>
        /// The three actuator protocol objects each receive the messenger and are initialised in
        /// the constructor before use.
        /// </summary>
        CProtocolActuatorRealTime m_ProtocolActuatorRT = new CProtocolActuatorRealTime();
        CDownloadPageInfo m_DownloadPageInfo = new CDownloadPageInfo();
        CProtocolActuatorLog m_ProtocolActuatorLog = new CProtocolActuatorLog();
        CProtocolActuatorConfig m_ProtocolActuatorConfig = new CProtocolActuatorConfig();

        private cClient tcpClient = new cClient();

        /// <summary>
        /// Holds up to 150 labels; every slot starts null.
        /// </summary>
        Label[] NforceLabel = new Label[150];
        public cNforceMsging nforceMsging = new cNforceMsging();
        public CActuator Actuator = new CActuator();
        CActuatorFaultsFile m_fileActuatorFaults = new CActuatorFaultsFile();
        public cEventRecorder eventRecorder = new cEventRecorder();
        AboutBox1 aboutBox = new AboutBox1();
        cErrorCheck errCheck = new cErrorCheck();
        cFileHandle ErFileHandle = new cFileHandle();
        public bool CommportExists = true;
        public bool RtMessageChecked = true;
        public bool EchoChecked = true;
        public int FtpState = -1;
        int FileCaptureState = -1;
        int PacketNbr = 1;
        public int RxTimeout = 200;
        bool KeypressAllowed = true;
        int[] AnalgFaultDebounce = new int[5];
        float[] Analog = new float[16];

        private bool m_bHasRDU = true;
        public string m_sPartNumber = "";
        public string m_sDualOrSingle = "null";
        private string m_sKitNumber = "";
        public UInt32 FlashPageSize = 1056;
        public UInt16 WheelDiamResolution = 10;
        private bool VigEnabled = true;
        private bool DumpAll = true;
        public UInt32 DumpPercentage = 100;
        float[] RealTimeFilter = new float[10];
        int CurrentPage = -1;
        string FwUploadDirectory = "c:\\ti";
        private List<string> RealTimeItems = new List<string>();
        private List<string> RtdItems = new List<string>();
        private List<byte> m_lstBLIData = new List<byte>();
        /// <summary>
        /// Receive capture buffer of 98304 bytes, allocated once with the form.
        /// </summary>
        private byte[] m_rxCaptureBuffer = new byte[98304];
        private string m_sCaptureFileName = "";
        public CNForceSetup m_nfSetup = new CNForceSetup();

        private int DownloadRatekBpsAverageCnt = 1;
        int discardmessages = 10;
        /// <summary>
        /// These static helpers write to the shared static actuator log stream; none of them checks
        /// it, so it must be open before any is called.
        /// </summary>
        static public void WriteByteToActuatorLog(byte Value)
        {
            m_fsActuatorLog.WriteByte(Value);
        }
        /// <summary>
        /// Writes each character as one byte; the cast keeps only the low 8 bits, so a character
        /// such as U+20AC is written as 0xAC.
        /// </summary>
        static public void WriteStringToActuatorLog(string Value)
        {
            int i;
            char[] charValue = Value.ToCharArray();
            for (i = 0; i < Value.Length; i++)
            {
                m_fsActuatorLog.WriteByte((byte)charValue[i]);
            }
        }
        /// <summary>
        /// Writes exactly length characters from the start of Value; length must not exceed
        /// Value.Length because the loop indexes charValue directly. For "ABCDEF" with length 3,
        /// the bytes for "ABC" are written.
        /// </summary>
        static public void WriteStringLengthToActuatorLog(string Value, int length)
        {
            int i;
            char[] charValue = Value.ToCharArray();
            for (i = 0; i < length; i++)
            {
                m_fsActuatorLog.WriteByte((byte)charValue[i]);
            }
        }
        /// <summary>
        /// Creates a new 1.5 s timer on each call, and every tick queues the request for all
        /// real-time graph data; StopRealTimeScreenTimer stops only the timer created most
        /// recently.
        /// </summary>
        private void StartRealTimeScreenTimer()
        {
            m_timerExitRealTimeScreen = new System.Timers.Timer(1500);
            m_timerExitRealTimeScreen.Enabled = true;
            m_timerExitRealTimeScreen.Elapsed += new ElapsedEventHandler(this.TickExitRealTimeScreenTimer);
            m_timerExitRealTimeScreen.Start();
        }
        private void StopRealTimeScreenTimer()
        {
            // Covers the case where the timer was never started.
            if (m_timerExitRealTimeScreen != null)
            {
                m_timerExitRealTimeScreen.Stop();
            }
        }
        private void TickExitRealTimeScreenTimer(object sender, ElapsedEventArgs e)
        {
            nforceMsging.PushIntoBuffer((int)cNforceMsging.MSGTYPE.EOT_4_GET_ALL_4_REAL_TIME_GRAPH, nforceMsging.MsgBuf);
        }
        /// <summary>
        /// Starts the 1 s sync poll and resets the elapsed-second count. The recording interval is
        /// the EVR periodic threshold divided by 10, raised to at least 1 so TickRDUSyncTimer never
        /// divides by zero; a periodic value of 50 gives 5.
        /// </summary>
        private void StartRDUSyncTimer()
        {
            m_timerRDUSync = new System.Timers.Timer(1000);
            m_timerRDUSync.Enabled = true;
            m_timerRDUSync.Elapsed += new ElapsedEventHandler(this.TickRDUSyncTimer);

            m_dblTimerSecondCounter = 0;
            m_iPeriodicNCoderRecordingInterval = nforceMsging.EvrThresholds.periodic / 10;
            if (m_iPeriodicNCoderRecordingInterval < 1)
                m_iPeriodicNCoderRecordingInterval = 1;

            m_timerRDUSync.Start();
        }
        /// <summary>
        /// Runs once a second until the RDU log catches up or the fail-safe runs out. With an
        /// integrated EVR, every 11th tick only requests the NForce version and returns, so that
        /// tick adds no elapsed time and sends no RSSI request.
        /// </summary>
        private void TickRDUSyncTimer(object sender, ElapsedEventArgs e)
        {
            double dblValue;
            m_iSynchRDUCounter++;

            if (m_iSynchRDUCounter > 10 && m_bIntegratedEVR == true)
            {
                m_iSynchRDUCounter = 0;
                nforceMsging.PushIntoBuffer((int)cNforceMsging.MSGTYPE.REQUEST_NFORCE_VERSION, nforceMsging.MsgBuf);
                return;
            }
            // The interval is 1000 ms, so each tick adds 1 second.
            m_dblTimerSecondCounter += (m_timerRDUSync.Interval / 1000);

            if (m_bIntegratedEVR == true)
                dblValue = 32;  // 320 bytes per second.  4 bytes per entry
                                // 320 bytes per sec / 2 bytes per monitor sample
            else
                dblValue = 40;  // 400 bytes per second.  4 bytes per entry
            // 400 bytes per sec / 2 bytes per monitor sample

            double address = (m_dblTimerSecondCounter / (double)m_iPeriodicNCoderRecordingInterval / dblValue) * 2;
            // The address computed above is the expected log growth: seconds divided by the
            // recording interval, divided by the bytes-per-second factor, times 2. For 30 s with
            // interval 5 and no integrated EVR, that is 30/5/40*2 = 0.3. Sync counts as done once
            // a start address is known and the current address is below start + address + 2.
            if (nforceMsging.RduLogData.startAddress > 0 && nforceMsging.RduLogData.currentAddress < (nforceMsging.RduLogData.startAddress + address + 2))
            {   // Sync is complete
                m_timerRDUSync.Stop();
                m_frmRDUStatus.IsSynced();
                EnableControlButtons(true);
                return;
            }

            // The expected sync time counts down 1 s per tick. Past zero it is held at 0 and the
            // fail-safe counter grows instead, so failure is reported on the 11th tick after the
            // deadline.
            m_dblRDUTimeToSync -= (m_timerRDUSync.Interval / 1000);
            if (m_dblRDUTimeToSync < 0)
            {   // Ir was not able to sync in the expected time
                m_dblRDUTimeToSync = 0;
                m_dblRDUFailSafeCounter += (m_timerRDUSync.Interval / 1000);
                if (m_dblRDUFailSafeCounter > 10)
                {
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

            // Reached by every tick that neither completes the sync nor requests the version,
            // including the tick that reports failure.
            nforceMsging.PushIntoBuffer((int)cNforceMsging.MSGTYPE.REQUEST_RSSI, nforceMsging.MsgBuf);
        }
        /// <summary>
        /// Replaces the timer the constructor created, this time with the tick handler attached; it
        /// stays off until StartTransferRateTimer.
        /// </summary>
        private void InitTransferRateTimer()
        {
            m_timerPacketrx = new System.Timers.Timer(10);  // Each timer tick is 10ms
            m_timerPacketrx.Elapsed += new ElapsedEventHandler(this.TransferRateTicks);
        }
        private void StartTransferRateTimer()
        {
            m_timerPacketrx.Enabled = true;
            m_timerPacketrx.Start();
        }

        private void StopTransferRateTimer()
        {
            if (m_timerPacketrx.Enabled == true)
                m_timerPacketrx.Stop();

        }
        /// <summary>
        /// m_10msTicks counts elapsed 10 ms intervals, and GetTransferRateTicks returns the raw
        /// count, so 150 ticks is about 1.5 s.
        /// </summary>
        private void TransferRateTicks(object sender, ElapsedEventArgs e)
        {
            m_10msTicks++;
        }

        private double GetTransferRateTicks()
        {
            return (m_10msTicks);
        }
        /// <summary>
        /// Retries the RDU flash erase once every 60 s.
        /// </summary>
        private void StartFlashEraseRetryTimer()
        {
            m_timerFlashEraseRetry = new System.Timers.Timer(60000);    // 60 seconds
            m_timerFlashEraseRetry.Enabled = true;
            m_timerFlashEraseRetry.Elapsed += new ElapsedEventHandler(this.TickFlashEraseRetryTimer);
            m_timerFlashEraseRetry.Start();

            // A 5-second RDU status poll runs in m_timerRDUStatus while the erase is retried.
            // It stops together with the retry timer.
            m_timerRDUStatus = new System.Timers.Timer(5000);    // 5 seconds
            m_timerRDUStatus.Enabled = true;
            m_timerRDUStatus.Elapsed += new ElapsedEventHandler(this.TickRDUGetStatusTimer);
            m_timerRDUStatus.Start();
        }
        /// <summary>
        /// Stops both timers that StartFlashEraseRetryTimer created. Because m_timerRDUStatus is
        /// shared with the status and setup-save timers, this stops whichever of them was assigned
        /// last.
        /// </summary>
        private void StopFlashEraseRetryTimer()
        {
            m_timerFlashEraseRetry.Stop();
            m_timerRDUStatus.Stop();
        }
        /// <summary>
        /// Each minute this either retries the erase, with the attempt counted by the status form,
        /// or, once the attempt limit is reached, stops both timers, reports failure, re-enables
        /// the controls and restores the cursor.
        /// </summary>
        private void TickFlashEraseRetryTimer(object sender, ElapsedEventArgs e)
        {
            if (m_frmRDUStatus.IsMaxFlashEraseAttempts() == false)
            {
                m_frmRDUStatus.RetryFlashErase();
                nforceMsging.PushIntoBuffer((int)cNforceMsging.MSGTYPE.EOT_4_ERASE_RDU_FLASH, nforceMsging.MsgBuf);
            }
            else
            {
                m_timerFlashEraseRetry.Stop();
                m_timerRDUStatus.Stop();
                m_frmRDUStatus.FailFlashErase();
                EnableControlButtons(true);

                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Locks the main menu for 5 s in the terminal application and 30 s otherwise;
        /// TickRDUPostUpdateTimer unlocks it on the first tick.
        /// </summary>
        private void StartRDUPostUpdateTimer()
        {
            if (ApplicationSelected == MdiParentForm.APPLICATION.TERMINAL)
            {
                m_timerRDUPostUpdate = new System.Timers.Timer(5000);    // 5 seconds update interval for the terminal.
            }
            else
            {
                m_timerRDUPostUpdate = new System.Timers.Timer(30000);    // 30 seconds update interval
            }
            m_timerRDUPostUpdate.Enabled = true;
            m_timerRDUPostUpdate.Elapsed += new ElapsedEventHandler(this.TickRDUPostUpdateTimer);
            m_timerRDUPostUpdate.Start();
            ParentForm.MainMenuStrip.Enabled = false;
        }
        private void TickRDUPostUpdateTimer(object sender, ElapsedEventArgs e)
        {
            ParentForm.MainMenuStrip.Enabled = true;
            // The label's original text is kept in its Tag and restored here.
            labelStartingNCorder.Text = (string)labelStartingNCorder.Tag;
            m_timerRDUPostUpdate.Stop();
            m_timerRDUPostUpdate.Enabled = false;
        }
        /// <summary>
        /// Enables or disables the three RDU buttons together; the sync and erase paths call it
        /// with true when they end.
        /// </summary>
        public void EnableControlButtons(bool bValue_)
        {
            StartRdpBtn.Enabled = bValue_;
            EraseEventLogBtn.Enabled = bValue_;
            buttonGetRDULogInfo.Enabled = bValue_;
        }
        // get RDU status during erase
        private void StartRDUStatusTimer()
        {
            // Creates a new timer on each call and stores it in the shared m_timerRDUStatus field.
            m_timerRDUStatus = new System.Timers.Timer(3000);    // 3 seconds
            m_timerRDUStatus.Enabled = true;
            m_timerRDUStatus.Elapsed += new ElapsedEventHandler(this.TickRDUGetStatusTimer);
            m_timerRDUStatus.Start();
        }
        private void StopRDUStatusTimer()
        {
            m_timerRDUStatus.Stop();
            m_timerRDUStatus.Enabled = false;
        }
        private void TickRDUGetStatusTimer(object sender, ElapsedEventArgs e)
        {
            nforceMsging.PushIntoBuffer((int)cNforceMsging.MSGTYPE.EOT_4_GET_RDU_STATUS, nforceMsging.MsgBuf);
        }
        // setup timer and stats save timer
        private void StartSetupSaveTimer()
        {
            // Reuses the m_timerRDUStatus field, so starting this replaces the timer that
            // StopRDUStatusTimer and StopFlashEraseRetryTimer would stop, and the reverse.
            m_timerRDUStatus = new System.Timers.Timer(1000);    // 1 second
            m_timerRDUStatus.Enabled = true;
            m_timerRDUStatus.Elapsed += new ElapsedEventHandler(this.TickSetupSaveTimer);
            m_timerRDUStatus.Start();
        }
        private void StopSetupSaveTimer()
        {
            m_timerRDUStatus.Stop();
            m_timerRDUStatus.Enabled = false;
        }
        private void TickSetupSaveTimer(object sender, ElapsedEventArgs e)
        {
            // Stats take precedence: when both flags are set, only the stats request is queued;
            // when neither is set, the tick does nothing.
            if (SetStatsInitiated == true)
                nforceMsging.PushIntoBuffer((int)cNforceMsging.MSGTYPE.EOT_4_SET_SETUP_STATS, nforceMsging.MsgBuf);
            else if (SetParamInitiated == true)
                nforceMsging.PushIntoBuffer((int)cNforceMsging.MSGTYPE.EOT_4_SET_SETUP_PARAM, nforceMsging.MsgBuf);
        }

        /// <summary>
        /// bIsReload limits port probing to COM14 alone.
        /// </summary>
        public Form1(bool bIsReload = false)
        {
            InitializeComponent();

            // Needed because the System.Timers handlers in this form run on thread-pool threads
            // and set control properties directly.
            CheckForIllegalCrossThreadCalls = false; // Turn off cross threading checks

            m_bHasRDU = false;
            m_bIntegratedEVR = false;

            m_timerPacketrx = new System.Timers.Timer(10);  // Each timer tick is 10ms
            m_timerPacketrx.Enabled = false;
            m_SerialFD = new SerialCom.SerialFd();
            // The serial object must be handed to the messenger before OpenPort is called below.
            nforceMsging.SetSerialFDObject(ref m_SerialFD);

            // Initialize Port Settings in main form
            if (bIsReload == true)
            {
                if (nforceMsging.OpenPort("COM14", "1234") == "OK")
                {
                    CommportComboBox.Items.Add("COM14");
                }
            }
            else
            {
                // Probes COM1 to COM31. A port is listed when it opens, or when opening fails with
                // an "Access to the port" message, which means the port exists but is in use.
                for (int i = 1; i < 32; i++)
                {
                    string sComPort = "COM" + i.ToString();
                    string returnString = nforceMsging.OpenPort(sComPort, "1234");
                    int result = returnString.IndexOf("Access to the port");
                    if (returnString == "OK" || result != -1)
                    {
                        CommportComboBox.Items.Add(sComPort);
                    }
                }
            }
            // Manual-reset wait handle that the serial object is given for received messages.
            this.m_ewhComPortRxMsg = new System.Threading.EventWaitHandle(false, EventResetMode.ManualReset);
            this.m_SerialFD.SetComPortHandler(ref this.m_ewhComPortRxMsg);

            nforceMsging.ClosePort();

            commandComboBox.SelectedIndex = 0;
            try
            {
                // With no ports listed, the index is not set and a warning is shown.
                if (CommportComboBox.Items.Count > 0)
                    CommportComboBox.SelectedIndex = 0;
                else
                    MessageBox.Show("No Serial Ports Were Found. ", "Serial", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception e)
            {
                MessageBox.Show("No Serial Ports Were Found. " + e.Message, "Serial", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                CommportExists = false;
            }

            BaudRateComboBox.SelectedIndex = 2;     // 115200
            SetPanelPositions();

            // The messenger needs the form reference before its thread starts.
            nforceMsging.theMainForm = this;
            nforceMsging.InitThread();

            this.Text = string.Format("Nalysis {0}", String.Format(" V{0}", aboutBox.AssemblyVersion));

            // Seeds the list with 50 single-space entries.
            for (int i = 0; i < 50; i++)
                RealTimeItems.Insert(i, " ");

            // Data grids
            InitDataGrid();
            InitSetupGrid();
            InitStatsGrid(true);
            InitEngStatsGrid(true);
            InitAessGrid(true);
            InitFaultCodesDataGrid();

            InitRTGraph("RSSI Real Time Plot", "", "RSSI");
            InitSnrGraph("SNR Plot", "", "SNR");

            Constants.SERIAL_SETTINGS serialInfoSettings = GetSetupInfo();
            // A pressure unit setting of 1 labels the RDU plot in kPa; any other value labels it
            // in psig.
            if (serialInfoSettings.pressUnits == 1)
            {
                InitRdpRTGraph("RDU Real Time Plot", "", "kPa");
            }
            else
                InitRdpRTGraph("RDU Real Time Plot", "", "psig");

            InitRpmGraph("RPM Real Time Plot", "", "rpm");

            NalysisStrip.Items[0].Text = "Disconnected";

            InitEngConfigDataGrid();

            CreateNforceLabels();

            IsMdiContainer = false;

            nforceMsging.ClosePort();

            ApnComboBox.SelectedIndex = 0;
            button6_Paint(null, null);  // make Form1 retain its red color and omit flashing until a keystroke is made
            tabControl1.Visible = false;

            CheckAdminPrivledges();
            tabControl1.Top = 25;
            tabControl1.Height = 725;
            groupBox8.Left = groupBox5.Left;
            groupBox8.Top = groupBox5.Top;
            progressBarPanel.Top = 15;
            progressBarPanel.Left = 220;
            GetDpiSetting();

            Form2 Form2_t = new Form2(this);

            // Fault strings are loaded in the language from the stored serial settings.
            nforceMsging.Nforce.GetFaultStrings(serialInfoSettings.language);
            m_sBatteryInstallDate = "Battery Install Date (yy/mm/dd), NA";

            timerPassThru.Enabled = false;
            m_bEraseNCorderLog = false;
            m_fPassThruTimerCounter = -1;
            // The RDU status starts at 4 and is displayed at once.
            nforceMsging.m_iRDUStatus = 4;
            DisplayRDUStatus(nforceMsging.m_iRDUStatus);
            SetSetupBtn.Enabled = false;

            InitTransferRateTimer();
            // Each protocol object gets the messenger before Init and before its events are wired.
            m_ProtocolNCorderLog.SetNForceMessenger(ref nforceMsging);
            m_ProtocolNCorderLog.Init();
            m_ProtocolNCorderLog.OnCancelNCorderDateRangeDownload += new CProtocolNCorderLog.dgCancelDownloadEventRaiser(CancelNCorderDownload);

            m_ProtocolManualBaudRate.SetNForceMessenger(ref nforceMsging);
            // since the BLI STM32 uses the ST boot loader, the UART must start at 57600 for proper BLI opoeration.
            m_ProtocolManualBaudRate.Start();

            m_ProtocolFaultLog.SetNForceMessenger(ref nforceMsging);
            m_ProtocolFaultLog.Init();
            m_ProtocolFaultLog.OnDownloadFaultOrEPLComplete += new CProtocolFaultLog.dgEventRaiser(FaultOrEPLDownloadCompleted);
            m_ProtocolFaultLog.OnPromptEPLPercentage += new CProtocolFaultLog.dgEPLPercentageEventRaiser(PromptEPLPercentage);
            m_ProtocolFaultLog.OnDownloadASCIIFault += new CProtocolFaultLog.dgDownloadASCIIFaultRaiser(DownloadASCIIFault);

            m_ProtocolActuatorRT.SetNForceMessenger(ref nforceMsging);
            m_ProtocolActuatorRT.Init();

            m_ProtocolActuatorLog.SetNForceMessenger(ref nforceMsging);
            m_ProtocolActuatorLog.Init();

            m_ProtocolActuatorConfig.SetNForceMessenger(ref nforceMsging);
            m_ProtocolActuatorConfig.Init();

            m_ProtocolEVRThresholds.SetNForceMessenger(ref nforceMsging);

            m_ProtocolNForceSetupStats.SetNForceMessenger(ref nforceMsging);
            m_ProtocolNForceSetupStats.OnFailedSaveSetupStats += new CProtocolNForceSetupStats.dgFailedSaveSetupStatsEventRaiser(FailSaveSetupStats);

            m_frmNForceSetupStatus.OnCancelSaveSetupStats += new FormNForceSetupStatus.dgCancelSaveSetupStatsEventRaiser(CancelSaveSetupStats);

            toolTip2.SetToolTip(this.buttonGetSetupStats, "Retrieves Setup/Statistics from CPU memory and displays it in the grids. If retrieval fails, toggles to 'Stop' and automatically queries for 2 minutes.");
            toolTip2.SetToolTip(this.buttonRecoverFromEEPROM, "Retrieves Setup and Statistics from EEPROM memory that is external to the CPU and displays it in the grids.");
            toolTip2.SetToolTip(this.buttonLoadStatsFromFile, "Shows a file dialog where you can select a previously saved Statistics file.");
            toolTip2.SetToolTip(this.ClearStatsBtn, "Sets all your statistics to zero.  This is useful if you want to start from the beginning of the life of a locomotive.");
            toolTip2.SetToolTip(this.SetSetupBtn, "This will overwrite your Setup and Statistics values on the CPU and EEPROM using the values in the grid.");
            toolTip2.SetToolTip(this.buttonSaveStatsToFile, "Save the current values in the grid to a file in case you want to reload them at a later date.");
            toolTip2.SetToolTip(this.buttonExportStats, "Save the Setup and Statistic values to a comma, separated values file.");
            m_bUnload = false;
        }
        /// <summary>
        /// Acts only while the NCorder protocol still waits for a reply: it closes the progress
        /// display, waits 1 s, then switches the link back to 115200 bps.
        /// </summary>
        private void CancelNCorderDownload()
        {
            if (m_ProtocolNCorderLog.IsWaitingForResponse() == true)
            {
                CloseProgressInfo();
                System.Threading.Thread.Sleep(1000);
                ChangeBaudRate(96, 115200);
            }
        }
        /// <summary>
        /// Ends the YNot transfer if one exists, then reopens the messenger's current COM port at
        /// 115200 bps and tells the user to reconnect if that fails.
        /// </summary>
        private void UploadBinaryComplete()
        {
            if (m_YNotProtocol != null)
            {
                m_YNotProtocol.End();
            }
            string strPort = nforceMsging.GetCOMPort();
            string strBaud = "115200".ToString();

            if (nforceMsging.OpenPort(strPort, strBaud) != "OK")
            {
                MessageBox.Show("Error reopening COM Port " + strPort + ".  Try to disconecct and reconnect from the File menu.");
            }
        }
        void CancelSaveSetupStats()
        {
            m_ProtocolNForceSetupStats.End();
        }
        /// <summary>
        /// Called when saving setup/stats fails. If GetStatsTable also returns false, the failure
        /// is shown and the setup buttons come back; otherwise nothing more happens here.
        /// </summary>
        void FailSaveSetupStats()
        {
            if (GetStatsTable(m_nfSetup.IsNewMethod()) == false)
            {
                this.Cursor = Cursors.Default;
                m_frmNForceSetupStatus.SetFail();
                EnableNForceSetupButtons(true, m_nfSetup.IsNewMethod());
            }
        }

        /// <summary>
        /// Acts only while the fault log protocol waits for a response. It switches the protocol to
        /// ASCII, asks for a percentage in a modal dialog and sends it as an SDE command, then
        /// queues the EPL read again and marks the response as received.
        /// </summary>
        void PromptEPLPercentage()
        {
            if (m_ProtocolFaultLog.IsWaitingForResponse() == true)
            {
                m_ProtocolFaultLog.SetASCIIVersion();

                FormEPLPercentage frmPrcnt = new FormEPLPercentage();

                frmPrcnt.ShowDialog(this);
                int EPLPercentage = frmPrcnt.GetPercentage();

                frmPrcnt.Close();

                // SDExxx
                string CommandString = "SDE ";

                // The percentage is zero-padded to three digits: 5 gives "SDE 005", 45 gives "SDE
                // 045" and 100 gives "SDE 100".
                if (EPLPercentage < 10)
                    CommandString = CommandString + "00" + EPLPercentage.ToString();
                else if (EPLPercentage < 100)
                    CommandString = CommandString + "0" + EPLPercentage.ToString();
                else
                    CommandString = CommandString + EPLPercentage.ToString();

                // A nice new short string, little and endian converted into ASCII
                ASCIIEncoding encoding = new ASCIIEncoding();
                nforceMsging.Payload = encoding.GetBytes(CommandString);
                System.Threading.Thread.Sleep(250); // give time for the ascii to echo

                // Timer1 starts only when the command was sent.
                if (nforceMsging.SendNforceCommand(CommandString) == true)
                    StartTimer1();

                // Go back to reading the EPL
                nforceMsging.PushIntoBuffer((int)cNforceMsging.MSGTYPE.SET_0_EPL_POWER_UP_PERCENT_TX, nforceMsging.MsgBuf);

                m_ProtocolFaultLog.HasResponded();
            }
        }
        /// <summary>
        /// Acts only while a progress form is open, and clears that form, so a second call does
        /// nothing. It returns the link to 115200 bps and saves that rate with the current
        /// language. For the two CPU flash-log read states, it also saves the downloaded data under
        /// the protocol's file name with a new progress form.
        /// </summary>
        void FaultOrEPLDownloadCompleted()
        {
            if (m_frmProgress != null)
            {
                m_frmProgress.Dispose();
                m_frmProgress.Close();
                m_frmProgress = null;

                m_iTargetBaudRate = 115200;
                m_ProtocolManualBaudRate.SendMessage(m_iTargetBaudRate);

                CSettings Settings = new CSettings();
                Settings.Load();
                string Language = Settings.GetLanguage();
                Settings.BaudRate = (int)m_iTargetBaudRate;
                Settings.Save();
                UpdateStatusStrip(nforceMsging.GetCOMPort() + ", " + m_iTargetBaudRate.ToString() + " bps, " + Language);

                if (m_ProtocolFaultLog.GetState() == CProtocolFaultLog.STATE.CPU_READ_FLASH_LOG_FRONT_END ||
                    m_ProtocolFaultLog.GetState() == CProtocolFaultLog.STATE.CPU_READ_FLASH_LOG_BACK_END)
                {
                    // cause SaveBinaryDataToFileNewMethod() to run
                    FormProgress frmPrc = new FormProgress();
                    frmPrc.Show(this);
                    Application.DoEvents();
                    m_ProtocolFaultLog.SetProgressForm(ref frmPrc);
                    m_ProtocolFaultLog.Save(m_ProtocolFaultLog.GetFileName());
                }
            }
        }
        /// <summary>
        /// Stops and closes the progress display, marks the actuator download done, clears the
        /// monitor and message type, and writes what was received to the actuator log file before
        /// checking the firmware.
        /// </summary>
        private void OnActuatorLogUploadCancel()
        {
            StopProgressInfo();
            CloseProgressInfo();
            nforceMsging.SetDownloadPageInforActuatorIsDone();
            MonitorDownload = 0;
            SerialMsgType = 0;
            DumpActuatorLogToFile();

            string strFWVersion = CWinGovRealTimeLog.GetFWVersion();
            // Reads the minor version from the characters at index 10 and 11 of the firmware
            // string; '1' and '6' give 16. The string must have at least 12 characters and those
            // two must be digits, or an exception is thrown.
            UInt16 usFWMinorVersion = Convert.ToUInt16(String.Format("{0}{1}", strFWVersion[10], strFWVersion[11]));

            // 015 is decimal 15 in C#. The baud rate is lowered when the first 8 characters match
            // the first prefix with a minor above 15, when the first 10 compare at or after
            // "820-0441-t" with minor 15, or when either of the other two part strings appears
            // anywhere.
            if ((usFWMinorVersion > 015 && String.Compare(strFWVersion, 0, "820-0441", 0, 8) == 0)
                || (String.Compare(strFWVersion, 0, "820-0441-t", 0, 10) >= 0 && usFWMinorVersion == 015 && strFWVersion.Contains("820-0441"))
            || strFWVersion.Contains("820-0315") || strFWVersion.Contains("820-0247"))
            {
                // The state is set before SendMessage so that the message sent is the baud-rate
                // change.
                m_ProtocolActuatorLog.SetTargetBaudRate(115200);
                m_ProtocolActuatorLog.SetState(CProtocolActuatorLog.STATE.LOWER_BAUD_RATE);
                m_ProtocolActuatorLog.SendMessage();
            }
        }
        private void DownloadASCIIFault()
        {
            // This simulates the 'G' then 'F' key presses through the same handler the keyboard
            // uses. The sleep of 300 ms blocks the calling thread between them.
            KeyPressEventArgs G_Key = new KeyPressEventArgs('G');
            Form1_KeyPress(this, G_Key);
            System.Threading.Thread.Sleep(300);
            KeyPressEventArgs F_Key = new KeyPressEventArgs('F');
            Form1_KeyPress(this, F_Key);
        }

        public void DownloadASCIIDiagnostic()
        {
            // This sends the same keys as the fault download, with 'D' as the second key, straight
            // to the unit: the NCompass tab that holds the button blocks Form1_KeyPress.
            nforceMsging.SendNforceCommand("G");
            System.Threading.Thread.Sleep(300);
            nforceMsging.SendNforceCommand("D");
        }

        /// <summary>
        /// Asks Windows, through EmptyWorkingSet, to trim the current process's working set.
        /// </summary>
        static void MinimizeFootprint()
        {
            EmptyWorkingSet(Process.GetCurrentProcess().Handle);
        }

        /// <summary>
        /// Clears the unload flag, as the constructor does as its last step.
        /// </summary>
        public void SetLoadThreadFlag()
        {
            m_bUnload = false;
        }
        /// <summary>
        /// Reports the download-started flag kept in the actuator's CPU data.
        /// </summary>
        public bool GetDownloadStartedState()
        {
            return (Actuator.CpuData.downloadStarted);
        }


    }
}
