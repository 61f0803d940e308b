/*
 * Reads and writes device thresholds with retries. Start launches the worker and sends the read
 * query, command 15. SetState switches to the write command, 6, and then SendMessage or
 * SetNoResponse arms the worker. On each silent second, the worker resends a read up to
 * MAX_ATTEMPTS times, while a missed write asks the user whether to retry. HasResponded marks the
 * reply, so the worker parks on its next pass.
 */
using System.Threading;

namespace NALYSIS.ProtocolLayer
{
    public class CProtocolEVRThresholds : CProtocolBase
    {
        public enum STATE
        {
            NONE,
            GET_THRESHOLDS,
            SET_THRESHOLDS
        };
        
        private const int MAX_ATTEMPTS = 5;

        private STATE m_iState;

        /// <summary>
        /// Static, so one payload is shared by every instance; SetPayload replaces the array
        /// reference.
        /// </summary>
        private static byte[] m_byteArrPayload = new byte[42];

        public CProtocolEVRThresholds()
        {
            m_iAttempts = 0;
            m_bResponseReceived = true;
        }

        public override void Start()
        {
            m_thread = new Thread(WaitForResponse);
            m_thread.Start(this);
            m_iState = STATE.GET_THRESHOLDS;
            SendMessage();
        }

        public override void SendMessage()
        {
            // In STATE.NONE no command is queued, but the worker is still armed and will see no
            // reply.
            if (m_iState == STATE.GET_THRESHOLDS)
                m_nforceMsging.PushIntoBuffer(15, m_nforceMsging.MsgBuf);
            else if (m_iState == STATE.SET_THRESHOLDS)
                m_nforceMsging.PushIntoBuffer(6, m_nforceMsging.MsgBuf);

            m_bResponseReceived = false;
            m_waitHandle.Set();
        }

        private void WaitForResponse(object obj)
        {
            CProtocolEVRThresholds protocol = (CProtocolEVRThresholds)obj;

            while (true)
            {
                protocol.m_waitHandle.WaitOne();

                if (protocol.m_bUnloading == true)
                    break;

                Thread.Sleep(1000);

                //Query for thresholds after not receiving a response (MAX 5 times)
                if (protocol.m_bResponseReceived == false && protocol.m_iAttempts < MAX_ATTEMPTS) 
                {
                    if (m_iState == STATE.GET_THRESHOLDS)
                    {
                        protocol.m_iAttempts++;
                        SendMessage();
                    }
                    else
                    {
                        // A missed write gets no automatic retry: the loop parks, and only a user
                        // Retry sends again, which rearms it.
                        protocol.m_iAttempts = 0;
                        m_waitHandle.Reset();

                        if (System.Windows.Forms.MessageBox.Show("Error: Setting thresholds was not acknowledged. Retry to save thresholds and parameters settings again?",
                            "Saving Thresholds and Parameters",
                            System.Windows.Forms.MessageBoxButtons.RetryCancel,
                            System.Windows.Forms.MessageBoxIcon.Error) == System.Windows.Forms.DialogResult.Retry)
                        {
                            SendMessage();
                        }
                    }
                }
                else
                {
                    // Reached when a reply came or five resends went unanswered; either way the
                    // loop parks.
                    protocol.m_iAttempts = 0;
                    m_waitHandle.Reset();
                }
            }
        }

        public override void HasResponded()
        {
            m_bResponseReceived = true;
            // The handle stays signalled; the worker parks itself on its next pass.
            m_iAttempts = 0;
        }

        public STATE GetState()
        {
            return m_iState;
        }
     
        public void SetState(STATE iVal_)
        {
            m_iState = iVal_;
        }

        public void SetNoResponse()
        {
            // Arms the retry loop without queuing a command.
            m_bResponseReceived = false;  
            m_waitHandle.Set();
        }

        public void SetPayload(byte[] byteArr_)
        {
            m_byteArrPayload = byteArr_;
        }
    }
}
