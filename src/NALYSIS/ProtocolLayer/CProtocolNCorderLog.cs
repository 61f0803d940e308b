/*
 * Drives the handshake that comes before an NCorder log download, as a state machine. Init starts
 * the worker thread, and Start sends the firmware-version query. Each HasResponded call advances
 * the state and sends the next command: an optional raise to 230400 bps, then config info, then
 * for date-range downloads a page-range query and a page-dates command carrying bank and page
 * numbers. The worker sleeps for a time that depends on the state and resends the current command
 * on silence. Past the retry limit, the state decides whether it falls back, keeps waiting or
 * cancels through OnCancelNCorderDateRangeDownload. m_iState, m_iCommand, m_bResponseReceived and
 * m_waitHandle are shared between HasResponded's caller and the worker.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using NALYSIS.GUI;

namespace NALYSIS.ProtocolLayer
{
    public class CProtocolNCorderLog : CProtocolBase
    {
        public delegate void dgCancelDownloadEventRaiser();

        public enum DOWNLOAD_TYPE
        {
            FULL,
            DATE_RANGE,
            SINCE_LAST_DOWNLOAD
        }

        public enum STATE
        {
            GET_FW_VERSION,
            /// <summary>
            /// Has the same value as GET_FW_VERSION, so both names select the same switch case.
            /// </summary>
            GET_FW_HW_VERSION = GET_FW_VERSION,  // the version reply answers this step
            RAISE_BAUD_RATE,
            CONFIG_INFO,
            PAGE_RANGE,
            PAGE_DATES,
            NONE
        }

        private const int MAX_ATTEMPTS = 3;
        /// <summary>
        /// Used only by the PAGE_DATES branch, which allows more silent waits than MAX_ATTEMPTS
        /// before cancelling.
        /// </summary>
        private const int MAX_DATE_RANGE_ATTEMPTS = 6;

        private uint m_iPageStart;
        private uint m_iPageCurrent;
        private uint m_iPageEnd;
        private uint m_iPageWrap;
        private uint m_iPageCounter;
        private ushort m_iCommand;
        private int m_iFlashBank;
        private STATE m_iState;
        private uint m_iTargetBaudRate;
        /// <summary>
        /// Chooses 48863 instead of 20490 as the page-range query.
        /// </summary>
        private bool m_bHasRDU;
        private DOWNLOAD_TYPE m_iDownloadType;
        /// <summary>
        /// While true, PAGE_DATES timeouts neither resend nor cancel.
        /// </summary>
        private bool m_bDateRangeWindow;

        /// <summary>
        /// Static, so one setting applies to every instance; when false, the baud-rate raise is
        /// skipped.
        /// </summary>
        public static bool AutoBaudChecked = true;

        public static void Set_AutoBaudCheckedFlag()
        {
            AutoBaudChecked = true;
        }

        public static void Clear_AutoBaudCheckedFlag()
        {
            AutoBaudChecked = false;
        }

        public CProtocolNCorderLog()
        {
            m_iAttempts = 0;
            m_iAttemptsBeforeGivingUpCompletely = 0;
            m_bResponseReceived = true;
            m_iPageStart = 0;
            m_iPageEnd = 0;
            m_iPageWrap = 0;
            m_iPageCounter = 0;
            m_iFlashBank = 0;
            m_iTargetBaudRate = (uint)NFORCE_BAUD_RATE.BPS_115200;
            m_bHasRDU = false;
            m_iDownloadType = DOWNLOAD_TYPE.FULL;
        }

        public event dgCancelDownloadEventRaiser OnCancelNCorderDateRangeDownload = null;

        public void Init()
        {
            m_thread = new Thread(WaitForResponse);
            m_thread.Start(this);
            // Reset so the worker blocks until Start signals it.
            m_waitHandle.Reset();
            m_iState = STATE.NONE;
            // This bank number is the first value of the 48876 payload.
            m_iFlashBank = 1;
            m_bDateRangeWindow = false;
        }
        
        public override void Start()
        {
            // Signalled before sending, so a missing version reply is timed from this call.
            m_waitHandle.Set();
            m_iState = STATE.GET_FW_VERSION;
            m_iCommand = 21848;
            SendMessage(m_iCommand);
        }

        public void SetDownloadType(DOWNLOAD_TYPE dt_)
        {
            m_iDownloadType = dt_;
        }

        public uint GetTargetBaudRate()
        {
            return m_iTargetBaudRate;
        }

        public void SetPages(uint iStart_, uint iCurrent_, uint iEnd_, uint iWrap_)
        {
            // The counter starts at the first page and is compared with m_iPageEnd while
            // PAGE_RANGE waits.
            m_iPageStart = m_iPageCounter = iStart_;
            m_iPageCurrent = iCurrent_;
            m_iPageEnd = iEnd_;
            m_iPageWrap = iWrap_;
        }

        public void GetPages(out uint iStart_, out uint iCurrent_, out uint iEnd_, out uint iWrap_)
        {
            iStart_ = m_iPageStart;
            iCurrent_ = m_iPageCurrent;
            iEnd_ = m_iPageEnd;
            iWrap_ = m_iPageWrap;
        }

        /// <summary>
        /// A plain command ends at iTotalDataNumber 10, so 12 bytes are sent. 48878 adds the target
        /// rate at bytes 6-9 for a total of 12, so 14 bytes are sent. 48876 adds bank, start,
        /// current, end and wrap as five 32-bit values at bytes 6-25 for a total of 26, so 28 bytes
        /// are sent.
        /// </summary>
        private void SendMessage(ushort iCommand_)
        {
            byte[] trame = new byte[1056];
            byte[] tmp = new byte[4];

            // Cleared before sending, so a reply that arrives during the send is not overwritten.
            m_bResponseReceived = false;
            trame[0] = 16;
            trame[1] = 2;
            m_nforceMsging.ConvertToBuffer16(iCommand_, out tmp);
            tmp.CopyTo(trame, 4);
            uint iTotalDataNumber = 4;
                        
            if (iCommand_ == 48876)
            {
                m_nforceMsging.ConvertToBuffer32((uint)m_iFlashBank, out tmp);
                tmp.CopyTo(trame, 6);
                m_nforceMsging.ConvertToBuffer32((uint)m_iPageStart, out tmp);
                tmp.CopyTo(trame, 10);
                m_nforceMsging.ConvertToBuffer32((uint)m_iPageCurrent, out tmp);
                tmp.CopyTo(trame, 14);
                m_nforceMsging.ConvertToBuffer32((uint)m_iPageEnd, out tmp);
                tmp.CopyTo(trame, 18);
                m_nforceMsging.ConvertToBuffer32((uint)m_iPageWrap, out tmp);
                tmp.CopyTo(trame, 22);
                iTotalDataNumber += (2 + 4 + 4 + 4 + 4 + 4);
            }
            else if (iCommand_ == 48878)
            {
                // Only 115200 and 230400 are sent; any other target falls back to 115200.
                if (m_iTargetBaudRate == (uint)NFORCE_BAUD_RATE.BPS_115200)
                    m_nforceMsging.ConvertToBuffer32((uint)NFORCE_BAUD_RATE.BPS_115200, out tmp);
                else if (m_iTargetBaudRate == (uint)NFORCE_BAUD_RATE.BPS_230400)
                    m_nforceMsging.ConvertToBuffer32((uint)NFORCE_BAUD_RATE.BPS_230400, out tmp);
                else
                    m_nforceMsging.ConvertToBuffer32((uint)NFORCE_BAUD_RATE.BPS_115200, out tmp);
                tmp.CopyTo(trame, 6);
                iTotalDataNumber += (2 + 2 + 4);
            }
            else
            {
                iTotalDataNumber += (2 + 4);
            }

            uint iMsgLen = iTotalDataNumber + 2;
            trame[2] = (byte)((iMsgLen & 0xFF00) >> 8);
            trame[3] = (byte)(iMsgLen & 0x00FF);

            ERRORCHECK.cErrorCheck err_chk = new ERRORCHECK.cErrorCheck();
            // CRC over bytes 0 to iTotalDataNumber-1, appended high byte first; the
            // post-increments leave iTotalDataNumber as the full send length.
            int iCRC = err_chk.Xmodem_crc((int)iTotalDataNumber, 0xFFFF, trame);

            trame[iTotalDataNumber++] = (byte)((iCRC & 0xFF00) >> 8);
            trame[iTotalDataNumber++] = (byte)(iCRC & 0x00FF);

            m_nforceMsging.SendNforceCommand(iTotalDataNumber, trame);
        }

        private void WaitForResponse(object obj)
        {
            CProtocolNCorderLog protocol = (CProtocolNCorderLog)obj;

            while (true)
            {
                protocol.m_waitHandle.WaitOne();

                if (protocol.m_bUnloading == true)
                    break;

                // Config info gets 2 s, the rate change 1 s and every other state 5 s before a
                // missing reply counts.
                if (m_iState == STATE.CONFIG_INFO)
                    Thread.Sleep(2000);
                else if (m_iState == STATE.RAISE_BAUD_RATE)
                    Thread.Sleep(1000);
                else
                    Thread.Sleep(5000);

                if (protocol.m_bResponseReceived == false)
                {
                    protocol.m_iAttempts++;

                    // Attempts 1 and 2 resend the current command; from the third silent wait on,
                    // the state decides.
                    if (protocol.m_iAttempts < MAX_ATTEMPTS)
                    {
                        m_waitHandle.Set();
                        SendMessage(m_iCommand);
                    }
                    else if (protocol.m_iState == STATE.RAISE_BAUD_RATE)
                    {
                        // If the device ignores the rate change, the port stays at the current
                        // rate and the handshake moves on to config info.
                        m_waitHandle.Set();
                        m_iState = STATE.CONFIG_INFO;
                        m_iCommand = 48848;
                        SendMessage(m_iCommand);
                    }
                    else if (protocol.m_iState == STATE.PAGE_RANGE)
                    {
                        // Page range only keeps waiting, without resending, while m_iPageCounter
                        // is below m_iPageEnd.
                        if (m_iPageCounter < m_iPageEnd)
                        {
                            m_waitHandle.Set();
                        }
                    }
                    else if (m_iState == STATE.PAGE_DATES)
                    {
                        // Attempts 3 to 7 resend here unless the date-range window is open. The
                        // seventh silent wait sends once more and then cancels, about 35 s after
                        // the first send.
                        if (m_bDateRangeWindow == false)
                        {
                            m_waitHandle.Set();
                            SendMessage(m_iCommand);
                        }

                        if (protocol.m_iAttempts > MAX_DATE_RANGE_ATTEMPTS)
                        {
                            if (m_bDateRangeWindow == false)
                            {
                                m_iState = STATE.NONE;
                                m_waitHandle.Reset();
                                MessageBox.Show("No Date Range feature available.",
                                                "Date Range Download",
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Information);
                                OnCancelNCorderDateRangeDownload();
                            }
                        }
                    }
                    else if (m_iState == STATE.GET_FW_VERSION)
                    {
                        // Three missed version replies end the handshake: the state returns to
                        // NONE, the worker parks, and the download is cancelled through the same
                        // event.
                        m_iState = STATE.NONE;
                        m_waitHandle.Reset();
                        MessageBox.Show("No FW Version detected. Download will not continue.",
                                        "NCorder/RDU Validation",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                        OnCancelNCorderDateRangeDownload();
                    }
                }
            }
        }

        public override void HasResponded()
        {
            m_bResponseReceived = true;
            m_iAttempts = 0;

            STATE state = m_iState;

            switch (state)
            {
                case STATE.GET_FW_VERSION:
                    m_waitHandle.Set();

                    // Any major version other than 249, with AutoBaudChecked set, tries 230400;
                    // otherwise config info is requested at the current rate.
                    if (Form1.publicNcorderMajorVersion != 249 && AutoBaudChecked == true)
                    {
                        m_iTargetBaudRate = (uint)NFORCE_BAUD_RATE.BPS_230400;
                        m_iCommand = 48878;
                        SendMessage(m_iCommand);
                        m_iState = STATE.RAISE_BAUD_RATE;
                    }
                    else
                    {
                        m_iState = STATE.CONFIG_INFO;
                        m_iCommand = 48848;
                        SendMessage(m_iCommand);
                    }
                    break;

                case STATE.RAISE_BAUD_RATE:
                    // After the device acknowledges, the local port is reopened at the target
                    // rate, up to MAX_ATTEMPTS tries, and only a successful open moves on to
                    // config info.
                    string strPort = m_nforceMsging.GetCOMPort();
                    string strBaudrate = m_iTargetBaudRate.ToString();

                    for (int i = 0; i < MAX_ATTEMPTS; ++i)
                    {
                        m_nforceMsging.ClosePort();
                        
                        if (m_nforceMsging.OpenPort(strPort, strBaudrate) == "OK")
                        {
                            m_waitHandle.Set();
                            m_iState = STATE.CONFIG_INFO;
                            m_iCommand = 48848;
                            SendMessage(m_iCommand);
                            break;
                        }
                    }
                    break;

                case STATE.CONFIG_INFO:
                    // Date-range downloads query the page range first; full and since-last
                    // downloads go straight to PAGE_DATES without sending anything here.
                    if (m_iDownloadType == DOWNLOAD_TYPE.DATE_RANGE)
                    {
                        m_waitHandle.Set();

                        if (m_bHasRDU == true)
                            m_iCommand = 48863;
                        else
                            m_iCommand = 20490;

                        SendMessage(m_iCommand);
                        m_iState = STATE.PAGE_RANGE;
                    }
                    else // download type == FULL or SINCE_LAST_DOWNLOAD
                    {
                        m_iState = STATE.PAGE_DATES;
                    }
                    break;

                case STATE.PAGE_RANGE:
                    m_iState = STATE.PAGE_DATES;
                    m_waitHandle.Set();
                    // Sends the page numbers from SetPages together with m_iFlashBank.
                    m_iCommand = 48876;
                    SendMessage(m_iCommand);
                    break;

                case STATE.PAGE_DATES:
                    // The handshake is complete, and parking the worker stops further timeouts.
                    m_iState = STATE.NONE;
                    m_waitHandle.Reset();
                    break;

                default:
                    // NONE, or any state not listed, only parks the worker.
                    m_waitHandle.Reset();
                    break;
            }

            m_iAttempts = 0;
        }

        public STATE GetState()
        {
            return m_iState;
        }

        public void SetHasRDU(bool bVal_)
        {
            m_bHasRDU = bVal_;
        }

        public void SetDateRangeWindow(bool bVal_)
        {
            m_bDateRangeWindow = bVal_;
        }
    }
}
