namespace NALYSIS
{
    public static partial class Constants
    {
        /// <summary>
        /// Queue numbers (see NforceMsging.CApi) of the NCORDER/RDU page requests. The same places
        /// in the other Form1 copy (WindowsFormsApplication5/Form1.NCorderRealTimeAndPassThru.cs) queue these numbers.
        /// </summary>
        public const byte NFORCE_TX_MSG_ID_ERASE_LOGS = 7;          // ERASE_EVENT_LOG
        public const byte NFORCE_TX_MSG_ID_GET_BB_TABLE = 16;       // UPDATE_BB_TABLE
        public const byte NFORCE_TX_MSG_ID_RTD_RESPONSE = 23;       // ROUTE_RTD_DATA
        public const byte NFORCE_TX_MSG_ID_EVR_RTD_RESPONSE = 25;   // GET_GENERAL_STATS
        public const byte NFORCE_TX_MSG_ID_EVR_EVENT_RESPONSE = 26; // GET_FAULTS
        public const byte NFORCE_TX_MSG_ID_EVENT_RESPONSE = 38;     // CMD_GET_LOG_INFO
        public const byte NFORCE_TX_MSG_ID_ENABLE_USB = 40;         // CMD_PASS_THRU
        public const byte NFORCE_TX_MSG_ID_RDU_REW_OPERATE = 52;    // RDP_STATUS_LED_ON
        public const byte NFORCE_TX_MSG_ID_RDU_FF_OPERATE = 53;     // RDP_STATUS_LED_OFF
        public const byte NFORCE_TX_MSG_ID_FW_VERSION = 59;         // GET_FW_VERSION
        public const byte NFORCE_TX_MSG_ID_DAC_EVENT = 63;          // CMD_STRT_CHMBR_TEST
        public const byte NFORCE_TX_MSG_ID_STD_EVENT = 64;          // CMD_STOP_CHMBR_TEST
        public const byte NFORCE_TX_MSG_ID_RTD_COMR_RESPONSE = 66;  // CMD_GET_ER_DATA
        public const byte NFORCE_TX_MSG_ID_TIME = 78;               // GET_SPARE_SIGNALS
    }
}
