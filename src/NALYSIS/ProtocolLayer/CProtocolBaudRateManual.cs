/*
 * Sends a baud-rate command to the device and repeats it while no reply arrives. SendMessage
 * builds the framed message by hand (start bytes, length, command 48878, a 32-bit rate and a CRC)
 * and signals a worker thread. The worker waits one second per pass, resends up to MAX_ATTEMPTS
 * times and then parks itself. HasResponded clears the counter and parks the worker, so retries
 * stop once a reply is recorded.
 */
using System;
using System.Threading;
using ERRORCHECK;

namespace NALYSIS.ProtocolLayer
{
    public class CProtocolBaudRateManual : CProtocolBase
    {
        private const int MAX_ATTEMPTS = 2;

        private uint m_iBaudRate;

        /// <summary>
        /// When false, the rate sent is limited to 115200 or 230400, and any other value becomes
        /// 115200.
        /// </summary>
        private bool m_bIsNForceApp;

        public CProtocolBaudRateManual()
        {
            m_iAttempts = 0;
            m_bResponseReceived = true;
            m_bIsNForceApp = true;
        }

        public void SetNForceApp(bool bVal_)
        {
            m_bIsNForceApp = bVal_;
        }

        public bool IsNForceApp()
        {
            return m_bIsNForceApp;
        }

        public override void Start()
        {
            m_thread = new Thread(WaitForResponse);
            m_thread.Start(this);
            m_waitHandle.Reset();
        }

        /// <summary>
        /// Byte 0 is 16 and byte 1 is 2, bytes 2-3 hold the length high byte first, bytes 4-5 the
        /// command, bytes 6-9 the rate, then the CRC follows. iTotalDataNumber ends at 4 + 8 = 12,
        /// so the length field holds 14, the CRC covers bytes 0-11 and lands in bytes 12-13, and 14
        /// bytes are sent.
        /// </summary>
        public void SendMessage(uint iBaudRate_)
        {
            byte[] trame = new byte[1056];
            byte[] tmp = new byte[4];
            // Kept so the worker can resend the same rate.
            m_iBaudRate = iBaudRate_;

            m_bResponseReceived = false;
            uint iTotalDataNumber = 4;
            trame[0] = 16;
            trame[1] = 2;

            if (m_bIsNForceApp == true)
            {
                m_nforceMsging.ConvertToBuffer16(48878, out tmp);
                tmp.CopyTo(trame, 4);
                m_nforceMsging.ConvertToBuffer32(iBaudRate_, out tmp);
                tmp.CopyTo(trame, 6);
                iTotalDataNumber += 2 + 2 + 4;
            }
            else
            {
                m_nforceMsging.ConvertToBuffer16(48878, out tmp);
                tmp.CopyTo(trame, 4);
                if (iBaudRate_ == (uint)NFORCE_BAUD_RATE.BPS_115200)
                    m_nforceMsging.ConvertToBuffer32((uint)NFORCE_BAUD_RATE.BPS_115200, out tmp);
                else if (iBaudRate_ == (uint)NFORCE_BAUD_RATE.BPS_230400)
                    m_nforceMsging.ConvertToBuffer32((uint)NFORCE_BAUD_RATE.BPS_230400, out tmp);
                else
                    m_nforceMsging.ConvertToBuffer32((uint)NFORCE_BAUD_RATE.BPS_115200, out tmp);
                tmp.CopyTo(trame, 6);
                iTotalDataNumber += 2 + 2 + 4;
            }

            uint iMsgLen = iTotalDataNumber + 2;
            trame[2] = (byte)((iMsgLen & 0xFF00) >> 8);
            trame[3] = (byte)(iMsgLen & 0x00FF);

            cErrorCheck err_chk = new cErrorCheck();
            // CRC from Xmodem_crc, seeded with 0xFFFF over the first iTotalDataNumber bytes; the
            // post-increments below leave iTotalDataNumber as the full send length.
            int iCRC = err_chk.Xmodem_crc((int)iTotalDataNumber, 0xFFFF, trame);

            trame[iTotalDataNumber++] = (byte)((iCRC & 0xFF00) >> 8);
            trame[iTotalDataNumber++] = (byte)(iCRC & 0x00FF);

            m_nforceMsging.SendNforceCommand(iTotalDataNumber, trame);

            m_waitHandle.Set();
        }

        private void WaitForResponse(object obj)
        {
            CProtocolBaudRateManual protocol = (CProtocolBaudRateManual)obj;

            while (true)
            {
                protocol.m_waitHandle.WaitOne();

                if (protocol.m_bUnloading == true)
                    break;

                Thread.Sleep(1000);

                if (protocol.m_bResponseReceived == false)
                {
                    // Attempts 1 and 2 resend; the third silent second stops retrying, giving
                    // three sends in all.
                    protocol.m_iAttempts++;

                    if (protocol.m_iAttempts > MAX_ATTEMPTS)
                    {
                        protocol.m_waitHandle.Reset();
                    }
                    else
                    {
                        // SendMessage clears m_bResponseReceived and signals again, so the loop
                        // stays armed.
                        protocol.SendMessage(m_iBaudRate);
                        protocol.m_waitHandle.Set();
                    }
                }
                else
                {
                    // A recorded reply parks the worker until the next SendMessage.
                    protocol.m_waitHandle.Reset();
                }
            }
        }

        public override void HasResponded()
        {
            m_bResponseReceived = true;
            m_iAttempts = 0;
            // Resetting prevents any further pass once the current one finishes.
            m_waitHandle.Reset();
        }
    }
}
