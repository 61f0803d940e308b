/*
 * Recovers a serial link whose baud rate is unknown. SendMessage queues command 59 and arms a
 * worker thread, which checks once a second whether a response has been recorded. After more than
 * MAX_ATTEMPTS silent checks, the worker flips the port between 115200 and 230400 bps, reopens it
 * and saves the new rate in CSettings. After more than MAX_ATTEMPTS such flips, it settles on
 * 115200, stops waiting and reports failure to the wait form. The callers and the worker share
 * m_bResponseReceived, the attempt counters and m_waitHandle, so Start must run before SendMessage
 * for any retry to happen.
 */
using System.Threading;
using NALYSIS.GUI;
using NALYSIS.FileIO;

namespace NALYSIS.ProtocolLayer
{
    public class CProtocolBaudRate : CProtocolBase
    {
        private const int MAX_ATTEMPTS = 3;

        /// <summary>
        /// Dereferenced only when the worker gives up, so SetFormBaudRate must have supplied it
        /// before that point.
        /// </summary>
        private FormWaitBaudRate m_frmWaitBaudRate;

        public CProtocolBaudRate()
        {
            m_iAttempts = 0;
            m_iAttemptsBeforeGivingUpCompletely = 0;
            // True so that nothing counts as a missed reply until SendMessage clears it.
            m_bResponseReceived = true;
            m_frmWaitBaudRate = null;
        }

        public void SetFormBaudRate(ref FormWaitBaudRate frm_)
        {
            m_frmWaitBaudRate = frm_;
        }

        public override void Start()
        {
            m_thread = new Thread(WaitForResponse);
            m_thread.Start(this);
            // Reset after the thread starts, so the worker blocks in WaitOne until ResetResponse
            // signals it.
            m_waitHandle.Reset();
        }

        public override void SendMessage()
        {
            // Queues command 59 from the shared message buffer, then arms the retry loop through
            // ResetResponse.
            m_nforceMsging.PushIntoBuffer(59, m_nforceMsging.MsgBuf);
            ResetResponse();
        }

        private void ResetResponse()
        {
            m_bResponseReceived = false;
            m_iAttempts = 0;
            m_iAttemptsBeforeGivingUpCompletely = 0;
            // Both counters are cleared before signalling, so the worker starts a fresh round at
            // the current rate with no earlier rate switches counted.
            m_waitHandle.Set();
        }

        private void WaitForResponse(object obj)
        {
            CProtocolBaudRate protocol = (CProtocolBaudRate)obj;

            while (true)
            {
                protocol.m_waitHandle.WaitOne();

                // m_bUnloading ends the thread, but this check is only reached after the handle
                // has been signalled.
                if (protocol.m_bUnloading == true)
                    break;

                Thread.Sleep(1000);

                if (protocol.m_bResponseReceived == false)
                {
                    // Each silent second counts once: counts 1 to 3 resend the query, and count 4
                    // switches the rate.
                    protocol.m_iAttempts++;

                    if (protocol.m_iAttempts > MAX_ATTEMPTS)
                    {
                        // try again, but this time with different baudrate
                        protocol.m_iAttemptsBeforeGivingUpCompletely++;

                        string strPort = protocol.m_nforceMsging.GetCOMPort();
                        string strBaudrate = protocol.m_nforceMsging.GetBaudRate();

                        // Any rate other than the two known ones is replaced by 115200.
                        if (strBaudrate == ((uint)NFORCE_BAUD_RATE.BPS_115200).ToString())
                            strBaudrate = ((uint)NFORCE_BAUD_RATE.BPS_230400).ToString();
                        else if (strBaudrate == ((uint)NFORCE_BAUD_RATE.BPS_230400).ToString())
                            strBaudrate = ((uint)NFORCE_BAUD_RATE.BPS_115200).ToString();
                        else
                            strBaudrate = ((uint)NFORCE_BAUD_RATE.BPS_115200).ToString(); // default

                        // Stays at MAX_ATTEMPTS if no open succeeds, so the next silent second
                        // exceeds the limit again and flips the rate once more.
                        protocol.m_iAttempts = MAX_ATTEMPTS;

                        for (int i = 0; i < MAX_ATTEMPTS; ++i)
                        {
                            protocol.m_nforceMsging.ClosePort();

                            if (protocol.m_nforceMsging.OpenPort(strPort, strBaudrate) == "OK")
                            {
                                protocol.m_iAttempts = 0;
                                break;
                            }
                        }

                        // The chosen rate is persisted, so later loads of CSettings start from it.
                        CSettings user = new CSettings();

                        user.Load();

                        user.BaudRate = int.Parse(strBaudrate);

                        user.Save();
                    }
                    else
                    {
                        protocol.m_nforceMsging.PushIntoBuffer(59, protocol.m_nforceMsging.MsgBuf);
                    }

                    // A successful switch resets m_iAttempts, so each switch takes four silent
                    // seconds; the fourth switch triggers this give-up, about 16 seconds after
                    // SendMessage.
                    if (protocol.m_iAttemptsBeforeGivingUpCompletely > MAX_ATTEMPTS)
                    {
                        string strPort = protocol.m_nforceMsging.GetCOMPort();
                        string strBaudrate = ((uint)NFORCE_BAUD_RATE.BPS_115200).ToString();

                        for (int i = 0; i < MAX_ATTEMPTS; ++i)
                        {
                            protocol.m_nforceMsging.ClosePort();
                            
                            if (protocol.m_nforceMsging.OpenPort(strPort, strBaudrate) == "OK")
                            {
                                protocol.m_iAttempts = 0;
                                break;
                            }
                        }

                        CSettings user = new CSettings();

                        user.Load();

                        user.BaudRate = int.Parse(strBaudrate);

                        user.Save();

                        // Parks the worker until the next SendMessage.
                        protocol.m_waitHandle.Reset();

                        m_frmWaitBaudRate.SetStatus(false);
                    }
                    else
                    {
                        // Keeps the handle signalled, so the loop checks again after another
                        // second.
                        protocol.m_waitHandle.Set();
                    }
                }
            }
        }
    }
}
