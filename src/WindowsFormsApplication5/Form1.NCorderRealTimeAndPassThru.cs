/*
 * Runs the operator side of a serial link to a recorder in this window. It starts and stops
 * real-time activity, runs a chamber test that is logged to a file, and handles pass-through mode,
 * log erase and the display of received event and real-time data. Handlers queue numbered messages
 * through nforceMsging.PushIntoBuffer, often with Thread.Sleep pauses between them, and timer9
 * keeps polling while activity runs. The StartRdpBtn caption ("Start" or "Stop") acts as the
 * running flag and is shared with m_fNCorderTimer, m_bHasRDU, ChamberTestStart and
 * m_fPassThruTimerCounter. Stopping goes through StartRdpBtn_Click, whose stop branch asks
 * StopChamberTest first.
 */
namespace WindowsFormsApplication5
{
    using FileHandling;
    using Gigasoft.ProEssentials;
    using Gigasoft.ProEssentials.Enums;
    using NALYSIS;
    using NALYSIS.DataAccessLayer;
    using NforceMsging;
    using System;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;

    public partial class Form1 : Form
    {
        /// <summary>
        /// Cleared when real-time activity starts; while false, EnableRTDButtons keeps the RDU log
        /// button disabled, and the erase and log-info clicks skip the pass-through exit and the
        /// status form.
        /// </summary>
        private bool m_bHasRDU;

        /// <summary>
        /// Periodic poll while real-time activity runs; StartRdpBtn_Click sets timer9.Interval to
        /// NCORDER_REAL_TIME_UPDATE_INTERVAL, the same amount this tick subtracts from the
        /// countdown.
        /// </summary>
        private void timer9_Tick(object sender, EventArgs e)
        {
            this.timer3.Enabled = true;
            // Versions 249 and 303 get a timed session that stops itself; other versions are sent
            // message 66 each tick and show no countdown.
            if (NcorderMajorVersion == 249 || NcorderMajorVersion == 303)
            {
                // With a 60-minute start of 3,600,000 ms and, for example, a 1000 ms interval, the
                // value goes negative on tick 3601 and the session is stopped.
                m_fNCorderTimer -= NCORDER_REAL_TIME_UPDATE_INTERVAL;
                if (m_fNCorderTimer < 0)
                {
                    // The caption is "Stop" here, so this runs the stop branch; a null sender is
                    // accepted there.
                    StartRdpBtn_Click(null, null);
                }
                else
                {
                    // Milliseconds to minutes: 90,000 ms gives 1.5, shown as "1.5 min".
                    float fMinutesLeft = m_fNCorderTimer / 60000f;
                    labelRealTimeActivityStatus.Text = "Real Time Activity Time Left: " + fMinutesLeft.ToString("0.0") + " min";
                    nforceMsging.PushIntoBuffer(23, nforceMsging.MsgBuf);
                }
            }
            else
            {
                nforceMsging.PushIntoBuffer(66, nforceMsging.MsgBuf);
            }

            // Post-increment tests the old value, so ticks 0, 2, 4 and so on send message 38, plus
            // 26 on versions other than 249 and 303.
            if (Update1++ % 2 == 0)
            {
                nforceMsging.PushIntoBuffer(38, nforceMsging.MsgBuf);
                if (NcorderMajorVersion != 249 && NcorderMajorVersion != 303)
                {
                    nforceMsging.PushIntoBuffer(26, nforceMsging.MsgBuf);
                }
            }
        }

        /// <summary>
        /// Shows one received event record: its clock stamp, the analog and display values, the
        /// throttle text, and a blink of the comm LED.
        /// </summary>
        private void DisplayEventData()
        {
            DateTime dt;
            try
            {
                // Each clock field arrives as a tens digit and a units digit; year 2 with yearLo 4
                // gives 2024. A digit pair such as month 1 and monthLo 3 makes an invalid date,
                // the constructor throws, and the catch shows "RTC Failure".
                dt = new DateTime(
                  nforceMsging.EventRecorder.EventRecorderData.fra[0].rtcData.year * 10 +
                  nforceMsging.EventRecorder.EventRecorderData.fra[0].rtcData.yearLo + 2000,
                  nforceMsging.EventRecorder.EventRecorderData.fra[0].rtcData.month * 10 +
                  nforceMsging.EventRecorder.EventRecorderData.fra[0].rtcData.monthLo,
                  nforceMsging.EventRecorder.EventRecorderData.fra[0].rtcData.day * 10 +
                  nforceMsging.EventRecorder.EventRecorderData.fra[0].rtcData.dayLo,
                  nforceMsging.EventRecorder.EventRecorderData.fra[0].rtcData.hour * 10 +
                  nforceMsging.EventRecorder.EventRecorderData.fra[0].rtcData.hourLo,
                  nforceMsging.EventRecorder.EventRecorderData.fra[0].rtcData.min * 10 +
                  nforceMsging.EventRecorder.EventRecorderData.fra[0].rtcData.minLo,
                  nforceMsging.EventRecorder.EventRecorderData.fra[0].rtcData.sec * 10 +
                  nforceMsging.EventRecorder.EventRecorderData.fra[0].rtcData.secLo
                  );
                // Fixed en-US culture and 12-hour "hh" with "tt", so the text reads like "Mar 05,
                // 2024 02:07:09 PM" whatever the user's culture.
                this.label105.Text = dt.ToString("MMM dd, yyyy hh:mm:ss tt", CultureInfo.CreateSpecificCulture("en-US"));
            }
            catch (Exception)
            {
                this.label105.Text = "RTC Failure";
            }
            this.SetEvrColors();
            this.UpdateEvrAnalog();
            this.UpdateEvrDisplayData(this.EvrMetric);
            // The float reading is truncated to a ushort before it is decoded into throttle text.
            ushort systemMessage = (ushort)Analog[this.m_iThrottleIndex];
            this.PopulateThrottleText(systemMessage);
            // Copies the throttle text that PopulateThrottleText has just produced into the event
            // panel.
            EventThrottleIdBox.Text = this.ThrottleStateTextBox.Text;
            // Alternating the colour on each displayed record makes the LED blink while data
            // flows; it stays one colour when records stop.
            if (CommLedTextBox.BackColor == System.Drawing.Color.DarkGreen)
            {
                this.CommLedTextBox.BackColor = System.Drawing.Color.LightGray;
            }
            else
            {
                this.CommLedTextBox.BackColor = System.Drawing.Color.DarkGreen;
            }
        }

        /// <summary>
        /// Only analog slots 0, 1, 3 and 5 and the speed value are shown.
        /// </summary>
        private void DisplayEvrThresholds()
        {
            this.BcPressThresBox.Text = nforceMsging.EvrThresholds.analog[0].ToString();
            this.BpPressThresBox.Text = nforceMsging.EvrThresholds.analog[1].ToString();
            // Speed is shown divided by 10.
            this.SpeedThresBox.Text = (nforceMsging.EvrThresholds.speed / 10).ToString();
            this.DBVThresBox.Text = nforceMsging.EvrThresholds.analog[3].ToString();
            this.TEThresBox.Text = nforceMsging.EvrThresholds.analog[5].ToString();

        }

        /// <summary>
        /// Shows one routed real-time frame: its clock stamp, the analog values and throttle text,
        /// and a new point for each of the two pressure traces on RdpRtGraph.
        /// </summary>
        private void DisplayRoutedRtdData()
        {
            float[] analog = new float[5];
            double[] vx;
            DateTime dt;

            try
            {
                // The stamp digits are ordered day, month, year, hour, minute, second; digits
                // 1,5,0,3,2,4 give 15 March 2024. Bad digits fall to "RTC Failure".
                dt = new DateTime(
                  nforceMsging.Nforce.rtd.rtcStamp[4] * 10 +
                  nforceMsging.Nforce.rtd.rtcStamp[5] + 2000,
                  nforceMsging.Nforce.rtd.rtcStamp[2] * 10 +
                  nforceMsging.Nforce.rtd.rtcStamp[3],
                  nforceMsging.Nforce.rtd.rtcStamp[0] * 10 +
                  nforceMsging.Nforce.rtd.rtcStamp[1],
                  nforceMsging.Nforce.rtd.rtcStamp[6] * 10 +
                  nforceMsging.Nforce.rtd.rtcStamp[7],
                  nforceMsging.Nforce.rtd.rtcStamp[8] * 10 +
                  nforceMsging.Nforce.rtd.rtcStamp[9],
                  nforceMsging.Nforce.rtd.rtcStamp[10] * 10 +
                  nforceMsging.Nforce.rtd.rtcStamp[11]
                  );
                this.label105.Text = dt.ToString("MMM dd, yyyy hh:mm:ss tt", CultureInfo.CreateSpecificCulture("en-US"));
            }
            catch (Exception)
            {
                this.label105.Text = "RTC Failure";
            }
            this.UpdateRtdAnalog();
            this.UpdateDisplayData(EvrMetric);

            SetLogicColors();

            this.PopulateThrottleText(nforceMsging.Nforce.rtd.systemMessages[0]);
            EventThrottleIdBox.Text = this.ThrottleStateTextBox.Text;


            // Both new points use the current local time as an OLE Automation date for their X
            // value.
            vx = new double[5];
            vx[0] = System.DateTime.Now.ToOADate();
            vx[1] = vx[0];

            /* Note: Pressure values sent over serial port are in psi unit */

            if (m_iBrakeCylinderAnalogIndex != -1)
            {
                // An index of -1 means no configured signal, so fixed slots 1 and 2 are used
                // instead.
                analog[0] = Analog[m_iBrakeCylinderAnalogIndex];
            }
            else
            {
                analog[0] = Analog[1];
            }

            if (m_iBrakePipeAnalogIndex != -1)
            {
                analog[1] = Analog[m_iBrakePipeAnalogIndex];
            }
            else
            {
                analog[1] = Analog[2];
            }

            // With kPa units and an empty input-signal list, slots 1 and 2 are scaled by 6.895 kPa
            // per psi, so 70 psi plots as about 482.65.
            if ((this.EvrPressUnits == 1) && (m_lstAnalogInputSignals.Count < 1))
            {
                analog[0] = (float)(Analog[1] * 6.895);
                analog[1] = (float)(Analog[2] * 6.895);
            }

            // A reading of exactly zero is plotted as 0.1.
            if (analog[0] == 0)
            {
                analog[0] = 0.1F;
            }
            if (analog[1] == 0)
            {
                analog[1] = 0.1F;
            }

            // Appends the two pressures and their time stamps to the chart through the low-level
            // property calls.
            Api.PEvsetW(RdpRtGraph.PeSpecial.HObject, 0xCCC, analog, 1);
            Api.PEvsetW(RdpRtGraph.PeSpecial.HObject, 0xE4B, vx, 1);
            this.RdpRtDataPt++;

            // After 480 points, manual X scaling is switched off and the axis falls back to the
            // chart's own scaling; later calls set it again with no further effect.
            if (RdpRtDataPt >= 480)
            {
                RdpRtGraph.PeGrid.Configure.ManualScaleControlX = Gigasoft.ProEssentials.Enums.ManualScaleControl.None;
            }

            RdpRtGraph.PeFunction.ReinitializeResetImage();
            RdpRtGraph.Refresh();

            /*Check for Chamber test*/
            CheckSaerChamberTest();

            /*Toggle Communication LED*/
            if (this.CommLedTextBox.BackColor == System.Drawing.Color.DarkGreen)
            {
                this.CommLedTextBox.BackColor = System.Drawing.Color.LightGray;
            }
            else
            {
                this.CommLedTextBox.BackColor = System.Drawing.Color.DarkGreen;
            }

        }

        /// <summary>
        /// These three buttons are disabled together while pass-through is active and enabled again
        /// when it ends.
        /// </summary>
        private void EnablePassThruButtons(bool bVal_)
        {
            this.StartRdpBtn.Enabled = bVal_;
            this.buttonGetRDULogInfo.Enabled = bVal_;
            this.EraseEventLogBtn.Enabled = bVal_;
        }

        /// <summary>
        /// The Refresh calls repaint the buttons at once, because StartRdpBtn_Click then blocks the
        /// UI thread with Thread.Sleep.
        /// </summary>
        private void EnableRTDButtons(bool bVal_)
        {
            this.EraseEventLogBtn.Enabled = bVal_;
            this.EraseEventLogBtn.Refresh();
            // In integrated mode the RDU log button is left as it is. Otherwise it can be enabled
            // only when m_bHasRDU is set.
            if (!this.m_bIntegratedEVR)
            {
                if (m_bHasRDU)
                {
                    this.buttonGetRDULogInfo.Enabled = bVal_;
                }
                else
                {
                    this.buttonGetRDULogInfo.Enabled = false;
                }
                this.buttonGetRDULogInfo.Refresh();
            }
        }

        /// <summary>
        /// Erases the recorder's log memory after confirmation. Running activity is stopped first,
        /// controls are locked, and message 7 is sent with a retry timer as backup.
        /// </summary>
        private void EraseEventLogBtn_Click_1(object sender, EventArgs e)
        {
            if (System.Windows.Forms.MessageBox.Show("Are you sure you wish to erase all log memory?",
                "Event Recorder Memory Erase",
                MessageBoxButtons.YesNo,
                 MessageBoxIcon.Exclamation) == System.Windows.Forms.DialogResult.No)
            {
                return;
            }

            //Stop Real Time Activity if it is currently going on
            if (StartRdpBtn.Text == "Stop")
            {
                // The "this" sender goes through the normal stop branch, including the
                // chamber-test prompt.
                StartRdpBtn_Click(this, null);
            }

            EnableControlButtons(false);
            m_bEraseNCorderLog = true;
            if (m_bHasRDU)
            {
                // With an RDU, pass-through is ended before the erase, and the status form is
                // initialised for the current mode before it is shown.
                PassThru(false);
                m_frmRDUStatus.Init(m_bIntegratedEVR);
                if (!m_frmRDUStatus.Visible)
                {
                    m_frmRDUStatus.Show(this);
                }
            }
            this.Cursor = Cursors.WaitCursor;
            StatusTimer.Enabled = true;
            nforceMsging.PushIntoBuffer(7, nforceMsging.MsgBuf);
            StartFlashEraseRetryTimer();
        }

        /// <summary>
        /// Resets the chamber fault state and puts fixed threshold values in the boxes before
        /// message 63 is queued. It then pins the graph's Y axis to 40–60.
        /// </summary>
        private void StartChamberTest()
        {
            ChamberTestStart = true;
            StartChamberTstBtn.Enabled = false;
            NcorderGroupBox.ForeColor = System.Drawing.Color.MediumBlue;
            ChamberTestTimer = 0;
            ChamberFaultDetected = false;
            ChamberFault = 0;

            BcPressThresBox.Text = "3";
            BpPressThresBox.Text = "3";
            SpeedThresBox.Text = "1";
            DBVThresBox.Text = "400";
            TEThresBox.Text = "400";
            nforceMsging.PushIntoBuffer(63, nforceMsging.MsgBuf);//Thresholds
            Thread.Sleep(100);

            timer9.Interval = NCORDER_REAL_TIME_UPDATE_INTERVAL;
            ComFailCounter = 0;
            RdpRtGraph.PeGrid.Configure.ManualScaleControlY = ManualScaleControl.MinAndMax;
            RdpRtGraph.PeGrid.Configure.ManualMinY = 40;
            RdpRtGraph.PeGrid.Configure.ManualMaxY = 60;
        }

        /// <summary>
        /// Sets PanelSelect to 12 before opening the modal dialog. An empty file name returned from
        /// it means no test is started.
        /// </summary>
        private void StartChamberTstBtn_Click(object sender, EventArgs e)
        {
            PanelSelect = 12;
            Form2 form = new Form2(this);
            form.ShowDialog();
            // The flag is cleared here; StartChamberTest sets it to true only once a file name is
            // given.
            ChamberTestStart = false;

            ChamberTestFileName = form.GetChamberTestFileName();
            if (ChamberTestFileName != "")
            {
                StartChamberTest();
            }
        }

        /// <summary>
        /// Returns true when no test is running or after the result is logged. It returns false,
        /// leaving ChamberTestStart set, if the user declines or the log file cannot be opened, so
        /// callers keep the session running.
        /// </summary>
        private bool StopChamberTest()
        {
            if (ChamberTestStart)
            {
                if (MessageBox.Show("Are you sure you wish to stop recording the Chamber Test",
                    "Chamber Test", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
                {
                    return false;
                }
                FileStream pOutFile;
                byte[] buffer = new byte[MAX_TERMINAL_MESSAGES];
                ASCIIEncoding encoding = new ASCIIEncoding();
                fhandle = new cFileHandle();
                if (!fhandle.Open(ChamberTestFileName, out pOutFile, 1))
                {
                    MessageBox.Show("Chamber Test Log File Error", "File", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }

                //Write Chamber Stop   and Time
                buffer = encoding.GetBytes("\r\n\r\nChamber Test Stop: " + System.DateTime.Now.ToString() + "\r\n\r\n");
                fhandle.Write(pOutFile, (uint)buffer.Length, buffer);

                //Then write pass or fail
                if (ChamberFaultDetected == true)
                {
                    //Write fail
                    buffer = encoding.GetBytes("Test Failed");
                }
                else
                {
                    //Write pass
                    buffer = encoding.GetBytes("Test Passed");
                }
                fhandle.Write(pOutFile, (uint)buffer.Length, buffer);
                fhandle.Close(pOutFile);

                timer9.Interval = NCORDER_REAL_TIME_UPDATE_INTERVAL;
                ChamberTestStart = false;
                NcorderGroupBox.ForeColor = System.Drawing.Color.Black;
                CommErrCntLbl.Visible = false;
                // Message 64 is queued only after the result is written, followed by the same 100
                // ms pause used at the start.
                nforceMsging.PushIntoBuffer(64, nforceMsging.MsgBuf);//Thresholds
                Thread.Sleep(100);
            }

            return true;
        }

        /// <summary>
        /// Toggles real-time activity by the button caption. Start checks the port, sets up the
        /// countdown and graph, sends the setup messages with pauses and enables timer9. Stop ends
        /// any chamber test and turns off the comm timers.
        /// </summary>
        public void StartRdpBtn_Click(object sender, EventArgs e)
        {
            this.Refresh();
            if (!nforceMsging.CheckPort())
            {
                MessageBox.Show("No serial port is open", "Commport", MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
                return;
            }

            if (this.StartRdpBtn.Text == "Start")
            {
                if (NcorderMajorVersion == 249 || NcorderMajorVersion == 303)
                {
                    // Timer-driven calls pass a null sender, so the information box appears only
                    // on a user click.
                    if (sender != null)
                    {
                        string gMessage = "";
                        if (StartChamberTstBtn.Visible)
                        {
                            // The 480 minutes shown here match the 8-hour countdown set below when
                            // the chamber button is visible.
                            gMessage = string.Format("Real-time activity will stop automatically after {0} minutes.", 480);
                        }
                        else
                        {
                            gMessage = string.Format("Real-time activity will stop automatically after {0} minutes.", 60);
                        }
                        MessageBox.Show(gMessage,
                            "Real-Time Activity",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                    }

                    //Real time activty can go up to 60 minutes
                    m_fNCorderTimer = 60 * 60 * 1000;
                    if (StartChamberTstBtn.Visible)
                    {
                        //Used for Chamber tests
                        m_fNCorderTimer = 8 * 60 * 60 * 1000;
                    }
                    labelRealTimeActivityStatus.Text = "Real Time Activity Starting...";
                }
                else
                {
                    labelRealTimeActivityStatus.Text = "Real Time Activity Time Left: NA";
                }

                labelRealTimeActivityStatus.Refresh();
                EnableRTDButtons(false);
                NcorderGroupBox.Text = "";
                NcorderGroupBox.Refresh();
                StartRdpBtn.Text = "Stop";
                StartRdpBtn.Refresh();

                if (EvrPressUnits == 1)
                {
                    InitRdpRTGraph("RDU Real Time Plot", "", "kPa");
                }
                else
                {
                    InitRdpRTGraph("RDU Real Time Plot", "", "psig");

                }

                EventLocoIdBox.Text = "";
                EventWheelDiaBox.Text = "";
                EventThrottleIdBox.Text = "";
                EventCustIdBox.Text = "";
                EventPprBox.Text = "";
                DistanceBox.Text = "";

                //Below to display msg rx count if using 'radio' modem
                this.CommErrCntLbl.Visible = true;

                Cursor = Cursors.WaitCursor;
                // Blocks the UI thread for 5 s before the setup messages; the earlier Refresh
                // calls make the new caption and status text appear first.
                Thread.Sleep(5000);

                nforceMsging.PushIntoBuffer(15, nforceMsging.MsgBuf);//Mode Config
                Thread.Sleep(NCORDER_REAL_TIME_UPDATE_INTERVAL);
                // Cleared just before the firmware version request.
                m_bHasRDU = false;
                nforceMsging.PushIntoBuffer(59, nforceMsging.MsgBuf);//FW Version

                // Uses the value of MAX_TERMINAL_MESSAGES as a millisecond pause.
                Thread.Sleep(MAX_TERMINAL_MESSAGES);

                nforceMsging.PushIntoBuffer(25, nforceMsging.MsgBuf);//Next 12 bytes of LogNo
                Thread.Sleep(NCORDER_REAL_TIME_UPDATE_INTERVAL);
                nforceMsging.PushIntoBuffer(78, nforceMsging.MsgBuf);//Analog Config

                Thread.Sleep(MAX_TERMINAL_MESSAGES);

                timer9.Interval = NCORDER_REAL_TIME_UPDATE_INTERVAL;
                timer9.Enabled = true;

                StartChamberTstBtn.Enabled = true;
                Cursor = Cursors.Default;
                // The button state is set again after the setup sequence.
                EnableRTDButtons(false);
            }
            else
            {
                // Buttons are re-enabled before StopChamberTest runs; if the user declines there,
                // the caption stays "Stop".
                EnableRTDButtons(true);
                //Stop Chamber test if flag is on
                if (StopChamberTest())
                {
                    this.DisableCommTimers();

                    this.StartRdpBtn.Text = "Start";
                    MissedMsgCount = 0;
                    CommErrCntLbl.Text = "Missed Msg: 0";
                    StartChamberTstBtn.Enabled = false;
                }


                // The countdown is reset only when the stop went ahead above.
                if (this.StartRdpBtn.Text == "Start")
                {
                    m_fNCorderTimer = 0;
                }
                if ((NcorderMajorVersion == 249 || NcorderMajorVersion == 303) && this.StartRdpBtn.Text == "Start")
                {
                    // The countdown has just been set to 0, so this reads "0 sec".
                    labelRealTimeActivityStatus.Text = "Real Time Activity Time Left: " + m_fNCorderTimer.ToString() + " sec";
                }
            }

            // Runs after both branches, but not after the early return for a closed port.
            Thread.Sleep(NCORDER_REAL_TIME_UPDATE_INTERVAL);
            this.CommLedTextBox.BackColor = System.Drawing.Color.LightGray;
        }

        /// <summary>
        /// Returns the caption "Start" or "Stop", which tells other code whether activity is
        /// running.
        /// </summary>
        public  string GetRDPButtonStatus()
        {
            return StartRdpBtn.Text;
        }

        /// <summary>
        /// Stops activity only if it is running, but disables the control buttons in every case.
        /// </summary>
        public void StopRealTimeActivity()
        {
            if (this.StartRdpBtn.Text == "Stop")
            {
                StartRdpBtn_Click(null, null);
            }
            EnableControlButtons(false);
        }

        /// <summary>
        /// False ends pass-through: the counter is set to -1 and a one-byte command is sent seven
        /// times. True enters pass-through only if any chamber test stops as confirmed.
        /// </summary>
        public void PassThru(bool bVal_)
        {
            if (!bVal_)
            {
                m_fPassThruTimerCounter = -1;
                for (int i = 0; i< 7; i++)
                {
                    nforceMsging.SendNforceCommand(1u, new byte[] { 0x21 });
                }
             
                return;
            }

            if (StopChamberTest())
            {
                this.DisableCommTimers();
                //Stop Real Time Activity if already running
                StopRealTimeActivity();
                StartChamberTstBtn.Enabled = false;
                nforceMsging.PushIntoBuffer(40, nforceMsging.MsgBuf);//Exit Real Time Activity mode
                Thread.Sleep(250);
                // Sent after message 40 and a 250 ms pause, then followed by a 2 s wait.
                nforceMsging.SendNforceCommand("h");//Pass thru rx
                Thread.Sleep(2000);
            }
        }

        /// <summary>
        /// Calls DisplayRduLogInfo(false) first. Only with an RDU does it end pass-through, arm
        /// timer3 and send 0x26 with payload byte 2.
        /// </summary>
        private void buttonGetRDULogInfo_Click(object sender, EventArgs e)
        {
            this.DisplayRduLogInfo(false);

            if (m_bHasRDU)
            {
                this.PassThru(false);
                this.timer3.Enabled = true;
                this.nforceMsging.Payload[0] = 2;
                this.nforceMsging.PushIntoBuffer(0x26, this.nforceMsging.MsgBuf);
            }
        }

        private void buttonPassThru_Click(object sender, EventArgs e)
        {
            if (this.buttonPassThru.Text == "Pass Thru")
            {
                // The minutes shown come from the current interval, which is replaced below; an
                // interval of 300,000 ms gives 5.
                if (MessageBox.Show(string.Format(
                    "Warning.This will disable NCORDER RDU communications for the duration of the PASS THRU mode which will automatically turn off after {0} minutes.\nDo you wish to continue?",
                    (this.timerPassThru.Interval / 60) / 1000),
                    "NCORDER",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Exclamation) == DialogResult.No)
                {
                    return;
                }
                this.buttonPassThru.Text = "Stop Pass Thru";
                Cursor = Cursors.WaitCursor;
                this.PassThru(true);
                this.timerPassThru.Enabled = true;
                this.timerPassThru.Interval = 0x1388;
                //convert 5 minutes to seconds
                this.m_fPassThruTimerCounter = 5 * 60;
                Cursor = Cursors.Default;
                EnablePassThruButtons(false);
            }
            else
            {
                this.buttonPassThru.Text = "Pass Thru";
                this.PassThru(false);
                this.timerPassThru.Enabled = false;
                this.m_fPassThruTimerCounter = -1;
                EnablePassThruButtons(true);
            }
            this.labelPassThruStatus.Text = "Pass Thru Time Left: " + ((float)(this.m_fPassThruTimerCounter / 60f)).ToString("0.0") + " min";
        }

        /// <summary>
        /// Queues message 0x26 without setting the payload or arming timer3.
        /// </summary>
        private void button24_Click_1(object sender, EventArgs e)
        {
            this.nforceMsging.PushIntoBuffer(0x26, this.nforceMsging.MsgBuf);
        }

        private void button25_Click_1(object sender, EventArgs e)
        {
            // timer3 is armed and payload byte 2 is set before the message is queued.
            this.timer3.Enabled = true;
            this.nforceMsging.Payload[0] = 2;
            this.nforceMsging.PushIntoBuffer(0x34, this.nforceMsging.MsgBuf);
        }

        private void button26_Click_1(object sender, EventArgs e)
        {
            this.timer3.Enabled = true;
            this.nforceMsging.Payload[0] = 2;
            this.nforceMsging.PushIntoBuffer(0x35, this.nforceMsging.MsgBuf);
        }

        private void button28_Click(object sender, EventArgs e)
        {
            this.PanelSelect = 3;
            new StatsForm(this).ShowDialog();
        }

        /// <summary>
        /// The flag is set before 0x3b (59), the firmware version request, is queued; the pause is
        /// 250 ms.
        /// </summary>
        public void button29_Click(object sender, EventArgs e)
        {
            this.DisplayFwPopup = true;
            this.timer3.Enabled = true;
            this.nforceMsging.PushIntoBuffer(0x3b, this.nforceMsging.MsgBuf);
            Thread.Sleep(0xfa);
        }

        private void UpdateBbTableBtn_Click_1(object sender, EventArgs e)
        {
            if (System.Windows.Forms.MessageBox.Show("Are you sure you wish to update the bad block" +
                    " table?", "Stand Alone Event Recorder Bad Block Table", System.Windows.Forms.MessageBoxButtons.YesNo,
                    System.Windows.Forms.MessageBoxIcon.Exclamation) == System.Windows.Forms.DialogResult.No)
            {
                return;
            }
            // Shows the wait cursor and starts StatusTimer after the user confirms, then queues
            // message 0x10.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            this.StatusTimer.Enabled = true;
            this.nforceMsging.PushIntoBuffer(0x10, this.nforceMsging.MsgBuf);
        }

        /// <summary>
        /// Forwards only the period key as a single-character command. It does so only when
        /// FtpState is -1, SerialMsgType is 0 and key presses are allowed.
        /// </summary>
        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            char ch = '\0';
            // The key is marked handled before the checks, so every key is swallowed even when
            // nothing is sent.
            e.Handled = true;
            byte[] bytes = new byte[5];
            if (FtpState != -1)
            {
                return;
            }
            if (this.SerialMsgType != 0)
            {
                return;
            }
            // The main-keyboard period and the keypad decimal key both map to '.'.
            ch = (e.KeyCode == Keys.OemPeriod || e.KeyCode == Keys.Decimal) ? '.' : '\0';
            if (ch != '.')
            {
                return;
            }
            if (!this.KeypressAllowed)
            {
                return;
            }
            e.Handled = true;
            bytes[0] = (byte)ch;
            // When echo is on, the byte buffer is appended to richTextBox1 before the command is
            // sent.
            if (EchoChecked)
            {
                this.richTextBox1.AppendText(System.Text.Encoding.ASCII.GetString(bytes));
            }
            this.nforceMsging.SendNforceCommand(ch.ToString());
        }

    }
}
