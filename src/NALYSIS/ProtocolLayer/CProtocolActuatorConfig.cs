using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace NALYSIS.ProtocolLayer
{
    /// <summary>
    /// This class takes care of sending the configuration to the actuator.
    /// </summary>
    public class CProtocolActuatorConfig : CProtocolBase
    {
        /// <summary>
        /// The steps run in the order declared here, and HasResponded advances one step for each
        /// reply. TOTAL_STEPS must stay last so that it counts the steps.
        /// </summary>
        public enum STATE
        {
            NONE = 0,
            SET_ENG_CONFIG,
            SET_LR_CONFIG,
            SET_ACT_CONFIG,
            SET_PID_SETTINGS,
            TOTAL_STEPS // MUST ALWAYS BE LAST
        };

        private const int MAX_ATTEMPTS = 2;
        /// <summary>
        /// Each retry waits this long, so with two attempts a step is abandoned after about six
        /// seconds without a reply.
        /// </summary>
        private const int REQUEST_TIME_INTERVAL = 2000; // ms between retry attempt

        private STATE m_iState = STATE.NONE;

        Devices.CActuator m_Actuator = null;
        DataAccessLayer.cActuatorConfig m_ActuatorConfig = null;
        GUI.FormActuatorConfigCheckList m_CheckList = null;

        /// <summary>
        /// Initializes and declares thread settings.
        /// </summary>
        public void Init()
        {
            // The wait handle is reset after the worker thread starts, so the thread blocks until
            // the first SendMessage sets it.
            m_thread = new System.Threading.Thread(WaitForResponse);
            m_thread.Start(this);
            m_waitHandle.Reset();
        }

        /// <summary>
        /// Starts the first request attempt to the actuator.
        /// </summary>
        /// <param name="actuator_">CActuator: The actuator to configure.</param>
        /// <param name="actuatorConfig_">cActuatorConfig: The configuration to send.</param>
        public void Start(Devices.CActuator actuator_, DataAccessLayer.cActuatorConfig actuatorConfig_)
        {
            // A new checklist window is created on every Start, and each confirmed step ticks one
            // box in it.
            m_CheckList = new GUI.FormActuatorConfigCheckList();
            m_CheckList.Show();

            m_Actuator = actuator_;
            m_ActuatorConfig = actuatorConfig_;
            m_bResponseReceived = false;
            m_iAttempts = 0;
            m_iState = STATE.SET_ENG_CONFIG;
            SendMessage();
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
            CProtocolActuatorConfig thisClass = (CProtocolActuatorConfig)obj;

            while (true)
            {
                thisClass.m_waitHandle.WaitOne();

                if (thisClass.m_bUnloading == true) break;

                // The reply flag is checked only after the full interval, so a reply that arrives
                // during the sleep prevents the resend.
                System.Threading.Thread.Sleep(REQUEST_TIME_INTERVAL);

                if (thisClass.m_bResponseReceived == false)
                {
                    if (thisClass.m_iState != STATE.NONE)
                    {
                        thisClass.m_iAttempts++;

                        // After more than MAX_ATTEMPTS resends, the handle is reset so the loop
                        // blocks again. The state is not cleared, so a later SendMessage resumes
                        // the same step.
                        if (thisClass.m_iAttempts > MAX_ATTEMPTS)  // After reaching the max attempts, you have given up.
                        {
                            thisClass.m_waitHandle.Reset();

                            MessageBox.Show(String.Format("Failed to receive confirmation of " + GetCfgDesc(thisClass.m_iState) + " after {0} attempts.", thisClass.m_iAttempts), 
                                "Configuration Not Set", 
                                MessageBoxButtons.OK, 
                                MessageBoxIcon.Information);

                            m_CheckList.Hide();
                        }
                        else
                        {
                            thisClass.SendMessage();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This function returns a description of the configuration setting being sent.
        /// </summary>
        /// <param name="iState_"></param>
        /// <returns></returns>
        string GetCfgDesc(STATE iState_)
        {
            string desc = "Unknown";

            switch (iState_)
            {
                case STATE.SET_ENG_CONFIG: 
                    desc = "Engine Configuration";
                    break;

                case STATE.SET_LR_CONFIG: 
                    desc = "LR Configuration";
                    break;

                case STATE.SET_ACT_CONFIG: 
                    desc = "Actuator Configuration";
                    break;

                case STATE.SET_PID_SETTINGS: 
                    desc = "PID Settings";
                    break;
            }

            return desc;
        }

        /// <summary>
        /// This formats and sends the message to the actuator based
        /// on the current state.
        /// </summary>
        public override void SendMessage()
        {
            // The frame is laid out as a 0x10 0x02 header, a two-byte length at offsets 2 and 3, a
            // command at offset 4, the payload, and a two-byte CRC.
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

            // Command
            if (m_iState == STATE.SET_ENG_CONFIG) m_nforceMsging.ConvertToBuffer16(0x100A, out sendPortion);
            else if (m_iState == STATE.SET_LR_CONFIG) m_nforceMsging.ConvertToBuffer16(0x100D, out sendPortion);
            else if (m_iState == STATE.SET_ACT_CONFIG) m_nforceMsging.ConvertToBuffer16(0x100F, out sendPortion);
            else m_nforceMsging.ConvertToBuffer16(0x1002, out sendPortion);

            sendPortion.CopyTo(outData, 4);
            iLength = 6;

            if (m_iState == STATE.SET_ENG_CONFIG)
            {
                // Configuration version 2 uses a different engine structure size. The byte count
                // comes from the marshalled size of the struct, so the payload must already hold
                // the matching layout.
                if (m_Actuator.m_iConfigVersion == 2)
                {
                    for (int j = 0; j < Marshal.SizeOf(typeof(Devices.CActuator.GOV_ENG_CONFIG_2)); j++)
                    {
                        outData[iLength++] = m_nforceMsging.Payload[j];
                    }
                }
                else
                {
                    for (int j = 0; j < Marshal.SizeOf(typeof(Devices.CActuator.GOV_ENG_CONFIG)); j++)
                    {
                        outData[iLength++] = m_nforceMsging.Payload[j];
                    }
                }
            }
            else if (m_iState == STATE.SET_LR_CONFIG)
            {
                for (int j = 0; j < Marshal.SizeOf(typeof(DataAccessLayer.cActuatorConfig.LR_CONFIG)); j++)
                {
                    outData[iLength++] = m_nforceMsging.Payload[j];
                }
            }
            else if (m_iState == STATE.SET_ACT_CONFIG)
            {
                for (int j = 0; j < Marshal.SizeOf(typeof(DataAccessLayer.cActuatorConfig.ACT_CONFIG)); j++)
                {
                    outData[iLength++] = m_nforceMsging.Payload[j];
                }
            }
            else if (m_iState == STATE.SET_PID_SETTINGS)
            {
                for (int j = 0; j < Marshal.SizeOf(typeof(Devices.CActuator.PID_GAINS)); j++)
                {
                    outData[iLength++] = m_nforceMsging.Payload[j];
                }
            }

            // The length field counts the frame plus the two CRC bytes. For example, a bare
            // command gives 6 + 2 = 8.
            i = iLength + 2;
            outData[2] = (byte)((i & 0xFF00) >> 8);
            outData[3] = (byte)(i & 0xFF);

            // Error Check
            ERRORCHECK.cErrorCheck cec = new ERRORCHECK.cErrorCheck();
            // The CRC is computed with a seed of 65535 over every byte before it, header included,
            // and is appended high byte first.
            iEcc = cec.Xmodem_crc((int)iLength, 65535, outData);
            outData[iLength++] = (byte)((iEcc & 0xff00) >> 8);
            outData[iLength++] = (byte)(iEcc & 0xff);

            m_nforceMsging.SendNforceCommand(iLength, outData);

            // Setting the handle wakes the worker thread, which starts the retry timer for this
            // frame.
            m_waitHandle.Set();
        }

        /// <summary>
        /// Message has been received so now the state is updated and actuator 
        /// is recontacted to go onto next step.
        /// </summary>
        public override void HasResponded()
        {
            m_bResponseReceived = true;
            m_iAttempts = 0;

            if (m_iState == STATE.SET_ENG_CONFIG)
            {
                m_CheckList.CheckEngineCfg();
                m_iState = STATE.SET_LR_CONFIG;
                SendMessage();
            }
            else if (m_iState == STATE.SET_LR_CONFIG)
            {
                m_CheckList.CheckLRCfg();
                m_iState = STATE.SET_ACT_CONFIG;
                SendMessage();
            }
            else if (m_iState == STATE.SET_ACT_CONFIG)
            {
                m_CheckList.CheckActuatorCfg();
                m_iState = STATE.SET_PID_SETTINGS;
                SendMessage();
            }
            else if (m_iState == STATE.SET_PID_SETTINGS)
            {
                m_CheckList.CheckPIDCfg();
                m_iState = STATE.NONE;
                // After the last step, the state returns to NONE and the handle is reset, so the
                // worker thread stops resending.
                m_waitHandle.Reset();
            }
        }

        /// <summary>
        /// Gets the current state of the configuration protocol.
        /// </summary>
        /// <returns>STATE: The current state.</returns>
        public STATE GetState()
        {
            return m_iState;
        }
    }
}
