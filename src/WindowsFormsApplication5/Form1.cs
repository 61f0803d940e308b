/*
 * Part of Form1. It runs the RDU-page timers, and the constructor sets up the form. Each
 * System.Timers.Timer ticks on a pool thread and pushes a numbered request into
 * nforceMsging.MsgBuf. Some ticks also update m_frmRDUStatus and the form's controls directly,
 * which works because the constructor turns off cross-thread call checking. Each Start method
 * creates a new timer and attaches its handler. The tick handlers stop their own timer when the
 * job ends or fails, then re-enable the control buttons. The status timer and the setup-save timer
 * both use the field m_timerRDUStatus, so only one of them can be held at a time. The constructor
 * finds which COM ports exist, wires the serial object to the messaging layer, and builds the
 * grids, charts and labels.
 */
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
            // Ticks once a second. Each tick sends message 80 until StopRealTimeScreenTimer is
            // called.
            m_timerExitRealTimeScreen = new System.Timers.Timer(1000);
            m_timerExitRealTimeScreen.Enabled = true;
            m_timerExitRealTimeScreen.Elapsed += new System.Timers.ElapsedEventHandler(this.TickExitRealTimeScreenTimer);
            m_timerExitRealTimeScreen.Start(); //Start the timer.
        }
        private void StopRealTimeScreenTimer()
        {
            // The null check lets this be called before the timer has ever been started.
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
            // periodic is divided by 10 with integer division. For example, 25 gives 2 and 7 gives
            // 0. A result below 1 is raised to 1 so the divisor in the tick is never zero.
            m_iPeriodicNCoderRecordingInterval = nforceMsging.EvrThresholds.periodic / 10;
            if (m_iPeriodicNCoderRecordingInterval < 1)
            {
                m_iPeriodicNCoderRecordingInterval = 1;
            }


            m_timerRDUSync.Start(); //Start the timer.
        }

        private void TickRDUSyncTimer(object sender, System.Timers.ElapsedEventArgs e)
        {

            // The elapsed-seconds total grows by Interval/1000 each tick, which is 10 with the
            // 10000 ms interval set above.
            m_dblTimerSecondCounter += (double)m_timerRDUSync.Interval / 1000;

                int iExpectedNbrEvents = 0;
                if (m_bIntegratedEVR)
                {
                    // An integrated EVR expects 32 events and a separate one expects 40. This
                    // changes how fast the allowed address margin grows.
                    iExpectedNbrEvents = 32;  //number of pages * 2 events per pages
                }
                else
                {
                    iExpectedNbrEvents = 40;  //number of pages * 2 events per pages
                }
                // The expression evaluates as ((seconds / interval) / events) * 2. For example,
                // after 3 ticks with interval 2 and 40 events: (30 / 2) / 40 * 2 = 0.75.
                double dblExpectedEventsSoFar = (m_dblTimerSecondCounter / m_iPeriodicNCoderRecordingInterval) / iExpectedNbrEvents * 2;
                // The log counts as synced once currentAddress is below startAddress plus that
                // margin plus 2. Reaching this stops the timer, tells the status form, and
                // re-enables the buttons.
                if (nforceMsging.RduLogData.currentAddress < (nforceMsging.RduLogData.startAddress + dblExpectedEventsSoFar + 2))
                {
                    m_timerRDUSync.Stop();             
                    m_frmRDUStatus.IsSynced();
                    EnableControlButtons(true);
                }
                else
                {
                    // m_dblRDUTimeToSync counts down by 10 seconds per unsynced tick. Once it
                    // drops below zero it stays at 0, and the fail-safe counter starts adding 10
                    // per tick.
                    m_dblRDUTimeToSync -= (double)m_timerRDUSync.Interval / 1000;
                    if (m_dblRDUTimeToSync < 0)
                    {
                        m_dblRDUTimeToSync = 0;
                        m_dblRDUFailSafeCounter += (double)m_timerRDUSync.Interval / 1000;
                        // The fail-safe counter passes 60 on the seventh tick that adds to it (70
                        // > 60). The failure is then reported and the buttons come back.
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
                    
                    // Message 38 is sent on every unsynced tick, including the tick that reports
                    // the sync failure.
                    nforceMsging.PushIntoBuffer(38, nforceMsging.MsgBuf);


                }

        }//TickRDUSyncTimer

        private void StartFlashEraseRetryTimer()
        {
            // Flash erase is retried once a minute.
            m_timerFlashEraseRetry = new System.Timers.Timer(60000);
            m_timerFlashEraseRetry.Enabled = true;
            m_timerFlashEraseRetry.Elapsed += new System.Timers.ElapsedEventHandler(this.TickFlashEraseRetryTimer);

            m_timerFlashEraseRetry.Start(); //Start the timer.
        }
        private void StopFlashEraseRetryTimer()
        {
            // There is no null check here, so StartFlashEraseRetryTimer must have run first.
            m_timerFlashEraseRetry.Stop();
        }
        private void TickFlashEraseRetryTimer(object sender, System.Timers.ElapsedEventArgs e)
        {
            // FormRDUStatus counts the attempts. Each tick asks it whether the limit is reached
            // before sending another erase request (message 7).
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
                // The wait cursor is restored only on final failure. The success path must reset
                // it.
                this.Cursor = Cursors.Default;
            }
        }

        private void StartRDUPostUpdateTimer()
        {
            // Works as a 30-second delay. The tick handler stops the timer on its first call, and
            // the main menu stays disabled until then.
            m_timerRDUPostUpdate = new System.Timers.Timer(30000);

            m_timerRDUPostUpdate.Enabled = true;
            m_timerRDUPostUpdate.Elapsed += new System.Timers.ElapsedEventHandler(this.TickRDUPostUpdateTimer);
            m_timerRDUPostUpdate.Start();
            
            // ParentForm must be non-null and have a MainMenuStrip, otherwise this line throws.
            ParentForm.MainMenuStrip.Enabled = false;
        }
        private void TickRDUPostUpdateTimer(object sender, System.Timers.ElapsedEventArgs e)
        {
            ParentForm.MainMenuStrip.Enabled = true;
            // Restores the label text kept in its Tag. The cast needs Tag to hold a string or
            // null.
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
            // Called by the sync and flash-erase tick handlers. When they finish or give up, the
            // RDU page is usable again.
            StartRdpBtn.Enabled = bValue_;
            EraseEventLogBtn.Enabled = bValue_;
            buttonGetRDULogInfo.Enabled = bValue_;
        }

        private void StartRDUStatusTimer()
        {
            // Polls RDU status every 3 seconds by sending message 88.
            m_timerRDUStatus = new System.Timers.Timer(3000);
            m_timerRDUStatus.Enabled = true;
            m_timerRDUStatus.Elapsed += new System.Timers.ElapsedEventHandler(this.TickRDUGetStatusTimer);
            m_timerRDUStatus.Start();
        }
        private void StopRDUStatusTimer()
        {
            // Stops whichever timer m_timerRDUStatus holds now, which may be the setup-save timer.
            m_timerRDUStatus.Stop();
            m_timerRDUStatus.Enabled = false;
        }
        private void TickRDUGetStatusTimer(object sender, System.Timers.ElapsedEventArgs e)
        {
            nforceMsging.PushIntoBuffer(88, nforceMsging.MsgBuf);
        }

        private void StartSetupSaveTimer()
        {
            // Reuses the m_timerRDUStatus field, so starting this replaces any status-polling
            // timer held there. Stop the old one first.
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
            // SetStatsInitiated takes precedence over SetParamInitiated. If neither flag is set,
            // the tick sends nothing.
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
        int m_iThrottleIndex = 14;

        FormRDUStatus m_frmRDUStatus = new FormRDUStatus();
        string m_sNForceVersion = "";

        //--for networking
        private TcpClientServer.cClient tcpClient = new TcpClientServer.cClient();

        /// <summary>
        /// A fixed array of 150 slots. Elements stay null until something assigns them.
        /// </summary>
        Label[] NforceLabel = new Label[150];
        public NforceMsging.cNforceMsging nforceMsging = new NforceMsging.cNforceMsging();
        public EventRecorder.cEventRecorder eventRecorder = new EventRecorder.cEventRecorder();
        
        AboutBox1 aboutBox = new AboutBox1();

        cErrorCheck errCheck = new cErrorCheck();
        private FileHandling.cFileHandle ErFileHandle = new FileHandling.cFileHandle();

        public bool CommportExists = true;
        public bool RtMessageChecked = true;
        public bool EchoChecked = true;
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
        /// <summary>
        /// This starts true, but the constructor sets it to false.
        /// </summary>
        bool m_bHasRDU = true; //assume that the platform has an RDU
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
 
            // Turns off the WinForms check that throws when a control is accessed from a non-UI
            // thread. The timer handlers above rely on this to touch controls from pool threads.
            Control.CheckForIllegalCrossThreadCalls = false;
            m_bHasRDU = false;
            m_bIntegratedEVR = false;
            this.Height = 400;
            this.Width = 400;


            m_SerialFD = new SerialCom.SerialFd();
            // The serial object is handed to the messaging layer before any port is opened, so
            // OpenPort and ClosePort act on this instance.
            nforceMsging.SetSerialFDObject(ref m_SerialFD);

            // Probes COM1 to COM31. An "Access to the port" error also counts as present, because
            // the port exists but another process holds it.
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

            // A manual-reset handle stays signaled until reset, so every waiter sees a received
            // message until the handle is reset.
            m_ewhComPortRxMsg = new System.Threading.EventWaitHandle(false, System.Threading.EventResetMode.ManualReset);
            m_SerialFD.SetComPortHandler(ref m_ewhComPortRxMsg);
            // Closes the port left open by the last successful probe.
            nforceMsging.ClosePort(); //Added to close the com port that we opened

            commandComboBox.SelectedIndex = 0;

            try
            {
                // With no ports found, nothing is selected and no exception occurs. The warning
                // below shows only if setting the selection throws.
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
           
            // Fills RealTimeItems with single-space entries, CHAMBER_TEST_TMC_TARGET_DEVIATION of
            // them, so later code can refer to those positions.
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
            // The RDU chart axis uses kPa when EvrPressUnits is BAR and psig for any other unit.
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

            // Form2 is created here only to read its language setting, which selects the
            // fault-string set.
            Form2 form2 = new Form2(this);
            nforceMsging.Nforce.GetFaultStrings(form2.serialSettings.language);
            m_sBatteryInstallDate = "Battery Install Date (yy/mm/dd), NA";

            //pass thru variables.
            timerPassThru.Enabled = false;
            m_bEraseNCorderLog = false;
            m_fPassThruTimerCounter = -1;

            // Sets a starting RDU status code of 4 and shows it before any status reply arrives.
            nforceMsging.m_iRDUStatus = 4;
            
            DisplayRDUStatus(nforceMsging.m_iRDUStatus);

            // The Set Setup button stays disabled until other code enables it.
            SetSetupBtn.Enabled = false;
        }

        private static void MinimizeFootprint()
        {
            // EmptyWorkingSet is the Windows call that trims the process's working set.
            EmptyWorkingSet(Process.GetCurrentProcess().Handle);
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
    }//Form1
}//WindowsFormsApplication5
