using NALYSIS.FileIO;
using NALYSIS.GUI;
using System;

namespace NALYSIS.ProtocolLayer
{

    /// <summary>
    /// This class takes care of the downloading of the log from the
    /// Nalysis device.
    /// </summary>
    internal class CProtocolActuatorLog : CProtocolBase
    {
        public enum DOWNLOAD_TYPE { FULL = 0, DATE_RANGE }
        public enum STATE
        {
            NONE = 0,
            GET_FW_VERSION,
            RAISE_BAUD_RATE,
            LOWER_BAUD_RATE,
            GET_ENG_CONFIG_VERSION,
            GET_FAULT_TABLE,
            GET_FAULTS,
            GET_STATS_TABLE,
            GET_STATS,
            GET_SETUP,
            GET_ENG_CONFIG,
            GET_LR_CONFIG,
            GET_ACT_CONFIG,
            GET_ELVENO_CONFIG,
            GOV_LOG_PAGES,
            GOV_LOG1_INFO,
            GOV_LOG1_NAMES,
            GOV_LOG_PAGE_TIME,
            START_DOWNLOAD,
            TOTAL_STEPS // MUST ALWAYS BE LAST
        };

        /// <summary>
        /// Same retry policy as the configuration protocol: two resends, two seconds apart.
        /// </summary>
        private const int MAX_ATTEMPTS = 2;
        private const int REQUEST_TIME_INTERVAL = 2000; // ms between retry attempt

        /// <summary>
        /// This is static, so the header-written flag is shared by every instance. Start clears it
        /// after the first request has already been sent.
        /// </summary>
        static bool m_headerwritestatus = false;
        public static bool AutoBaudChecked = true;

        uint m_iTargetBaudRate;
        public uint GetTargetBaudRate() { return m_iTargetBaudRate; } // get the target baud rate for logging
        public void SetTargetBaudRate(uint TargetBaudRate) { m_iTargetBaudRate = TargetBaudRate; } // set the target baud rate for logging
        
        public static void Set_AutoBaudCheckedFlag() { AutoBaudChecked = true; }
        public static void Clear_AutoBaudCheckedFlag() { AutoBaudChecked = false; }
        public static bool Getheaderwritestatus() { return m_headerwritestatus; }
        public static void Setheaderwritestatus(bool value) { m_headerwritestatus = value; }

        STATE m_iState = STATE.NONE;
        private ushort m_iCommand;

        /// <summary>
        /// Is it a date range or full download that is needed.
        /// </summary>
        private bool m_bIsDownloadData;
        private bool m_bIsDateRange;

        /// <summary>
        /// Initializes and declares thread settings.
        /// </summary>
        public void Init()
        {
            m_bIsDownloadData = false;
            m_bIsDateRange = false;

            m_thread = new System.Threading.Thread(WaitForResponse);
            m_thread.Start(this);
            m_waitHandle.Reset();
        }

        /// <summary>
        /// Starts the first request attempt to the actuator.
        /// </summary>
        /// <param name="bIsDownloadData_">bool: Whether the log data is to be downloaded.</param>
        /// <param name="bIsDateRange_">bool: Whether a date range download is wanted.</param>
        public void Start(bool bIsDownloadData_, bool bIsDateRange_)
        {
            m_bIsDownloadData = bIsDownloadData_;
            m_bIsDateRange = bIsDateRange_;
            m_bResponseReceived = false;
            m_iAttempts = 0;
            m_iState = STATE.GET_FW_VERSION;
            SendMessage();

            m_headerwritestatus = false;
        }

        /// <summary>
        /// Checks to see if the log data is to be downloaded.
        /// </summary>
        /// <returns>bool: True if the log data is to be downloaded, false if not.</returns>
        public bool IsDownloadData()
        {
            return m_bIsDownloadData;
        }

        public bool IsDateRange()
        {
            return m_bIsDateRange;
        }

        /// <summary>
        /// The number of attempts that were made before the message
        /// has been responded to and processed.
        /// </summary>
        /// <returns>int: The attempts made to check for confirmation.</returns>
        public int GetAttempts()
        {
            return m_iAttempts;
        }

        /// <summary>
        /// Infinite loop thread to check to see if the actuator
        /// message was responded by the actuator. Otherwise,
        /// it retries to the maximum amount of attempts when the time
        /// interval has passed. The interval is set by REQUEST_TIME_INTERVAL.
        /// </summary>
        /// <param name="obj"></param>
        private void WaitForResponse(object obj)
        {
            CProtocolActuatorLog thisClass = (CProtocolActuatorLog)obj;

            while (true)
            {
                thisClass.m_waitHandle.WaitOne();

                if (thisClass.m_bUnloading == true) break;

                // A baud-rate change gets only a one-second wait before the retry handling runs.
                if (m_iState == STATE.RAISE_BAUD_RATE) System.Threading.Thread.Sleep(1000); // wait at least 1 second to give time for actuator to wake up
                else System.Threading.Thread.Sleep(REQUEST_TIME_INTERVAL);

                if (thisClass.m_bResponseReceived == false)
                {
                    if (thisClass.m_iState != STATE.NONE)
                    {
                        thisClass.m_iAttempts++;

                        // A baud-change state that gives up reopens the port at the new rate,
                        // trying up to three times. Success resets the attempt count, and the
                        // handle is set so the loop keeps polling.
                        if (thisClass.m_iAttempts > MAX_ATTEMPTS)  // After reaching the max attempts, reopen the port for baud rate changes
                        {
                            thisClass.m_waitHandle.Reset();

                            if (thisClass.m_iState == STATE.RAISE_BAUD_RATE)
                            {
                                m_waitHandle.Set();
                                string sPort = thisClass.m_nforceMsging.GetCOMPort();
                                string sBaudRate = 230400u.ToString();

                                for (int iTry = 0; iTry < 3; iTry++)
                                {
                                    thisClass.m_nforceMsging.ClosePort();
                                    if (thisClass.m_nforceMsging.OpenPort(sPort, sBaudRate) == "OK")
                                    {
                                        thisClass.m_iAttempts = 0;
                                        break;
                                    }
                                }
                            }
                            else if (thisClass.m_iState == STATE.LOWER_BAUD_RATE)
                            {
                                m_waitHandle.Set();
                                string sPort = thisClass.m_nforceMsging.GetCOMPort();
                                string sBaudRate = 115200u.ToString();

                                for (int iTry = 0; iTry < 3; iTry++)
                                {
                                    thisClass.m_nforceMsging.ClosePort();
                                    if (thisClass.m_nforceMsging.OpenPort(sPort, sBaudRate) == "OK")
                                    {
                                        thisClass.m_iAttempts = 0;
                                        break;
                                    }
                                }
                            }
                        }
                        else // Retry
                        {
                            // A silent baud-raise retry does not resend the baud command. It moves
                            // straight on to the engine config version at the current port
                            // settings.
                            if (thisClass.m_iState == STATE.RAISE_BAUD_RATE)
                            {
                                m_waitHandle.Set(); // set the main queue
                                // These lines use the instance fields directly rather than
                                // thisClass. This is the same object, because Init passes this to
                                // the thread.
                                m_iState = STATE.GET_ENG_CONFIG_VERSION;
                                m_iCommand = 0x100B;
                                SendMessage();
                            }
                            else if (thisClass.m_iState == STATE.LOWER_BAUD_RATE)
                            {
                                m_waitHandle.Set(); // set the main queue
                                m_iState = STATE.LOWER_BAUD_RATE;
                                m_iCommand = 0xBEEF;
                                SendMessage();
                            }
                            else
                            {
                                thisClass.SendMessage();
                            }
                        }
                    } // if != NONE
                } // if response not received yet
            } // forever
        } // WaitForResponse

        /// <summary>
        /// This formats and sends the message to the actuator based
        /// on the current state.
        /// </summary>
        public override void SendMessage()
        {
            const int MAX_CMD_BUFFER = 1056;
            byte[] outData = new byte[MAX_CMD_BUFFER];
            byte[] sendPortion = new byte[4];
            uint i;
            int iEcc;

            m_bResponseReceived = false;

            uint iLength = 4;

            // Header
            outData[0] = 0x10;
            outData[1] = 0x02;

            // Firmware version request
            if (m_iState == STATE.GET_FW_VERSION)
            {
                m_nforceMsging.ConvertToBuffer16(0x5558, out sendPortion);
                sendPortion.CopyTo(outData, 4);
                iLength = 6;
            }
            // Raise Baud Rate
            else if (m_iState == STATE.RAISE_BAUD_RATE)
            {
                m_nforceMsging.ConvertToBuffer16(0xBEEF, out sendPortion);
                sendPortion.CopyTo(outData, 4);

                // Only 115200 and 230400 are sent. Any other target rate falls back to 115200.
                if (m_iTargetBaudRate == 115200)
                    m_nforceMsging.ConvertToBuffer32(115200, out sendPortion);
                else if (m_iTargetBaudRate == 230400)
                    m_nforceMsging.ConvertToBuffer32(230400, out sendPortion);
                else
                    m_nforceMsging.ConvertToBuffer32(115200, out sendPortion);

                sendPortion.CopyTo(outData, 6);
                // The command plus the four-byte rate sit after the header, so iLength is 4 + 8 =
                // 12 and the length field is 14.
                iLength += 8;
            }
            // Lower Baud Rate
            else if (m_iState == STATE.LOWER_BAUD_RATE)
            {
                m_nforceMsging.ConvertToBuffer16(0xBEEF, out sendPortion);
                sendPortion.CopyTo(outData, 4);

                if(m_iTargetBaudRate == 115200)
                    m_nforceMsging.ConvertToBuffer32(115200, out sendPortion);
                else if (m_iTargetBaudRate == 230400)
                    m_nforceMsging.ConvertToBuffer32(230400, out sendPortion);
                else
                    m_nforceMsging.ConvertToBuffer32(115200, out sendPortion);

                sendPortion.CopyTo(outData, 6);
                iLength += 8;
            }
            else if (m_iState == STATE.GET_ENG_CONFIG_VERSION)
            {
                m_nforceMsging.ConvertToBuffer16(0x100B, out sendPortion);
                sendPortion.CopyTo(outData, 4);
                iLength = 6;
            }
            else if (m_iState == STATE.GET_FAULT_TABLE)
            {
                m_nforceMsging.ConvertToBuffer16(0x1010, out sendPortion);
                sendPortion.CopyTo(outData, 4);
                iLength = 6;
            }
            else if (m_iState == STATE.GET_FAULTS)
            {
                m_nforceMsging.ConvertToBuffer16(0x1011, out sendPortion);
                sendPortion.CopyTo(outData, 4);
                iLength = 6;
            }
            else if (m_iState == STATE.GET_STATS_TABLE)
            {
                m_nforceMsging.ConvertToBuffer16(0x1020, out sendPortion);
                sendPortion.CopyTo(outData, 4);
                iLength = 6;
            }
            else if (m_iState == STATE.GET_STATS)
            {
                m_nforceMsging.ConvertToBuffer16(0x1021, out sendPortion);
                sendPortion.CopyTo(outData, 4);
                iLength = 6;
            }
            else if (m_iState == STATE.GET_SETUP)
            {
                m_nforceMsging.ConvertToBuffer16(0x1001, out sendPortion);
                sendPortion.CopyTo(outData, 4);
                iLength = 6;
            }
            else if (m_iState == STATE.GET_ENG_CONFIG)
            {
                m_nforceMsging.ConvertToBuffer16(0x1009, out sendPortion);
                sendPortion.CopyTo(outData, 4);
                iLength = 6;
            }
            else if (m_iState == STATE.GET_ELVENO_CONFIG)
            {
                m_nforceMsging.ConvertToBuffer16(0x1022, out sendPortion);
                sendPortion.CopyTo(outData, 4);
                iLength = 6;
            }
            else if (m_iState == STATE.GET_LR_CONFIG)
            {
                m_nforceMsging.ConvertToBuffer16(0x100C, out sendPortion);
                sendPortion.CopyTo(outData, 4);
                iLength = 6;
            }
            else if (m_iState == STATE.GET_ACT_CONFIG)
            {
                m_nforceMsging.ConvertToBuffer16(0x100E, out sendPortion);
                sendPortion.CopyTo(outData, 4);
                iLength = 6;
            }
            else if (m_iState == STATE.GOV_LOG_PAGES)
            {
                m_nforceMsging.ConvertToBuffer16(0xA002, out sendPortion);
                sendPortion.CopyTo(outData, 4);
                iLength = 6;
            }
            else if (m_iState == STATE.GOV_LOG_PAGE_TIME)
            {
                // The page-time request is built only after a download range is armed. Otherwise
                // no command bytes are written, and only the header and CRC are sent.
                if (Form1.SerialMsgType != 0 && Form1.MonitorDownload != 0)
                {
                    m_nforceMsging.ConvertToBuffer16(0xA003, out sendPortion);
                    sendPortion.CopyTo(outData, 4);
                    iLength = 6;
                }
            }
            else if (m_iState == STATE.GOV_LOG1_INFO)
            {
                m_nforceMsging.ConvertToBuffer16(0xA000, out sendPortion);
                sendPortion.CopyTo(outData, 4);
                iLength = 6;
            }
            else if (m_iState == STATE.GOV_LOG1_NAMES)
            {
                m_nforceMsging.ConvertToBuffer16(0xA001, out sendPortion);
                sendPortion.CopyTo(outData, 4);
                iLength = 6;
            }
            else 
            {
                m_nforceMsging.ConvertToBuffer16(0x5558, out sendPortion);
                sendPortion.CopyTo(outData, 4);
                iLength = 6;
            }

            i = iLength + 2;
            outData[2] = (byte)((i & 0xFF00) >> 8);
            outData[3] = (byte)(i & 0xFF);

            // Error Check
            ERRORCHECK.cErrorCheck cec = new ERRORCHECK.cErrorCheck();
            iEcc = cec.Xmodem_crc((int)iLength, 65535, outData);
            outData[iLength++] = (byte)((iEcc & 0xff00) >> 8);
            outData[iLength++] = (byte)(iEcc & 0xff);

            // Send
            m_nforceMsging.SendNforceCommand(iLength, outData);
            m_waitHandle.Set();
        } // SendMessage()

        /// <summary>
        /// Message has been received so now the state is updated and actuator 
        /// is recontacted to go onto next step.
        /// </summary>
        public override void HasResponded()
        {
            m_bResponseReceived = true;
            m_iAttempts = 0;

            if (m_iState == STATE.GET_FW_VERSION)
            {
                string sActuatorVersion = CWinGovRealTimeLog.GetFWVersion();
                // Characters 10 and 11 of the version string are read as a two-digit number. This
                // throws if the string is shorter or those characters are not digits.
                UInt16 iUpdatePart = Convert.ToUInt16(String.Format("{0}{1}", sActuatorVersion[10], sActuatorVersion[11]));
                // These firmware versions are the ones offered the 230400 baud attempt, and only
                // when AutoBaudChecked is set. All others continue at the current rate.
                if ((iUpdatePart > 15 && String.Compare(sActuatorVersion, 0, "820-0441", 0, 8) == 0)
                    || sActuatorVersion.Contains("820-0315")
                    || sActuatorVersion.Contains("820-0247")
                    || ((String.Compare(sActuatorVersion, 0, "820-0441-t", 0, 10) >= 0) 
                        && iUpdatePart == 15
                        && sActuatorVersion.Contains("820-0441")))
                {
                    if (AutoBaudChecked)
                    {  // Auto Baud Rate Check: attempt a 230400 baud connection to see if it's possible to increase baud rate
                        m_iTargetBaudRate = 230400;
                        m_iCommand = 0xBEEF;
                        m_iState = STATE.RAISE_BAUD_RATE;
                        SendMessage();
                    }
                    else
                    {
                        m_iState = STATE.GET_ENG_CONFIG_VERSION;
                        SendMessage();
                    }
                }
                else
                {
                    m_iState = STATE.GET_ENG_CONFIG_VERSION;
                    SendMessage();
                }
            }
            else if (m_iState == STATE.RAISE_BAUD_RATE)
            {
                m_iState = STATE.GET_ENG_CONFIG_VERSION;
                SendMessage();
            }
            else if (m_iState == STATE.GET_ENG_CONFIG_VERSION)
            {
                m_iState = STATE.GET_FAULT_TABLE;
                SendMessage();
            }
            else if (m_iState == STATE.GET_FAULT_TABLE)
            {
                m_iState = STATE.GET_FAULTS;
                SendMessage();
            }
            else if (m_iState == STATE.GET_FAULTS)
            {
                string sVersion = CWinGovRealTimeLog.GetFWVersion();
                // These firmware versions skip the stats, setup, engine, LR and actuator
                // configuration steps and read the ELVENO configuration instead.
                if (sVersion.Contains("820-0583")
                    || sVersion.Contains("820-0315")
                    || sVersion.Contains("820-0247"))
                {
                    m_iState = STATE.GET_ELVENO_CONFIG; // EVK ELVENO CONFIGURATION TABLE
                }
                else
                {
                    m_iState = STATE.GET_STATS_TABLE;
                }
                SendMessage();
            }
            else if (m_iState == STATE.GET_STATS_TABLE)
            {
                m_iState = STATE.GET_STATS;
                SendMessage();
            }
            else if (m_iState == STATE.GET_STATS)
            {
                m_iState = STATE.GET_SETUP;
                SendMessage();
            }
            else if (m_iState == STATE.GET_SETUP)
            {

                m_iState = STATE.GET_ENG_CONFIG;
                SendMessage();
            }
            else if (m_iState == STATE.GET_ENG_CONFIG)
            {
                m_iState = STATE.GET_LR_CONFIG;
                SendMessage();
            }
            else if (m_iState == STATE.GET_ELVENO_CONFIG)
            {
                m_iState = STATE.GOV_LOG1_INFO;
                SendMessage();
            }
            else if (m_iState == STATE.GET_LR_CONFIG)
            {
                m_iState = STATE.GET_ACT_CONFIG;
                SendMessage();
            }
            else if (m_iState == STATE.GET_ACT_CONFIG)
            {
                m_iState = STATE.GOV_LOG1_INFO;
                SendMessage();
            }
            else if (m_iState == STATE.GOV_LOG1_INFO)
            {
                m_iState = STATE.GOV_LOG1_NAMES;
                SendMessage();
            }
            else if (m_iState == STATE.GOV_LOG1_NAMES)
            {
                // In a date-range download the state stays on GOV_LOG1_NAMES with the handle
                // reset. The caller then moves the state on through SetState.
                if (IsDateRange() == true)
                {
                    m_waitHandle.Reset();
                }
                else
                {
                    // In a full download the flags are armed right away and the protocol goes
                    // idle.
                    Form1.MonitorDownload = 1;
                    Form1.SerialMsgType = 2;
                    m_iState = STATE.NONE;
                    m_waitHandle.Reset();
                }
            }
        }

        /// <summary>
        /// Gets the current state of the log protocol.
        /// </summary>
        /// <returns>STATE: The current state.</returns>
        public STATE GetState()
        {
            return m_iState;
        }

        /// <summary>
        /// Sets the new state when the select was not returned.
        /// </summary>
        /// <param name="newState"></param>
        public void SetState(STATE newState)
        {
            m_iState = newState;
        }

        /// <summary>
        /// If an error occurs from a response where the select states
        /// was not returned, the state is moved back one step
        /// to retry it.
        /// </summary>
        /// <returns></returns>
        public STATE RetryState()
        {
            // The previous state is returned, and the stored state moves back one entry in
            // declaration order. This is a step back in the enum, which is not always the previous
            // step of the actual sequence.
            STATE i = m_iState;

            m_iState--;

            return i;
        }
    } // class
} // namespace
