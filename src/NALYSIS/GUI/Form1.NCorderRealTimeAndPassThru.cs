/*
 * Handles the real-time data session with the NCorder device over the serial link held by
 * nforceMsging, plus pass-through mode, log erase and chamber tests. Starting real-time activity
 * sends a burst of setup requests and enables timer9, whose ticks keep queuing data requests; the
 * Display methods render each decoded reply into labels, boxes and the strip chart. The text of
 * StartRdpBtn ("Start" or "Stop") and buttonPassThru serves as the session state, and other
 * handlers test it or call the click handlers to switch it. StopChamberTest is the gate before any
 * stop: callers only tear the session down when it returns true. Countdowns are kept in
 * m_fNCorderTimer (milliseconds) and m_fPassThruTimerCounter (seconds).
 */
using System;
using System.Drawing;
using System.Data;
using System.Globalization;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO.Ports;
using System.Xml.Serialization;
using System.IO;
using System.Resources;
using System.Management.Instrumentation;

using Gigasoft.ProEssentials.Enums;
using Gigasoft.ProEssentials.TrueGridItems;
using NALYSIS.DataAccessLayer;
using NALYSIS.FileIO;
using NforceMsging;
using GridEventHandler = Gigasoft.ProEssentials.Delegates.GridEventHandler;
using Pesgo = Gigasoft.ProEssentials.Pesgo;


namespace NALYSIS.GUI
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public partial class Form1 : Form
	{
        /// <summary>
        /// Sets the fore color of NforceLabel[row] from a system color code; any code outside the
        /// four handled values leaves the label's color unchanged.
        /// </summary>
        private void SetLabelColor(ushort color, int row)
        {
            switch (color)
            {
                case Constants.SYSTEM_COLORS.BLACK:
                    NforceLabel[row].ForeColor = System.Drawing.Color.Black;
                    break;
                case Constants.SYSTEM_COLORS.YELLOW:
                    NforceLabel[row].ForeColor = System.Drawing.Color.Yellow;
                    break;
                case Constants.SYSTEM_COLORS.GREEN:
                    NforceLabel[row].ForeColor = System.Drawing.Color.Green;
                    break;
                case Constants.SYSTEM_COLORS.RED:
                    NforceLabel[row].ForeColor = System.Drawing.Color.Red;
                    break;
                default:
                    break;
            }


        }

        /// <summary>
        /// Returns true when StartRtdBtn is not showing "Stop", so true means a new session may
        /// start; as a side effect every call disables timer8.
        /// </summary>
        public bool GetRtdBtnState()
        {
            timer8.Enabled = false;
            if (StartRtdBtn.Text == "Stop")
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// Periodic poll that runs while real-time activity is on: it re-enables timer3, queues the
        /// data request for the firmware version and, on every second tick, an event request.
        /// </summary>
        private void timer9_Tick(object sender, System.EventArgs e)
        {
            timer3.Enabled = true;
            
            // Only firmware versions 249 and 303 use the countdown; other versions ask with the
            // COMR request and run with no time limit.
            if (NcorderMajorVersion == Constants.SW_MAJOR_VERSION_249 ||
                NcorderMajorVersion == Constants.SW_MAJOR_VERSION_303)
            {
                // m_fNCorderTimer is in milliseconds and loses one timer interval per tick; once
                // below zero, StartRdpBtn_Click is called with a null sender, which takes its stop
                // branch because the button shows "Stop".
                m_fNCorderTimer -= NCORDER_REAL_TIME_UPDATE_INTERVAL;
                if (m_fNCorderTimer < 0)
                {
                    StartRdpBtn_Click(null, null);
                }
                else
                {
                    // Converts the remaining milliseconds to minutes, e.g. 1,800,000 / 60,000
                    // gives 30.0 min.
                    float MinutesLeft = m_fNCorderTimer / (60*1000);
                    labelRealTimeActivityStatus.Text = "Real Time Activity Time Left: " + MinutesLeft.ToString("0.0") + " min";
                    nforceMsging.PushIntoBuffer(Constants.NFORCE_TX_MSG_ID_RTD_RESPONSE, nforceMsging.MsgBuf);
                }
            }
            else
            {

                nforceMsging.PushIntoBuffer(Constants.NFORCE_TX_MSG_ID_RTD_COMR_RESPONSE, nforceMsging.MsgBuf);
            }
        

            // Update1 alternates 0,1,0,1 through the reset below, so the event requests go out on
            // every other tick only.
            if (Update1 == 0)
            {
                nforceMsging.PushIntoBuffer(Constants.NFORCE_TX_MSG_ID_EVENT_RESPONSE, nforceMsging.MsgBuf);
                // The separate EVR event request is only sent to versions other than 249 and 303.
                if (NcorderMajorVersion != Constants.SW_MAJOR_VERSION_249 &&
                    NcorderMajorVersion != Constants.SW_MAJOR_VERSION_303)
                {
                    nforceMsging.PushIntoBuffer(Constants.NFORCE_TX_MSG_ID_EVR_EVENT_RESPONSE, nforceMsging.MsgBuf);
                }
            }
            Update1++;
            if (Update1 > 1)
            {
                Update1 = 0;
            }

        }

	    /// <summary>
	    /// Shows one real-time data reply: RTC timestamp, analog values, logic colors and throttle
	    /// text, then appends the brake cylinder and brake pipe values to the strip chart and
	    /// toggles the comm LED.
	    /// </summary>
	    private void DisplayRoutedRtdData()
        {
            float[] BrakeValue = new float[5];
            double[] TimeValue = new double[5];


            try
            {
                // rtcStamp holds one decimal digit per element, tens then units: [0..1] day,
                // [2..3] month, [4..5] year after 2000, [6..7] hour, [8..9] minute, [10..11]
                // second. For example, digits 1,5,0,3,2,4 give March 15, 2024.
                DateTime currentTime = new DateTime(2000 + nforceMsging.Nforce.rtd.rtcStamp[4] * 10 + nforceMsging.Nforce.rtd.rtcStamp[5],
                                                      nforceMsging.Nforce.rtd.rtcStamp[2] * 10 + nforceMsging.Nforce.rtd.rtcStamp[3],
                                                      nforceMsging.Nforce.rtd.rtcStamp[0] * 10 + nforceMsging.Nforce.rtd.rtcStamp[1],
                                                      nforceMsging.Nforce.rtd.rtcStamp[6] * 10 + nforceMsging.Nforce.rtd.rtcStamp[7],
                                                      nforceMsging.Nforce.rtd.rtcStamp[8] * 10 + nforceMsging.Nforce.rtd.rtcStamp[9],
                                                      nforceMsging.Nforce.rtd.rtcStamp[10] * 10 + nforceMsging.Nforce.rtd.rtcStamp[11]);
                label105.Text = currentTime.ToString("MMM dd, yyyy hh:mm:ss tt", CultureInfo.CreateSpecificCulture("en-US"));
            }
            catch (Exception exception)
            {
                // An out-of-range digit pair such as month 13 makes the DateTime constructor
                // throw; the label then shows "RTC Failure" and the error is logged, and the rest
                // of the display still updates.
                label105.Text = @"RTC Failure";
                CErrorLog log = new CErrorLog();
                log.Write("WinForm::DisplayRouteRtdData Error: " + exception.Message);
            }

            UpdateRtdAnalog();

            Constants.SERIAL_SETTINGS options;
            // The setup options decide both the units of the displayed values and whether the
            // plotted pressures below are converted to kPa.
            options = GetSetupInfo();

            UpdateDisplayData(options.evrMetric, options.pressUnits);
            SetLogicColors();

            PopulateThrottleText(nforceMsging.Nforce.rtd.systemMessages[0]);
            EventThrottleIdBox.Text = ThrottleStateTextBox.Text;
            
            // Both series get the same OLE Automation timestamp of local time, so the two
            // pressures plot against one x position.
            TimeValue[0] = DateTime.Now.ToOADate();
            TimeValue[1] = TimeValue[0];

            //If the analog signal names have been found in the NCorder.ini file, 
            //then use the indices found.
            if (m_iBrakeCylinderAnalogIndex != -1)
            {
                BrakeValue[0] = Analog[m_iBrakeCylinderAnalogIndex];
            }
            //If the analog signal names could not be found
            //then index into the analog array starting at index 1.
            else
            {
                BrakeValue[0] = Analog[1];
            }

            if (m_iBrakePipeAnalogIndex != -1)
            {
                BrakeValue[1] = Analog[m_iBrakePipeAnalogIndex];
            }
            else
            {
                BrakeValue[1] = Analog[2];
            }

            //Convert from psi to kPa
            if (options.pressUnits == Constants.PRES_UNITS_KPA && 
                m_lstAnalogInputSignals.Count < Constants.MAX_RDU_ANALOG_SIGNALS)
            {
                // The kPa conversion uses the values selected above, and it only applies when
                // fewer than MAX_RDU_ANALOG_SIGNALS signals are listed. Example: 50 psi * 6.895
                // gives 344.75 kPa.
                BrakeValue[0] = (float)((double)BrakeValue[0] * 6.895);
                BrakeValue[1] = (float)((double)BrakeValue[1] * 6.895);
            }
            
            //The graph library has a restriction of having data greater than 0.
            if(BrakeValue[0] == 0)
            {
                // A zero reading is plotted as 0.1 instead, e.g. 0 psi brake pipe shows as 0.1.
                BrakeValue[0] = 0.1f;
            }

            if (BrakeValue[1] == 0)
            {
                BrakeValue[1] = 0.1f;
            }

            // Writes the two pressures and their timestamps to the chart through the native
            // ProEssentials API, keyed by the chart's object handle.
            Gigasoft.ProEssentials.Api.PEvsetW(RdpRtGraph.PeSpecial.HObject, 3276, BrakeValue, 1);
            Gigasoft.ProEssentials.Api.PEvsetW(RdpRtGraph.PeSpecial.HObject, 3659, TimeValue, 1);


            // RdpRtDataPt counts points plotted in this session; from 480 points onward the
            // chart's manual X scaling is switched off.
            RdpRtDataPt++;

            if (RdpRtDataPt >= 480)
            {
                RdpRtGraph.PeGrid.Configure.ManualScaleControlX = ManualScaleControl.None;
            }

            RdpRtGraph.PeFunction.ReinitializeResetImage();
            RdpRtGraph.Refresh();

            CheckSaerChamberTest();

            // Each reply flips the LED between dark green and light gray, so steady blinking shows
            // replies are arriving.
            if(CommLedTextBox.BackColor == System.Drawing.Color.DarkGreen)
            {
                CommLedTextBox.BackColor = System.Drawing.Color.LightGray;
            }
            else
            {
                CommLedTextBox.BackColor = System.Drawing.Color.DarkGreen;
            }
        }

        /// <summary>
        /// Shows one event recorder reply in the same way as DisplayRoutedRtdData, but without
        /// plotting to the chart.
        /// </summary>
        private void DisplayEventData()
        {
            float[] BrakeValue = new float[5];
            double[] TimeValue = new double[5];

            try
            {
                // The header record keeps each date and time part as a tens field and a Lo units
                // field, e.g. month 1 and monthLo 2 give December; invalid pairs land in the catch
                // below.
                DateTime currentTime = new DateTime(2000 + nforceMsging.EventRecorder.EventRecorderData.fra[Constants.EVENT_RECORD_HEADER].rtcData.year * 10 + nforceMsging.EventRecorder.EventRecorderData.fra[Constants.EVENT_RECORD_HEADER].rtcData.yearLo,
                                                     nforceMsging.EventRecorder.EventRecorderData.fra[Constants.EVENT_RECORD_HEADER].rtcData.month * 10 + nforceMsging.EventRecorder.EventRecorderData.fra[Constants.EVENT_RECORD_HEADER].rtcData.monthLo,
                                                     nforceMsging.EventRecorder.EventRecorderData.fra[Constants.EVENT_RECORD_HEADER].rtcData.day * 10 + nforceMsging.EventRecorder.EventRecorderData.fra[Constants.EVENT_RECORD_HEADER].rtcData.dayLo,
                                                     nforceMsging.EventRecorder.EventRecorderData.fra[Constants.EVENT_RECORD_HEADER].rtcData.hour * 10 + nforceMsging.EventRecorder.EventRecorderData.fra[Constants.EVENT_RECORD_HEADER].rtcData.hourLo,
                                                     nforceMsging.EventRecorder.EventRecorderData.fra[Constants.EVENT_RECORD_HEADER].rtcData.min * 10 + nforceMsging.EventRecorder.EventRecorderData.fra[Constants.EVENT_RECORD_HEADER].rtcData.minLo,
                                                     nforceMsging.EventRecorder.EventRecorderData.fra[Constants.EVENT_RECORD_HEADER].rtcData.sec * 10 + nforceMsging.EventRecorder.EventRecorderData.fra[Constants.EVENT_RECORD_HEADER].rtcData.secLo);

                label105.Text = currentTime.ToString("MMM dd, yyyy hh:mm:ss tt", CultureInfo.CreateSpecificCulture("en-US"));
            }
            catch (Exception exception)
            {
                label105.Text = @"RTC Failure";
                CErrorLog log = new CErrorLog();
                log.Write("WinForm::DisplayEventData Error: " + exception.Message);
            }

            SetEvrColors();
            UpdateEvrAnalog();
            Constants.SERIAL_SETTINGS options;
            options = GetSetupInfo();
            UpdateEvrDisplayData(options.evrMetric, options.pressUnits);

            // The throttle value is read from the analog array at m_iThrottleIndex and cast to
            // UInt16 before it is turned into text.
            PopulateThrottleText((UInt16)Analog[m_iThrottleIndex]);
            EventThrottleIdBox.Text = ThrottleStateTextBox.Text;

            if (CommLedTextBox.BackColor == System.Drawing.Color.DarkGreen)
            {
                CommLedTextBox.BackColor = System.Drawing.Color.LightGray;
            }
            else
            {
                CommLedTextBox.BackColor = System.Drawing.Color.DarkGreen;
            }
        }

	    /// <summary>
	    /// Queues one event response request to the device.
	    /// </summary>
	    private void button24_Click_1(object sender, EventArgs e)
		{
			nforceMsging.PushIntoBuffer(Constants.NFORCE_TX_MSG_ID_EVENT_RESPONSE,nforceMsging.MsgBuf);
		}

		/// <summary>
		/// Exposes the start/stop button text, "Start" or "Stop", which is the session state other
		/// code checks.
		/// </summary>
		public string GetRDPButtonStatus()
		{
			return this.StartRdpBtn.Text;
		}

	    /// <summary>
	    /// Sets the erase button to bVal_; the RDU log button is only touched when the event
	    /// recorder is not integrated, and it can only be enabled when an RDU is present.
	    /// </summary>
	    private void EnableRTDButtons(bool bVal_)
        {
            EraseEventLogBtn.Enabled = bVal_;
            EraseEventLogBtn.Refresh();
            if (!m_bIntegratedEVR)
            {
                if (m_bHasRDU)
                {
                    buttonGetRDULogInfo.Enabled = bVal_;
                }
                else
                {
                    buttonGetRDULogInfo.Enabled = false;
                }
                buttonGetRDULogInfo.Refresh();
            }
        }

        /// <summary>
        /// Stops a running session through the stop path of StartRdpBtn_Click, then disables the
        /// control buttons whether or not a session was running.
        /// </summary>
        public void StopRealTimeActivity()
        {
            if (StartRdpBtn.Text == "Stop")
            {
                StartRdpBtn_Click(null, null);
            }
            EnableControlButtons(false);
        }

        /// <summary>
        /// Toggles real-time activity. Start sets the countdown, resets the display and chart, then
        /// sends the setup requests with pauses between them and enables timer9. Stop first passes
        /// through StopChamberTest and only turns the comm timers off when it returns true. A null
        /// sender suppresses the timeout message box, which matters for internal calls.
        /// </summary>
        public void StartRdpBtn_Click(object sender, EventArgs e)
		{
		    Refresh();
		    // With no open port nothing changes, including the button text.
		    if (!nforceMsging.CheckPort())
		    {
		        MessageBox.Show("No serial port is open", "Commport", MessageBoxButtons.OK,MessageBoxIcon.Warning);
		        return;
		    }

		    if (StartRdpBtn.Text == "Start")
            {
                // Default limit of 60 minutes in milliseconds: 60 * 60 * 1000 = 3,600,000.
                m_fNCorderTimer = (float)(60) * (float)(60) * (float)(1000); //60 min

                if (NcorderMajorVersion == Constants.SW_MAJOR_VERSION_249 ||
                    NcorderMajorVersion == Constants.SW_MAJOR_VERSION_303)
                {
                    //Call with a parameter of non null to not display the 60 minute real time activity 
                    //timeout on the chamber tests.
                    if (sender != null)
                    {
                        String szText = "";
                        if (StartChamberTstBtn.Visible)
                        {
                            szText = String.Format("Real-time activity will stop automatically after {0} minutes.", Constants.SAER_CHAMBER_TEST_TIMEOUT/60);
                        }
                        else
                        {
                            szText = String.Format("Real-time activity will stop automatically after {0} minutes.", 60);
                        }

                        MessageBox.Show(szText, "Real-Time Activity", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    //Set the proper timer for the chamber tests.
                    if (StartChamberTstBtn.Visible)
                    {
                        // When the chamber test button is visible the limit becomes
                        // SAER_CHAMBER_TEST_TIMEOUT seconds times 1000, in milliseconds, to match
                        // the countdown in timer9_Tick.
                        m_fNCorderTimer = (float)(Constants.SAER_CHAMBER_TEST_TIMEOUT) * (float)(1000); //8 hours
                    }



                    labelRealTimeActivityStatus.Text = "Real Time Activity Starting...";
                }
                else
                {
                    labelRealTimeActivityStatus.Text = "Real Time Activity Time Left: NA";
                }
 
                labelRealTimeActivityStatus.Refresh();

                // Buttons are disabled before the long blocking sleeps below so they cannot be
                // clicked during setup.
                EnableRTDButtons(false);
				NcorderGroupBox.Text = "";
				NcorderGroupBox.Refresh();
				StartRdpBtn.Text = "Stop";
				StartRdpBtn.Refresh();

                Constants.SERIAL_SETTINGS options;
                options = GetSetupInfo();
                // The chart's axis label follows the pressure unit in the setup options, matching
                // the kPa conversion in DisplayRoutedRtdData.
                if (options.pressUnits == Constants.PRES_UNITS_KPA)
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
                CommErrCntLbl.Visible = true;

				this.Cursor = Cursors.WaitCursor;
				//We need to wait for the UART DMA to be fully setup for the STRT command 
                //to be recognized by the firmware.
                Thread.Sleep(5000);
				// The sleeps block the UI thread; the setup request, firmware version, EVR data
				// request and time request are queued in this order with fixed waits between them.
				nforceMsging.PushIntoBuffer(15, nforceMsging.MsgBuf);
                Thread.Sleep(500);
				// m_bHasRDU is cleared here, so until it is set again EnableRTDButtons keeps the
				// RDU log button off.
				m_bHasRDU = false;
				nforceMsging.PushIntoBuffer(Constants.NFORCE_TX_MSG_ID_FW_VERSION, nforceMsging.MsgBuf);
                Thread.Sleep(100);
				nforceMsging.PushIntoBuffer(Constants.NFORCE_TX_MSG_ID_EVR_RTD_RESPONSE, nforceMsging.MsgBuf);
                Thread.Sleep(500);
				nforceMsging.PushIntoBuffer(Constants.NFORCE_TX_MSG_ID_TIME, nforceMsging.MsgBuf);
                Thread.Sleep(100);
				// timer9 starts only after the setup burst, so polling begins once the device has
				// been configured.
				timer9.Interval = NCORDER_REAL_TIME_UPDATE_INTERVAL;
				timer9.Enabled = true;
                StartChamberTstBtn.Enabled = true;
				this.Cursor = Cursors.Default;
			    EnableRTDButtons(false);
			}
			else
			{
				// The buttons are re-enabled even when the user chooses to keep a chamber test
				// running.
				EnableRTDButtons(true);
                // When the user declines to stop a running chamber test, the comm timers stay on
                // and the button keeps "Stop". The status label is still updated below.
                if (StopChamberTest())
                {
                    DisableCommTimers();
                    StartRdpBtn.Text = "Start";
                    MissedMsgCount = 0;
                    CommErrCntLbl.Text = "Missed Msg: 0";
                    StartChamberTstBtn.Enabled = false;
                    m_fNCorderTimer = 0;
                }

                // For versions 249 and 303 the label shows the countdown value, which is 0 after a
                // confirmed stop.
                if (NcorderMajorVersion == Constants.SW_MAJOR_VERSION_249 ||
                    NcorderMajorVersion == Constants.SW_MAJOR_VERSION_303)
                {
                    labelRealTimeActivityStatus.Text = "Real Time Activity Time Left: " + m_fNCorderTimer.ToString() + " sec";
                }
			}

			// Both branches pause half a second and then reset the comm LED to idle gray.
			Thread.Sleep(500);

            CommLedTextBox.BackColor = System.Drawing.Color.LightGray;
		}

		/// <summary>
		/// Re-enables timer3, sets payload byte 0 to 2 and queues the RDU rewind operate command;
		/// button26 does the same for fast forward.
		/// </summary>
		private void button25_Click_1(object sender, EventArgs e)
		{
			this.timer3.Enabled = true;
			this.nforceMsging.Payload[0] = 2;
			this.nforceMsging.PushIntoBuffer(Constants.NFORCE_TX_MSG_ID_RDU_REW_OPERATE,this.nforceMsging.MsgBuf);
		}

		private void button26_Click_1(object sender, EventArgs e)
		{
			this.timer3.Enabled = true;
			this.nforceMsging.Payload[0] = 2;
			this.nforceMsging.PushIntoBuffer(Constants.NFORCE_TX_MSG_ID_RDU_FF_OPERATE,this.nforceMsging.MsgBuf);
		}



        /// <summary>
        /// Hides the RDU log info view, then, only when an RDU is present, ends pass-through and
        /// requests the event response with payload byte 0 set to 2.
        /// </summary>
        private void buttonGetRDULogInfo_Click(object sender, EventArgs e)
        {
            DisplayRduLogInfo(false);
            if (m_bHasRDU)
            {
                // PassThru(false) only sends the exit characters and sets the pass-through counter
                // to -1; it does not stop timerPassThru or change buttonPassThru.
                PassThru(false);
                this.timer3.Enabled = true;
                this.nforceMsging.Payload[0] = 2;
                this.nforceMsging.PushIntoBuffer(Constants.NFORCE_TX_MSG_ID_EVENT_RESPONSE, this.nforceMsging.MsgBuf);
            }
        }

		/// <summary>
		/// After confirmation, stops any real-time session, flags the erase, shows the RDU status
		/// form when an RDU is present, queues the erase command and starts the erase retry timer.
		/// </summary>
		private void EraseEventLogBtn_Click_1(object sender, EventArgs e)
		{
			if(MessageBox.Show(@"Are you sure you wish to erase all log memory?", @"Event Recorder Memory Erase", 
				MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
			{
				return;
			}

			// Passing this as sender does not matter here, since sender is only read in the start
			// branch.
			if (StartRdpBtn.Text == "Stop")
			{
				StartRdpBtn_Click(this, null);
			}
		    EnableControlButtons(false);

		    // m_bEraseNCorderLog is set before the erase command is queued.
		    m_bEraseNCorderLog = true;

            if (m_bHasRDU)
		    {
		        PassThru(false);
                m_frmRDUStatus.Init(m_bIntegratedEVR);
                // Show is only called when the status form is hidden, so repeated erases reuse the
                // one window.
                if(m_frmRDUStatus.Visible == false)
                {
                    m_frmRDUStatus.Show(this);
                }
		    }
			this.Cursor = Cursors.WaitCursor;
			StatusTimer.Enabled = true;
			nforceMsging.PushIntoBuffer(Constants.NFORCE_TX_MSG_ID_ERASE_LOGS,nforceMsging.MsgBuf);
            // The RDU log read address is reset to 0 at the same time the erase command is queued.
            nforceMsging.RduLogData.startAddress = 0;
            StartFlashEraseRetryTimer();
        }


        /// <summary>
        /// After a Yes, shows the wait cursor, enables StatusTimer and requests the bad block
        /// table; a No changes nothing.
        /// </summary>
        private void UpdateBbTableBtn_Click_1(object sender, EventArgs e)
        {
            if (MessageBox.Show(@"Are you sure you wish to update the bad block table?", @"Stand Alone Event Recorder Bad Block Table",
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
            {
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            StatusTimer.Enabled = true;
            nforceMsging.PushIntoBuffer(Constants.NFORCE_TX_MSG_ID_GET_BB_TABLE, nforceMsging.MsgBuf);
        }

	    /// <summary>
	    /// With false, leaves pass-through by sending '!' seven times and returns at once. With
	    /// true, enters it only if StopChamberTest allows: it stops the comm timers and real-time
	    /// activity, queues the enable USB message, then sends "h" with pauses before and after.
	    /// </summary>
	    public void PassThru(bool bVal_)
	    {
	        if (!bVal_)
            {
                //Used to stop the pass thru mode
                m_fPassThruTimerCounter = -1;
                // Exactly seven '!' commands are sent back to back with no delay between them.
                for (int i = 0; i < 7; i++)
                {
                    //This response needs to be sent repeatedly for Nforce.exe to exit pass thru mode 
                    nforceMsging.SendNforceCommand(Constants.SERIALNUM_NS, new byte[]{(byte)'!'});
                }
	            return; //DO NOT DO ANYTHING ELSE 
	        }

	        // A chamber test the user keeps running, or whose log file cannot be opened, blocks
	        // entry into pass-through.
	        if(StopChamberTest())
	        {
                DisableCommTimers();
                StopRealTimeActivity();
                StartChamberTstBtn.Enabled = false;
                nforceMsging.PushIntoBuffer(Constants.NFORCE_TX_MSG_ID_ENABLE_USB, nforceMsging.MsgBuf);
                Thread.Sleep(250);
                nforceMsging.SendNforceCommand("h");
                Thread.Sleep(2000);
            }
	    }



        /// <summary>
        /// Enables or disables the session, RDU log and erase buttons together, so none of them can
        /// start traffic while pass-through is active.
        /// </summary>
        private void EnablePassThruButtons(bool bVal_)
        {
            StartRdpBtn.Enabled = bVal_;
            buttonGetRDULogInfo.Enabled = bVal_;
            EraseEventLogBtn.Enabled = bVal_;
        }

		/// <summary>
		/// Toggles pass-through by the button text. Entering asks for confirmation, starts
		/// timerPassThru at a 5 second interval and loads the seconds counter; leaving stops the
		/// timer and sets the counter to -1.
		/// </summary>
		private void buttonPassThru_Click(object sender, EventArgs e)
		{
             
	        if (buttonPassThru.Text == "Pass Thru")
	        {

                if (MessageBox.Show(String.Format("Warning.This will disable NCORDER RDU communications for the duration of the PASS THRU mode which will automatically turn off after {0} minutes.\nDo you wish to continue?", timerPassThru.Interval / (60*1000)), "NCORDER",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    return;
                }

                buttonPassThru.Text = "Stop Pass Thru";
                this.Cursor = Cursors.WaitCursor;
                PassThru(true);
                timerPassThru.Enabled = true;
                // The 5000 ms interval must match the subtraction in timerPassThru_Tick, which
                // divides Interval by 1000 to get seconds per tick.
                timerPassThru.Interval = 5000;
                m_fPassThruTimerCounter = Constants.PTHRU_TIMEOUT_SECONDS;

                this.Cursor = Cursors.Default;
                EnablePassThruButtons(false);

            }
            else
	        {
                buttonPassThru.Text = "Pass Thru";
                PassThru(false);
                timerPassThru.Enabled = false;
                m_fPassThruTimerCounter = -1;
                EnablePassThruButtons(true);
	        }
            // The counter is in seconds, so dividing by 60 gives minutes, e.g. 300 s shows 5.0
            // min.
            labelPassThruStatus.Text = "Pass Thru Time Left: " + (m_fPassThruTimerCounter / 60).ToString("0.0") + " min";
        }

        // Counts the pass through time down by the timer's interval and ends pass through mode,
        // as Stop Pass Thru does, when it runs out.
        private void timerPassThru_Tick(object sender, EventArgs e)
        {
            // Each 5000 ms tick removes 5 seconds, e.g. from 300 s the counter reaches 0 on the
            // 60th tick.
            m_fPassThruTimerCounter -= timerPassThru.Interval / 1000f;
            // Once the counter is zero or less, the click handler sees "Stop Pass Thru" and takes
            // its exit branch.
            if (m_fPassThruTimerCounter > 0)
                labelPassThruStatus.Text = "Pass Thru Time Left: " + (m_fPassThruTimerCounter / 60).ToString("0.0") + " min";
            else
                buttonPassThru_Click(sender, e);
        }

        /// <summary>
        /// PanelSelect is set to the stats selection before StatsForm is built and shown as a modal
        /// dialog.
        /// </summary>
        private void button28_Click(object sender, EventArgs e)
        {
            PanelSelect = Constants.TB_STATS; 
            StatsForm s = new StatsForm(this);
            s.ShowDialog();
        }

		/// <summary>
		/// DisplayFwPopup is set before the firmware version request is queued, then the UI thread
		/// waits 250 ms.
		/// </summary>
		public void button29_Click(object sender, EventArgs e)
		{
            DisplayFwPopup = true;
            this.timer3.Enabled = true;
            this.nforceMsging.PushIntoBuffer(Constants.NFORCE_TX_MSG_ID_FW_VERSION, this.nforceMsging.MsgBuf);
            Thread.Sleep(250);
		}

		/// <summary>
		/// During a download transfer with no serial message pending, forwards a period key press
		/// to the device as the prompt character, echoing it to richTextBox1 when echo is on.
		/// </summary>
		private void Form1_KeyDown(object sender, KeyEventArgs e)
		{
			char key = '0';
			// Handled is set before any check, so every key press is marked handled even when
			// nothing is sent.
			e.Handled = true;
			byte[] B = new byte[5];

			if(FtpState != Constants.DWLD_MODE_XFER)
			{
				return;
			}

            if (SerialMsgType != Constants.SERL_MSG_TYPE_NONE)
            {
                return;
            }

			// Only the main or keypad period key maps to the prompt character; any other key ends
			// here.
			key = (e.KeyCode == Keys.OemPeriod || e.KeyCode == Keys.Decimal) ? SysChrs.PROMPT : '\0';
			if(key != SysChrs.PROMPT)
			{
				return;
			}
			if(!KeypressAllowed)
			{
				return;			
			}

			e.Handled = true;
			B[0] = (byte)key;
			if(EchoChecked)
			{
				richTextBox1.AppendText(Encoding.ASCII.GetString(B));
			}

			nforceMsging.SendNforceCommand(key.ToString());
		}

        /// <summary>
        /// Fills the threshold boxes from the device thresholds; analog slots 0, 1, 3 and 5 are
        /// shown, and speed is divided by 10 before display.
        /// </summary>
        private void DisplayEvrThresholds()
        {
            BcPressThresBox.Text = nforceMsging.EvrThresholds.analog[0].ToString();
            BpPressThresBox.Text = nforceMsging.EvrThresholds.analog[1].ToString();
            SpeedThresBox.Text = (nforceMsging.EvrThresholds.speed / 10).ToString();
            DBVThresBox.Text = nforceMsging.EvrThresholds.analog[3].ToString();
            TEThresBox.Text = nforceMsging.EvrThresholds.analog[5].ToString();
        }

        /// <summary>
        /// Marks a chamber test as running, resets its timer and fault state, loads fixed threshold
        /// text, queues the DAC event message and fixes the chart's Y axis to 40 through 60.
        /// </summary>
        private void StartChamberTest()
        {
            ChamberTestStart = true;
            StartChamberTstBtn.Enabled = false;
            NcorderGroupBox.ForeColor = System.Drawing.Color.MediumBlue;
            // ChamberTestTimer, ChamberFaultDetected and ChamberFault start from zero for each new
            // test.
            ChamberTestTimer = 0;
            ChamberFaultDetected = false;
            ChamberFault = 0;
            BcPressThresBox.Text = "3";
            BpPressThresBox.Text = "3";
            SpeedThresBox.Text = "1";
            DBVThresBox.Text = "400";
            TEThresBox.Text = "400";
            nforceMsging.PushIntoBuffer(Constants.NFORCE_TX_MSG_ID_DAC_EVENT, nforceMsging.MsgBuf);
            Thread.Sleep(100);
            timer9.Interval = NCORDER_REAL_TIME_UPDATE_INTERVAL;
            ComFailCounter = 0;
            RdpRtGraph.PeGrid.Configure.ManualScaleControlY = ManualScaleControl.MinMax;
            RdpRtGraph.PeGrid.Configure.ManualMinY = 40;
            RdpRtGraph.PeGrid.Configure.ManualMaxY = 60;
        }

        /// <summary>
        /// Returns true when no test is running, so callers may go on. For a running test it asks
        /// for confirmation and returns false on No or when the log file will not open, leaving the
        /// test running; otherwise it appends the stop time and a pass or fail line, closes the
        /// file, clears the test state and queues the standard event message.
        /// </summary>
        private bool StopChamberTest()
        {
            if(ChamberTestStart)
            {
                DialogResult Result;
                Result = MessageBox.Show("Are you sure you wish to stop recording the Chamber Test", "Chamber Test", MessageBoxButtons.YesNo);
                if (Result == DialogResult.No)
                {
                    return false;
                }
                FileStream ChamberTestStream;
                byte[] B = new byte[100];
                ASCIIEncoding encoding = new ASCIIEncoding();
                                fhandle = new cFileHandle();
                if (!fhandle.Open(ChamberTestFileName, out ChamberTestStream, 1))
                {
                    MessageBox.Show("Chamber Test Log File Error", "File", MessageBoxButtons.OK,MessageBoxIcon.Warning);
                    return false;
                }

                string szTemp = "\r\n\r\nChamber Test Stop: " + DateTime.Now.ToString() + "\r\n\r\n";
                B = encoding.GetBytes(szTemp);
                fhandle.Write(ChamberTestStream, (uint)B.Length, B);
                // The result line depends only on ChamberFaultDetected.
                if (ChamberFaultDetected)
                {
                    szTemp = "Test Failed";
                }
                else
                {
                    szTemp = "Test Passed";
                }
                B = encoding.GetBytes(szTemp);
                fhandle.Write(ChamberTestStream, (uint)B.Length, B);
                fhandle.Close(ChamberTestStream);

                timer9.Interval = NCORDER_REAL_TIME_UPDATE_INTERVAL;
                ChamberTestStart = false;
                NcorderGroupBox.ForeColor = System.Drawing.Color.Black;
                CommErrCntLbl.Visible = false;

                // The standard event message is only queued after the log file has been written
                // and closed.
                nforceMsging.PushIntoBuffer(Constants.NFORCE_TX_MSG_ID_STD_EVENT, nforceMsging.MsgBuf);
                Thread.Sleep(100);

                return true;
            }
            return true;
        }

        /// <summary>
        /// Asks for a log file name through Form2, clears ChamberTestStart, and starts a new test
        /// only when the returned name is not empty.
        /// </summary>
        private void StartChamberTstBtn_Click(object sender, EventArgs e)
        {
            PanelSelect = Constants.TIMES_SELECTION;

            Form2 NameForm = new Form2(this);
            NameForm.ShowDialog();

            ChamberTestStart = false;

            ChamberTestFileName = NameForm.GetChamberTestFileName();

            //Only attempt to start chamber test is the file name is not null
            if (ChamberTestFileName != "")
            {
                // The chamber test relies on real-time polling; StartChamberTstBtn is only enabled
                // while a session runs.
                StartChamberTest();
            }
        }
	}
}
