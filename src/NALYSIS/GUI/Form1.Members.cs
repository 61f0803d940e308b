using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Threading;
using System.Diagnostics;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Gigasoft.ProEssentials.Enums;

using NforceMsging;
using NALYSIS.DataAccessLayer;
using NALYSIS.Devices;
using NALYSIS.FileIO;
using NALYSIS.ProtocolLayer;

namespace NALYSIS.GUI
{
    public partial class Form1 : Form
    {
        #region Constants
        // Values read off their uses. Where a name stood for a number of another meaning (label
        // blocks, designer coordinates and sizes, sleeps, buffer sizes, payload indexes, message
        // ids), the code writes the number; the names stay where they say what the number is.
        const int MAX_TERMINAL_MESSAGES = 100;              // lines kept in the terminal list
        const int MAX_ANALOG_INPUT_WIDGETS = 14;            // the analog inputs UpdateRtdAnalog copies
        const int NCORDER_REAL_TIME_UPDATE_INTERVAL = 500;  // ms of timer9; CheckSaerChamberTest counts a 0x7004 tick as half a second
        const int CHAMBER_TEST_SPEED_UPPER_THRESHOLD = 305; // CheckInitialMarkValues checks speed 290 to 305
        const int CHAMBER_TEST_TE_LOWER_THRESHOLD = 688;    // and traction effort 688 to 813
        const int CHAMBER_TEST_TE_UPPER_THRESHOLD = 813;
        const int EDR_REC_INDEX = 2;                        // the log pointers of the event recorder (left-out copy: [2])
        const uint EVR_FIRST_LOG_ADDRESS = 32;              // 32 reserved pages
        #endregion

        #region Application and unit state
        public int PanelSelect;                             // Form2/StatsForm panel to show
        public byte EvrPressUnits;
        public bool ChamberTestStart = false;
        public byte ChamberTestType;
        public bool RealTimeStart = false;
        MdiParentForm.APPLICATION ApplicationSelected;
        bool m_bMainChildFormIsOpen = false;
        // Set by the MDI parent when it shows this form; a closed (disposed) form is open no more.
        public bool MainChildFormIsOpen
        {
            get { return m_bMainChildFormIsOpen && !IsDisposed; }
            set { m_bMainChildFormIsOpen = value; }
        }

        // The unit's NCorder type: the ncorder_type of its customer record (249, 303, ...), or
        // its firmware number without one. Static for CProtocolNCorderLog.
        public static int publicNcorderMajorVersion = 0;
        public int NcorderMajorVersion { get { return publicNcorderMajorVersion; } }
        // The unit's firmware number, e.g. 486 for "820-0486" (m_sFWVersion of its 0x5558 reply).
        public int m_iActualNCorderVersion
        {
            get
            {
                int iVersion;
                return (m_sFWVersion.Length >= 8 && int.TryParse(m_sFWVersion.Substring(4, 4), out iVersion)) ? iVersion : 0;
            }
        }
        int RduVersion = 0;                                 // firmware revision, characters 10-11 of the 0x5558 reply
        ushort NcorderMinorVersion { get { return (ushort)RduVersion; } }
        cCustomerRecord m_recCustomerOfUnit = new cCustomerRecord();
        // The 0x5558 reply sets the record after m_sFWVersion; it names the type and part.
        cCustomerRecord m_recCustomer
        {
            get { return m_recCustomerOfUnit; }
            set
            {
                m_recCustomerOfUnit = value;
                publicNcorderMajorVersion = (value.sName != null) ? value.iNCorderFWType : m_iActualNCorderVersion;
                m_sPartNumber = value.sPartNumber ?? "";
                m_sDualOrSingle = value.sDualOrSingle ?? "null";
            }
        }
        bool m_bIntegratedEVR = false;
        bool m_bSpeedExistsInDatabase = false;
        bool m_bUsePercentageBasedFuel = false;
        int m_iFlashPageSizeVersion = 2;                    // 2: frames echo their page in bytes 6-9, as the device sends them
        string m_sBatteryInstallDate = "";
        bool DisplayFwPopup = false;
        bool DisplayOnce = false;
        bool FullTerminalMode = false;                      // manual firmware update (Options > FW Update auto/man)
        bool UseManualApn = false;
        string stringToPrint = "";
        string server = "";
        bool done = false;
        #endregion

        #region Serial link, threads and timers
        public Thread serialThread;
        public Thread serialMsgThread;
        bool m_bUnload = false;
        SerialCom.SerialFd m_SerialFD;
        EventWaitHandle m_ewhComPortRxMsg;
        CProtocolBase m_YNotProtocol = null;
        public static int SerialMsgType = 0;
        public static int MonitorDownload = 0;
        public static int PacketRetryCnt = 0;
        System.Timers.Timer m_timerPacketrx;
        System.Timers.Timer m_timerRDUStatus;
        System.Timers.Timer m_timerRDUSync;
        System.Timers.Timer m_timerRDUPostUpdate;
        System.Timers.Timer m_timerExitRealTimeScreen;
        System.Timers.Timer m_timerFlashEraseRetry;
        double m_dblRDUTimeToSync = 0;
        double m_dblRDUFailSafeCounter = 0;
        double m_dblTimerSecondCounter = 0;
        uint m_iPeriodicNCoderRecordingInterval = 1;
        int m_iSynchRDUCounter = 0;
        float m_fPassThruTimerCounter = -1;
        bool m_bEraseNCorderLog = false;
        bool m_bShowRDUTimeToSync = false;
        bool m_bStillDownloading = false;
        #endregion

        #region Message counters and real-time display
        uint MsgCount = 0;
        uint MissedMsgCount = 0;
        uint PrevMissedCnt = 0;
        uint CrcCount = 0;
        int ConsecutiveMsgCnt = 0;
        int ComFailCounter = 0;
        int TimeErrCount = 0;
        int Update1 = 0;
        int RtdDataPageShow = 0;
        int RtdDescRxCount = 0;
        int RtdRxDescTimer = 0;
        int RecordMsgsRx = 0;
        int SavedToFileCnt = 0;
        int CurrentRow = 0;
        int RtDataPt = 0;
        int RdpRtDataPt = 0;
        int PidRtDataPt = 0;
        bool GetCustomData = false;
        bool GetDiagnosticData = false;
        bool RealTimeUpdates = false;
        int RealTimeMonitor = 0;
        bool RealTimeLogStart = false;
        ushort PrevNbrActiveFlts = 0;
        ushort PrevActiveFltChksum = 0;
        int GetSetupStatsState = 0;
        int m_iGetSetupDataCounter = 0;
        bool SetStatsInitiated = false;
        bool SetParamInitiated = false;
        bool m_bExportStatsDelay = false;
        FormEVRThresholds frmEVRThresholds;
        #endregion

        #region Downloads and files
        public cFileHandle fhandle = new cFileHandle();
        FileStream fs;
        FileStream ErStream;
        FileStream RealTimeLogSourceFs;
        static FileStream m_fsActuatorLog;
        bool ActuatorFileOpen = false;
        string RecFileName = "";
        uint m_iTotalCaptureBytes = 0;
        FormProgress m_frmProgress = null;
        uint ReadLocation = 0;
        uint ReadEnd = 0;
        uint NbrPgsRemaining = 0;
        uint EndPage = 0;
        uint RangeEndPage = 0;
        bool GetFrontEnd = false;
        bool DumpNcorder = false;
        bool DumpWrap = false;
        bool m_bDownloadNCorderByDates = false;
        int PacketRequestSent = 0;
        int PacketReceivedCnt = 0;
        int PageRetryCnt = 0;
        int PageCounter = 0;
        double PrevTimerTicks10ms = 0;
        double DownloadRatekBpsAverage = 0;
        double m_10msTicks = 0;
        int RunningAvgFilter = 0;
        #endregion

        #region Chamber test
        uint ChamberFault = 0;
        int ChamberTestTimer = 0;
        int ChamberWaitHwDebounce = 0;
        int ChamberTestAlarm = 0;
        int ConsecutiveSpeedFailures = 0;
        bool ChamberFaultDetected = false;
        bool ChamberTestRestart = false;
        string ChamberTestFileName = "";
        float BpControl, BcControl, SpeedControl, DbvControl;
        float Spare1Control, Spare2Control, Spare3Control;
        uint TeControl;
        #endregion

        #region Log and capture files
        /// <summary>
        /// Date and time for file names, e.g. "20240131_142501".
        /// </summary>
        public string GetDateTimeString()
        {
            return DateTime.Now.ToString("yyyyMMdd_HHmmss");
        }

        /// <summary>
        /// ASCII log download (G? commands): the file is chosen and created empty; rxDataThread
        /// captures the text and stopFileCapture appends it. False leaves the command unsent.
        /// </summary>
        public bool InitLogfile(string sFileName_)
        {
            if (!ChooseNewFile(sFileName_, "Text File (*.txt)|*.txt", "SYDENOR Log File"))
            {
                return false;
            }
            m_sCaptureFileName = saveFileDialog1.FileName;
            m_iTotalCaptureBytes = 0;
            PrintFile = false;                              // the report sets it after this
            FileCaptureState = (int)FILECAPTURE.DOWNLOAD;
            InitAsciiProgressInfo();
            return true;
        }

        /// <summary>
        /// Capture of the serial session until Capture > Stop (stopFileCapture). The file gets
        /// ".txt", which CTextLog needs for its _decompressed copy.
        /// </summary>
        public bool InitCaptureFile(string sFileName_)
        {
            if (!ChooseNewFile(sFileName_ + ".txt", "Text File (*.txt)|*.txt", "SYDENOR Capture File"))
            {
                return false;
            }
            m_sCaptureFileName = saveFileDialog1.FileName;
            m_iTotalCaptureBytes = 0;
            FileCaptureState = (int)FILECAPTURE.PREPARE;
            return true;
        }

        /// <summary>
        /// .bli download: DumpNCorderToFile or the 0x9002-0x9004 replies write saveFileDialog1's
        /// file. bDumpAll_ false is "since last download" (DumpPercentage 99, read from lastPage).
        /// </summary>
        public bool InitEventRecorderLogFile(string sFileName_, bool bDumpAll_)
        {
            if (!ChooseNewFile(sFileName_, "Binary Log Image (*.bli)|*.bli", "SYDENOR Event Recorder Log File"))
            {
                return false;
            }
            DumpAll = bDumpAll_;
            if (!bDumpAll_)
            {
                DumpPercentage = 99;
            }
            m_lstBLIData.Clear();
            InitProgressInfo(false, false);
            ClearProgressInfo();
            return true;
        }

        // The save dialog with the default name, then the file created empty.
        private bool ChooseNewFile(string sFileName_, string sFilter_, string sTitle_)
        {
            FileStream stream;
            saveFileDialog1.Filter = sFilter_;
            saveFileDialog1.FileName = sFileName_;
            saveFileDialog1.Title = sTitle_;
            if (saveFileDialog1.ShowDialog() != DialogResult.OK)
            {
                return false;
            }
            cFileHandle fileHandle = new cFileHandle();
            if (!fileHandle.Open(saveFileDialog1.FileName, out stream, 0))
            {
                MessageBox.Show("Cannot open file " + saveFileDialog1.FileName, "File", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            fileHandle.Close(stream);
            return true;
        }

        // parseMessage prints the log at its end of file.
        public void PrintFileToPrinter(bool bPrint_)
        {
            PrintFile = bPrint_;
        }

        /// <summary>
        /// setup.dat as Form2 saves it; a missing or unreadable file gives the defaults.
        /// </summary>
        public Constants.SERIAL_SETTINGS GetSetupInfo()
        {
            FileStream stream;
            Constants.SERIAL_SETTINGS settings = new Constants.SERIAL_SETTINGS();
            cFileHandle fileHandle = new cFileHandle();
            if (fileHandle.Open("C:\\NAlysisV2\\setup.dat", out stream, 2))
            {
                try
                {
                    byte[] buffer = new byte[Marshal.SizeOf(settings)];
                    fileHandle.Read(stream, buffer.Length, buffer);
                    settings = (Constants.SERIAL_SETTINGS)STRUCTARRAY.StructArray.ByteArrayToStruct(typeof(Constants.SERIAL_SETTINGS), buffer);
                }
                catch (Exception ex)
                {
                    CErrorLog log = new CErrorLog();
                    log.Write("WinForm::GetSetupInfo Error: " + ex.Message);
                }
                fileHandle.Close(stream);
            }
            return settings;
        }

        // Rows "field,value" of the setup and statistics grids, each under its title.
        private void ExportStats(string sFileName_)
        {
            DataGridView[] grids = { SetupGridView, StatsGridView, EngStatsGridView, AessGridView };
            string[] titles = { groupBox17.Text, label152.Text, label154.Text, label153.Text };
            using (StreamWriter sw = new StreamWriter(sFileName_))
            {
                for (int g = 0; g < grids.Length; g++)
                {
                    sw.WriteLine(titles[g]);
                    for (int r = 0; r < grids[g].RowCount; r++)
                    {
                        if (grids[g].Rows[r].HeaderCell.Value != null)
                        {
                            sw.WriteLine(grids[g].Rows[r].HeaderCell.Value + "," + grids[g][0, r].Value);
                        }
                    }
                }
            }
        }

        // The governor's digital inputs, one CSV row per reading (PopulateDigIn).
        class CDigitalSignalLog
        {
            const string FILE_NAME = "WinGovDigitalLog.csv";
            public void Write(string sLine_)
            {
                using (StreamWriter sw = new StreamWriter(FILE_NAME, true))
                {
                    sw.WriteLine(sLine_);
                }
            }
            public void View()
            {
                Process.Start(FILE_NAME);
            }
        }
        CDigitalSignalLog m_WinGovDigitalLog = new CDigitalSignalLog();
        #endregion

        #region Unit commands
        // The reset request (COMMANDS.CMD_RESET, sent as 0xFFFE).
        public void ResetCpu()
        {
            nforceMsging.PushIntoBuffer((byte)COMMANDS.CMD_RESET, nforceMsging.MsgBuf);
        }

        /// <summary>
        /// Asks the unit for a rate (iMsg_ 96 = 115200, 97 = 230400); its 0xBEEE reply closes and
        /// reopens the port at m_iTargetBaudRate.
        /// </summary>
        public void ChangeBaudRate(int iMsg_, uint iBaudRate_)
        {
            m_iTargetBaudRate = iBaudRate_;
            nforceMsging.PushIntoBuffer((byte)iMsg_, nforceMsging.MsgBuf);
        }

        /// <summary>
        /// Starts the transfer parseMessage runs: the image is chosen and the unit reset into its
        /// boot loader, whose replies step FtpState. 0 is the CPU (HOST) item, 1 the ST item.
        /// </summary>
        public void FirmwareUpdate(int iTech_)
        {
            OpenFwUpdateFileDialog.Filter = "CPU Firmware (*.ecm)|*.ecm|All Files (*.*)|*.*";
            if (OpenFwUpdateFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            BootloadPlatform = iTech_;
            FileNameLbl.Text = OpenFwUpdateFileDialog.FileName;
            InitProgressInfo(true, false);
            FtpState = (int)FTPSTATE.FW_UPDATE_CMD;
            ResetCpu();
        }

        // Auto answers the unit's prompts; manual is the full terminal mode. The Terminal tab's
        // radio is checked, and radioButton2_CheckedChanged sets the mode and the button.
        public void SetFwUpdateOption(bool bAuto_)
        {
            (bAuto_ ? radioButton1 : radioButton2).Checked = true;
        }

        public bool GetFwUpdateOption()
        {
            return !FullTerminalMode;
        }

        /// <summary>
        /// The pages the RDU has to catch up give the sync time, one second each
        /// (CalculateRDUTimeToSync); without flash information yet, its worst case of 64000.
        /// </summary>
        private void SyncRDU()
        {
            m_dblRDUFailSafeCounter = 0;
            m_dblRDUTimeToSync = (nforceMsging.Nforce.FlashOrganization.bytesPerPg > 0) ? CalculateRDUTimeToSync() : 64000u;
        }

        // Flash organisation and log information, answered by 0x500A (DisplayFlashInfo).
        private void buttonGetFlashInfo_Click(object sender, EventArgs e)
        {
            timer3.Enabled = true;
            nforceMsging.PushIntoBuffer((byte)CApi.FLASH_INFO, nforceMsging.MsgBuf);
        }

        /// <summary>
        /// Stops rxDataThread and rxMsgThread, which have no exit of their own, before the port
        /// is closed or new ones start.
        /// </summary>
        public void UnloadRxDataThread()
        {
            m_bUnload = true;
            // Called from the receive thread itself (HandleVt100), it is left to wait on the
            // port that its caller closes.
            if (serialThread != Thread.CurrentThread)
            {
                serialThread.Abort();
                serialThread.Join(1000);
            }
            if (serialMsgThread != null)
            {
                serialMsgThread.Abort();
                serialMsgThread.Join(1000);
            }
        }

        [DllImport("psapi.dll", EntryPoint = "EmptyWorkingSet")]
        static extern int PsapiEmptyWorkingSet(IntPtr hProcess_);

        static bool s_bNoPsapi;

        // Trims the working set where psapi exists (Windows); elsewhere there is nothing to trim,
        // and after the first failed call it is not tried again.
        static void EmptyWorkingSet(IntPtr hProcess_)
        {
            if (s_bNoPsapi)
                return;
            try
            {
                PsapiEmptyWorkingSet(hProcess_);
            }
            catch (DllNotFoundException)
            {
                s_bNoPsapi = true;
            }
            catch (EntryPointNotFoundException)
            {
                s_bNoPsapi = true;
            }
        }

        /// <summary>
        /// Terminal input: a typed key goes to the unit (echoed when EchoChecked), e.g. 'e' ends a
        /// real-time screen, 'G' then 'F' downloads the fault log.
        /// </summary>
        private void Form1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!KeypressAllowed)
            {
                return;
            }
            e.Handled = true;
            if (EchoChecked)
            {
                richTextBox1.AppendText(e.KeyChar.ToString());
            }
            nforceMsging.SendNforceCommand(e.KeyChar.ToString());
        }
        #endregion

        #region Buttons and menus
        // Status 0-5 as Constants.RDU_STATUS names them (4 before any reply, 5 integrated EVR).
        private void DisplayRDUStatus(uint iStatus_)
        {
            labelRDUStatus.Text = "Status: " + ((Constants.RDU_STATUS)iStatus_).ToString().Replace('_', ' ');
        }

        // Only a unit with an RDU gets its log information and pass-through.
        private void EnableRDUButtons(bool bHasRDU_)
        {
            if (bHasRDU_)
            {
                buttonGetRDULogInfo.Enabled = true;
                buttonPassThru.Visible = true;
                labelPassThruStatus.Visible = true;
            }
        }

        /// <summary>
        /// Download Log > NCorder of the main menu: an RDU keeps the log for its own download,
        /// so with one the item is for the administrator.
        /// </summary>
        private void EnableDownloadNCorderItem(int iVersion_, bool bAdminEnabled_, bool bHasRDU_)
        {
            ToolStripItem[] items = ParentForm.MainMenuStrip.Items.Find("eventRecorderToolMenuItem", true);
            foreach (ToolStripItem item in items)
            {
                item.Enabled = !bHasRDU_ || bAdminEnabled_;
            }
        }

        public void RefreshDownloadMenu()
        {
            EnableDownloadNCorderItem(m_iActualNCorderVersion, GetSetupInfo().adminEnabled, m_bHasRDU);
        }

        // The NCorder tab's Control group, held off during a log download.
        public void DisableNcorderControl()
        {
            groupBox13.Enabled = false;
        }

        private void EnableNcorderControl()
        {
            groupBox13.Enabled = true;
        }

        // The NForce memory erase buttons of the Diagnostic tab.
        public void SetEraseButtons(bool bVal_)
        {
            buttonEraseStats.Visible = bVal_;
            buttonEraseEPL.Visible = bVal_;
            buttonEraseFault.Visible = bVal_;
        }

        // Load meter gain and offset: rows 6 and 5 of the setup grid (GetSetupTable's order).
        public decimal GetLdmGain()
        {
            return nforceMsging.SystemParameters.setup.LdmGainAdj;
        }

        public decimal GetLdmOffset()
        {
            return nforceMsging.SystemParameters.setup.LdmOffsetAdj;
        }

        public void SetLdmGain(int iVal_)
        {
            SetupGridView[0, 6].Value = iVal_;
        }

        public void SetLdmOffset(int iVal_)
        {
            SetupGridView[0, 5].Value = iVal_;
        }

        // Row 7 of the setup grid in its own unit (litres or gallons), then sent.
        public void SetNgaugeOffset(ushort usVal_, string sUnit_)
        {
            bool bRowInLitres = Convert.ToString(SetupGridView.Rows[7].HeaderCell.Value).Contains("(L)");
            double dVal = usVal_;
            if (sUnit_ == "L" && !bRowInLitres)
                dVal = Math.Round(dVal / 3.785);
            else if (sUnit_ == "G" && bRowInLitres)
                dVal = Math.Round(dVal * 3.785);
            SetupGridView[0, 7].Value = dVal;
            SetSetupBtn_Click_2(null, null);
        }

        // Row 2 of the setup grid in its own unit (mm or in), then sent.
        public void SetWheelDiameter(decimal dVal_, string sUnit_)
        {
            bool bRowInMm = Convert.ToString(SetupGridView.Rows[2].HeaderCell.Value).Contains("(mm)");
            if (sUnit_ == "mm" && !bRowInMm)
                dVal_ = dVal_ / 25.4m;
            else if (sUnit_ == "in" && bRowInMm)
                dVal_ = dVal_ * 25.4m;
            SetupGridView[0, 2].Value = dVal_;
            SetSetupBtn_Click_2(null, null);
        }
        #endregion

        #region Grids
        // A one-column grid with a row per header (null leaves the row out of the table).
        private static void SetGridRows(DataGridView grid_, List<string> lstHeaders_)
        {
            grid_.Rows.Clear();
            grid_.ColumnCount = 1;
            foreach (string sHeader in lstHeaders_)
            {
                int iRow = grid_.Rows.Add("");
                grid_.Rows[iRow].HeaderCell.Value = sHeader;
            }
        }

        /// <summary>
        /// The Diagnostic tab's hex view, one flash page (FlashPageSize) in rows of 16 as the
        /// replies fill it; and the test cell's engine grid, which has no other caller.
        /// </summary>
        private void InitDataGrid()
        {
            dataGridView.AllowUserToAddRows = false;
            dataGridView.Rows.Clear();
            dataGridView.ColumnCount = 16;
            for (int i = 0; i < 16; i++)
            {
                dataGridView.Columns[i].HeaderText = i.ToString("X");
            }
            for (int i = 0; i < FlashPageSize / 16; i++)
            {
                dataGridView.Rows.Add();
                dataGridView.Rows[i].HeaderCell.Value = (i * 16).ToString("X3");
            }
            InitEngineDataGrid();
        }

        /// <summary>
        /// The 26 setup fields GetSetupTable reads plus the three setupStuff rows, named by the
        /// setup records of the unit's firmware.
        /// </summary>
        private void InitSetupGrid()
        {
            m_lstNForce = GetSetupRecords(m_sNForceVersion);
            List<string> lstRows = new List<string>();
            for (int i = 0; i < Math.Max(29, m_lstNForce.Count); i++)
            {
                lstRows.Add(i < m_lstNForce.Count ? m_lstNForce[i].sDesc + (m_lstNForce[i].sUnit != "" ? " (" + m_lstNForce[i].sUnit + ")" : "") : null);
            }
            SetGridRows(SetupGridView, lstRows);
        }

        // Defaults after a corrupt setup table: text fields empty, numbers zero.
        private void InitializeNForceSetupGrid()
        {
            for (int i = 0; i < SetupGridView.RowCount; i++)
            {
                if (SetupGridView.Rows[i].HeaderCell.Value != null)
                {
                    SetupGridView[0, i].Value = (i < 2) ? "" : "0";
                }
            }
        }

        // A header row without a value (the ID text rows may be blank) stops the read back.
        private bool CheckSetupTable()
        {
            for (int i = 0; i < SetupGridView.RowCount; i++)
            {
                if (SetupGridView.Rows[i].HeaderCell.Value != null &&
                    (SetupGridView[0, i].Value == null || (i >= 2 && Convert.ToString(SetupGridView[0, i].Value) == "")))
                {
                    MessageBox.Show("Setup Entry Error\n\nField: " + SetupGridView.Rows[i].HeaderCell.Value + " is empty", "Setup", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            return true;
        }

        // Setup rows of a firmware; one without its own gets those of the standard firmware.
        private List<cNForceSetupRecord> GetSetupRecords(string sFWVersion_)
        {
            cNForceSetupDAO setupDAO = new cNForceSetupDAO();
            List<cNForceSetupRecord> lstRecords = setupDAO.GetSetup(sFWVersion_);
            if (lstRecords.Count == 0)
            {
                lstRecords = setupDAO.GetSetup("820-0000");
            }
            return lstRecords;
        }

        /// <summary>
        /// Rows in the order UpdateStatsTable fills and GetStatsTable reads them: a field flagged
        /// with bit 31 has no row; before any data (bBlank_) every row is there, empty.
        /// </summary>
        private void InitStatsGrid(bool bBlank_)
        {
            string sDist = ((nforceMsging.SystemParameters.other.status & 8) == 8) ? " (mi)" : " (km)";
            List<string> lstRows = new List<string> { "Idle Parked (hrs)", "Idle Working (hrs)", "Isolated (hrs)", "Stop (hrs)" };
            for (int i = 1; i < 9; i++)
                lstRows.Add("Notch " + i + " (hrs)");
            for (int i = 0; i < 4; i++)
                if (bBlank_ || (nforceMsging.SystemStats.lifeFanTime[i] & 0x80000000) == 0)
                    lstRows.Add("Fan " + (i + 1) + " (hrs)");
            lstRows.AddRange(new string[] { "Distance Forward" + sDist, "Distance Reverse" + sDist, "Distance Neutral" + sDist });
            if (bBlank_ || (nforceMsging.SystemStats.shortParallelKWH & 0x80000000) == 0)
                lstRows.Add("Trip Parallel (kWh)");
            if (bBlank_ || (nforceMsging.SystemStats.lifeParallelKWH & 0x80000000) == 0)
                lstRows.Add("Life Parallel (kWh)");
            if (bBlank_ || (nforceMsging.SystemStats.lifeTractionKWH & 0x80000000) == 0)
                lstRows.Add("Life Traction (kWh)");
            SetGridRows(StatsGridView, lstRows);
        }

        // Status bit 0x10: three engines with running, shut down and 800-2000 RPM rows; otherwise
        // engine 1's running and shut down only.
        private void InitEngStatsGrid(bool bBlank_)
        {
            List<string> lstRows = new List<string>();
            if ((nforceMsging.SystemParameters.other.status & 0x10) == 0x10)
            {
                for (int z = 0; z < 3; z++)
                {
                    cNforceMsging.ENGINE_STATS eng = bBlank_ ? new cNforceMsging.ENGINE_STATS() : nforceMsging.SystemStats.engStats[z];
                    uint[] fields = { eng.lifeEngRunningMins, eng.lifeEngShutDownMins, eng.lifeEng800RpmMins, eng.lifeEng900RpmMins,
                        eng.lifeEng1000RpmMins, eng.lifeEng1100RpmMins, eng.lifeEng1200RpmMins, eng.lifeEng1300RpmMins, eng.lifeEng1400RpmMins,
                        eng.lifeEng1500RpmMins, eng.lifeEng1600RpmMins, eng.lifeEng1700RpmMins, eng.lifeEng1800RpmMins, eng.lifeEng1900RpmMins,
                        eng.lifeEng2000RpmMins };
                    for (int f = 0; f < fields.Length; f++)
                        if ((fields[f] & 0x80000000) == 0)
                            lstRows.Add("Engine " + (z + 1) + (f == 0 ? " Running" : f == 1 ? " Shut Down" : " " + (600 + f * 100) + " RPM") + " (hrs)");
                }
            }
            else
            {
                lstRows.Add("Engine Running (hrs)");
                lstRows.Add("Engine Shut Down (hrs)");
            }
            SetGridRows(EngStatsGridView, lstRows);
        }

        // Idle limit shut down time, then the restart counts (flag bit 15) and shut down times.
        private void InitAessGrid(bool bBlank_)
        {
            List<string> lstRows = new List<string> { "Idle Limit Shut Down (hrs)" };
            for (int i = 0; i < 10; i++)
                if (bBlank_ || (nforceMsging.SystemStats.lifeNlimitRestartCounts[i] & 0x8000) == 0)
                    lstRows.Add("Restart Count " + (i + 1));
            for (int i = 0; i < 10; i++)
                if (bBlank_ || (nforceMsging.SystemStats.lifeShutdownMins[i] & 0x80000000) == 0)
                    lstRows.Add("Shut Down " + (i + 1) + " (hrs)");
            SetGridRows(AessGridView, lstRows);
        }

        // Ten throttle rows (0 stop, 1 idle, 2-9 notch 1-8) of the values PopulateEngConfigTable fills.
        private void InitEngConfigDataGrid()
        {
            string[] columns = { "Max Fuel Rack", "Airbox Press", "RPM", "LR Voltage" };
            EngConfigDataGridView.Rows.Clear();
            EngConfigDataGridView.ColumnCount = columns.Length;
            for (int i = 0; i < columns.Length; i++)
            {
                EngConfigDataGridView.Columns[i].HeaderText = columns[i];
            }
            for (int i = 0; i < 10; i++)
            {
                EngConfigDataGridView.Rows.Add();
                EngConfigDataGridView.Rows[i].HeaderCell.Value = (i == 0) ? "Stop" : (i == 1) ? "Idle" : "Notch " + (i - 1);
            }
        }
        #endregion

        #region Graphs
        /// <summary>
        /// Bars of the 24 satellite channels the 0x5557 reply fills (X the channel, Y its SNR),
        /// on the 0 to 99 the reply accepts.
        /// </summary>
        void InitSnrGraph(string title_, string xaxisLbl_, string yaxisLbl_)
        {
            SnrGraph.PeFunction.Reset();
            SnrGraph.PeData.Subsets = 1;
            SnrGraph.PeData.Points = 24;
            SnrGraph.PeString.MainTitle = title_;
            SnrGraph.PeString.SubTitle = "";
            SnrGraph.PeString.XAxisLabel = xaxisLbl_;
            SnrGraph.PeString.YAxisLabel = yaxisLbl_;
            SnrGraph.PeGrid.Configure.ManualScaleControlY = ManualScaleControl.MinMax;
            SnrGraph.PeGrid.Configure.ManualMinY = 0;
            SnrGraph.PeGrid.Configure.ManualMaxY = 99;
            SnrGraph.PePlot.Method = SGraphPlottingMethod.Bar;
            for (int i = 0; i < 24; i++)
            {
                SnrGraph.PeData.X[0, i] = i + 1;
                SnrGraph.PeData.Y[0, i] = 0;
            }
            SnrGraph.PeFunction.ReinitializeResetImage();
        }

        /// <summary>
        /// Brake cylinder and brake pipe (BrakeValue[0] and [1]) against time, a point per
        /// real-time update; after 480 points the fill code lets the time axis scale itself.
        /// </summary>
        void InitRdpRTGraph(string title_, string xaxisLbl_, string yaxisLbl_)
        {
            double curDate = DateTime.Now.ToOADate();
            RdpRtGraph.PeFunction.Reset();
            RdpRtGraph.PeData.Subsets = 2;
            RdpRtGraph.PeData.Points = 480;
            RdpRtGraph.PeString.MainTitle = title_;
            RdpRtGraph.PeString.SubTitle = "";
            RdpRtGraph.PeString.XAxisLabel = xaxisLbl_;
            RdpRtGraph.PeString.YAxisLabel = yaxisLbl_;
            RdpRtGraph.PeString.SubsetLabels[0] = "BC";
            RdpRtGraph.PeString.SubsetLabels[1] = "BP";
            RdpRtGraph.PeLegend.SubsetColors[0] = Color.Red;
            RdpRtGraph.PeLegend.SubsetColors[1] = Color.Blue;
            RdpRtGraph.PeGrid.Configure.ManualScaleControlX = ManualScaleControl.MinMax;
            RdpRtGraph.PeGrid.Configure.ManualMinX = curDate;
            // 480 updates of NCORDER_REAL_TIME_UPDATE_INTERVAL ms, in OLE days.
            RdpRtGraph.PeGrid.Configure.ManualMaxX = curDate + 480.0 * NCORDER_REAL_TIME_UPDATE_INTERVAL / 86400000.0;
            RdpRtGraph.PeData.UsingXDataii = true;
            RdpRtGraph.PeData.DateTimeMode = true;
            RdpRtDataPt = 0;
            RdpRtGraph.PeFunction.ReinitializeResetImage();
        }

        // The test cell's engine RPM against time, a point per 0x5016 reply (DisplayEngineData);
        // 0 to the 3000 of the RPM gauge, 60 points as the RSSI plot.
        void InitRpmGraph(string title_, string xaxisLbl_, string yaxisLbl_)
        {
            RpmGraph.PeFunction.Reset();
            RpmGraph.PeData.Subsets = 1;
            RpmGraph.PeData.Points = 60;
            RpmGraph.PeString.MainTitle = title_;
            RpmGraph.PeString.SubTitle = "";
            RpmGraph.PeString.XAxisLabel = xaxisLbl_;
            RpmGraph.PeString.YAxisLabel = yaxisLbl_;
            RpmGraph.PeGrid.Configure.ManualScaleControlY = ManualScaleControl.MinMax;
            RpmGraph.PeGrid.Configure.ManualMinY = 0;
            RpmGraph.PeGrid.Configure.ManualMaxY = 3000;
            RpmGraph.PeData.UsingXDataii = true;
            RpmGraph.PeData.DateTimeMode = true;
            RpmGraph.Visible = true;
            RpmGraph.PeFunction.ReinitializeResetImage();
        }
        #endregion

        #region Reply displays
        // Active fault texts of the 0x5007 reply.
        private void DisplayFaults(ListBox listBox_)
        {
            listBox_.Items.Clear();
            for (int i = 0; i < nforceMsging.Nforce.NbrActiveFaults && i < nforceMsging.Nforce.faults.Length; i++)
            {
                listBox_.Items.Add(nforceMsging.Nforce.faults[i]);
            }
            if (listBox_.Items.Count == 0)
            {
                listBox_.Items.Add("No Faults");
            }
        }

        // Power statistics (0x5006) in the NForce tab's general group.
        private void DisplayGeneralStats()
        {
            CNForceSetup nf = new CNForceSetup();
            LocoIdTextBox.Text = nf.GetLocoID(nforceMsging.Nforce.generalStats.locoId);
            CustomerIdTextBox.Text = nf.GetCustomerName(nforceMsging.Nforce.generalStats.customerId);
            WheelDiaTextBox.Text = (nforceMsging.Nforce.generalStats.wheelDia / (float)WheelDiamResolution).ToString();
            TripPowerTextBox.Text = nforceMsging.Nforce.generalStats.shortParallelKWH.ToString();
            PopulateThrottleText(nforceMsging.Nforce.generalStats.throttle);
        }

        // MASTER CAN MONITOR (0x5008): OK and fault counts of each channel, five channels to a
        // pair of label columns.
        private void DisplayCanData()
        {
            for (int i = 0; i < NforceLabel.Length; i++)
            {
                int iChannel = (i / 10) * 5 + i % 5;
                if (iChannel < nforceMsging.Nforce.canbusAccess.okCnt.Length)
                {
                    NforceLabel[i].Text = (i % 10 < 5) ? "ch " + iChannel + " OK: " + nforceMsging.Nforce.canbusAccess.okCnt[iChannel]
                                                       : "Flt: " + nforceMsging.Nforce.canbusAccess.faultCnt[iChannel];
                }
                else
                {
                    NforceLabel[i].Text = "";
                }
            }
        }

        // The custom messages of the 0x500E reply under the custom screens.
        private void DisplayCustomList()
        {
            CustomListBox.Items.Clear();
            foreach (string sMsg in nforceMsging.Nforce.customStr)
            {
                if (!String.IsNullOrEmpty(sMsg))
                {
                    CustomListBox.Items.Add(sMsg);
                }
            }
            CustomListBox.Visible = true;
        }

        // The test cell's System Status list (0x5014), decoded as the NForce screens decode them.
        private void DisplaySystemStates()
        {
            nforceMsging.Nforce.LookUpEngineStates(nforceMsging.SystemStates.engine);
            nforceMsging.Nforce.LookUpThrottleStates(nforceMsging.SystemStates.throttle);
            nforceMsging.Nforce.LookUpExcitationStates(nforceMsging.SystemStates.excitation);
            TestCellFaultListBox.Items.Clear();
            TestCellFaultListBox.Items.Add("Engine: " + nforceMsging.Nforce.EngineStr);
            TestCellFaultListBox.Items.Add("Throttle: " + nforceMsging.Nforce.ThrottleStr);
            TestCellFaultListBox.Items.Add("Excitation Limit: " + nforceMsging.Nforce.ExcitationStr);
            TestCellFaultListBox.Items.Add("Idle Limit State: " + nforceMsging.SystemStates.nlimit);
        }

        // The ten J1939 fault records of the 0x5015 reply; an empty record (SPN 0) blanks its row.
        private void DisplayFaultCodes()
        {
            for (int i = 0; i < nforceMsging.FaultCodes.Length; i++)
            {
                cNforceMsging.FAULT_CODES code = nforceMsging.FaultCodes[i];
                bool bUsed = code.spn != 0;
                FaultCodesDataGrid[0, i].Value = bUsed ? code.spn.ToString() : "";
                FaultCodesDataGrid[1, i].Value = bUsed ? code.fmi.ToString() : "";
                FaultCodesDataGrid[2, i].Value = bUsed ? "Engine " + code.sourceEngine + (code.active != 0 ? " Active" : "") + (code.logged != 0 ? " Logged" : "") : "";
            }
        }

        /// <summary>
        /// Engine data (0x5016) after CheckOverLimit clamps and colours it: the grid in
        /// InitEngineDataGrid's order, the panels, gauges, coolant display, lamps and RPM plot.
        /// </summary>
        private void DisplayEngineData()
        {
            CheckOverLimit();
            cNforceMsging.ENGINE_DATA data = nforceMsging.EngineData;
            int[] values = { data.rpm, data.oilPressure, data.waterTemp, data.oilTemp, data.manifoldTemp1, data.manifoldTemp2,
                             data.manifoldTemp3, data.manifoldTemp4, data.boostPress, data.airInletPress, data.exhaustTemp };
            TextBox[] boxes = { ActualRpmBox, EngineOilPressureBox, EngineWaterTempBox, EngineOilTempBox, EngineManifoldTemp1Box, EngineManifoldTemp2Box,
                                EngineManifoldTemp3Box, EngineManifoldTemp4Box, EngineBoostPressBox, EngineAirInletPressBox, EngineExhaustTempBox };
            for (int i = 0; i < values.Length; i++)
            {
                EngineDataGrid[0, i].Value = values[i];
                boxes[i].Text = values[i].ToString();
            }
            nforceMsging.Nforce.LookUpEngineStates(data.state);
            EngStateLbl.Text = "Engine State: " + nforceMsging.Nforce.EngineStr;
            SetSevenSegemtDisplay(data.waterTemp);
            MalfunctionIndicatorLampBox.BackColor = (data.malFunctionLamp != 0) ? Color.Orange : Color.LightGray;
            RedStopLampBox.BackColor = (data.redStopLamp != 0) ? Color.Red : Color.LightGray;
            AmberWarningLampBox.BackColor = (data.amberStopLamp != 0) ? Color.Orange : Color.LightGray;
            ProtectLampBox.BackColor = (data.protectLamp != 0) ? Color.Yellow : Color.LightGray;
            ActivityLed.BackColor = (ActivityLed.BackColor == Color.DarkGreen) ? Color.LightGray : Color.DarkGreen;
            try
            {
                RpmGauge.Value = data.rpm;
                WaterTempGauge.Value = data.waterTemp;
                Man1TempGauge.Value = data.manifoldTemp1;
            }
            catch (Exception err)
            {
                CErrorLog errlog = new CErrorLog();
                errlog.Write("WinForm::DisplayEngineData Error: " + err.Message);
            }
            // The graph takes no zero, as in DisplayRoutedRtdData.
            Gigasoft.ProEssentials.Api.PEvsetW(RpmGraph.PeSpecial.HObject, 3276, new float[] { (data.rpm == 0) ? 0.1f : data.rpm }, 1);
            Gigasoft.ProEssentials.Api.PEvsetW(RpmGraph.PeSpecial.HObject, 3659, new double[] { DateTime.Now.ToOADate() }, 1);
            RpmGraph.PeFunction.ReinitializeResetImage();
            RpmGraph.Refresh();
        }

        /// <summary>
        /// Digital boxes from live real-time data: by the signal definitions when loaded,
        /// otherwise input word 0 bits 0-15 to D1-D16 and word 1 to D21-D36.
        /// </summary>
        private void SetLogicColors()
        {
            if (m_lstAllDigitalSignals.Count > 0)
            {
                SetDigitalIOValuesFromNCorder();
                return;
            }
            TextBox[] boxes = { D1Box, D2Box, D3Box, D4Box, D5Box, D6Box, D7Box, D8Box, D9Box, D10Box, D11Box, D12Box, D13Box, D14Box, D15Box, D16Box,
                                D21Box, D22Box, D23Box, D24Box, D25Box, D26Box, D27Box, D28Box, D29Box, D30Box, D31Box, D32Box, D33Box, D34Box, D35Box, D36Box };
            for (int i = 0; i < boxes.Length; i++)
            {
                boxes[i].BackColor = ((nforceMsging.Nforce.rtd.ioDigIn[i / 16] & (1 << (i % 16))) != 0) ? Color.DarkGreen : Color.LightGray;
            }
        }

        // Firmware number (characters 0-7) and revision (10-11, e.g. 15 in "820-0441-t15").
        private static int GetFWRevision(string sFWVersion_)
        {
            int iRevision;
            int.TryParse(sFWVersion_.Length >= 12 ? sFWVersion_.Substring(10, 2) : "", out iRevision);
            return iRevision;
        }

        // tblNCorderWheelDiameter for the firmware, or the 1/10 inch its DAO defaults to.
        private ushort GetWheelDiamResolution(string sFWVersion_)
        {
            string sFirmware = sFWVersion_.Length > 8 ? sFWVersion_.Substring(0, 8) : sFWVersion_;
            List<cNCorderWheelDiameterRecord> lstRecords = m_DAO.GetWheelDiameterResolution(sFirmware, GetFWRevision(sFWVersion_));
            return (lstRecords.Count > 0) ? lstRecords[0].iWheelDiamResolution : (ushort)10;
        }

        /// <summary>
        /// tblNCorderFlashVersion for the firmware of the 0x5558 reply, which also gives
        /// m_iFlashPageSizeVersion; without a record a 1056-byte page with its address.
        /// </summary>
        private uint GetFlashPageSize()
        {
            string sFW = Encoding.ASCII.GetString(nforceMsging.RduPayload);
            List<cNCorderFlashPageVersionRecord> lstRecords = m_DAO.GetFlashPageVersion(sFW.Substring(0, 8), GetFWRevision(sFW));
            if (lstRecords.Count == 0)
            {
                m_iFlashPageSizeVersion = 2;
                return 1056;
            }
            m_iFlashPageSizeVersion = lstRecords[0].iFlashVersion;
            return lstRecords[0].iFlashPageSize;
        }
        #endregion
    }
}
