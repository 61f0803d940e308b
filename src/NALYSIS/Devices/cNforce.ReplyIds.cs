namespace NALYSIS.Devices
{
    public partial class cNforce
    {
        #region Constants

        /// <summary>
        /// Bytes per actuator log page; the summary sections written from the config page replies
        /// are padded to whole pages of this size.
        /// </summary>
        public const int FILE_REC_SIZE_LIMIT = 2112;

        #endregion

        #region Reply Ids

        // Wire ids of the replies NforceMsging.GetMessage decodes. A reply carries the id of its
        // request (PACKET in ConstantsNforceMessaging.cs); Form1.HandleNforceMessage switches on
        // the same ids.
        public const uint GOV_PID = 0x1001;
        public const uint GOV_REAL_TIME_DATA = 0x1003;          // GOV_GET_RTD; Form1 shows it as Actuator.GovData
        public const uint GOV_SETUP = 0x1004;
        public const uint GOV_ENG_CONFIG = 0x1009;
        public const uint GOV_CONFIG_V2 = 0x100B;
        public const uint GOV_CONFIG_FILE = 0x100C;
        public const uint GOV_CONFIG_FILE_CONFIG_PAGE = 0x100E;
        public const uint GOV_SIG_NAMES = 0x1010;
        public const uint GOV_PAGE_FAULTS = 0x1011;
        public const uint GOV_PAGE_SIG = 0x1020;
        public const uint GOV_CONFIG_FILE_STAT_2 = 0x1021;
        public const uint GOV_CONFIG_FILE_ELVENO_CONFIG_PAGE = 0x1022;
        public const uint GOV_CONFIG_FILE_STAT_2_PAGE = 0x1024;  // CMD_ELVENO_GET_STATS, the other statistics page
        public const uint RTD_DESC = 0x5000;
        public const uint RTD_DIG_IN_DESC = 0x5001;
        public const uint RTD_DIG_OUT_DESC = 0x5002;
        public const uint RTD_RAW = 0x5003;
        public const uint RTD_DATA = 0x5004;
        public const uint RTD_FLAGS = 0x5005;
        public const uint POWER_STATS = 0x5006;
        public const uint FAULT_LIST = 0x5007;
        public const uint CANBUS = 0x5008;
        public const uint IDRV = 0x5009;
        public const uint FLASH_INFO = 0x500A;
        public const uint CUSTOM_DATA = 0x500B;
        public const uint CUSTOM_DESC = 0x500C;
        public const uint CUSTOM_CODES = 0x500D;
        public const uint CUSTOM_STRINGS = 0x500E;
        public const uint COMMANDS = 0x500F;
        public const uint CAN_MAILBOX = 0x5010;
        public const uint IDLE_LIMITING = 0x5011;
        public const uint RTD_DATA2 = 0x5012;
        public const uint ACTIVE_FAULT_SUM = 0x5013;
        public const uint SYSTEM_STATES = 0x5014;
        public const uint FAULT_CODES = 0x5015;
        public const uint ENGINE_DATA = 0x5016;
        public const uint RADIO_PARAMS = 0x5555;
        public const uint GPS_DATA = 0x5557;
        public const uint RDU_FW_VERSION = 0x5558;
        public const uint RTC_DATA = 0x5559;
        public const uint GPRS_STATUS = 0x555A;
        public const uint NCONNECT_STATUS = 0x555B;
        public const uint RTD_DATA3 = 0x7004;
        public const uint SITE_STATUS = 0x7005;
        public const uint EVR_SYSTEM_FAULTS = 0x7009;
        public const uint EVENT_DATA = 0x700A;
        public const uint EVENT_RECORDER_SIM = 0x700C;
        public const uint RDU_STATUS = 0x700E;
        public const uint SPEEDO_SETUP = 0x8001;                // GET_SPEED_INDICATOR; Form1 shows it as SpeedSetupData
        public const uint INJECTION_CONFIG = 0x9000;
        public const uint INJECTION_CONFIG2 = 0x9001;
        public const uint INJECTION_SIG_NAMES = 0x9002;
        public const uint INJECTION_EVENT_NAMES = 0x9003;
        public const uint INJECTION_DATA_NAMES = 0x9004;
        public const uint GOV_CONFIG = 0xA000;
        public const uint GOV_SIGNAL_NAMES = 0xA001;
        public const uint GOV_PARAMETERS = 0xA002;
        public const uint GOV_DATA = 0xA003;                    // GOV_LOG_PAGE_TIME, the page dates the download filter lists
        public const uint GOV_FAULT_DESC = 0xA004;
        public const uint SYSTEM_DESCRIPTIONS = 0xADD1;         // RTD_DIG_KEY, as RTD_DESC_RSP sends it
        public const uint EVENT_RECORDER_RESP = 0xB5D5;         // REQUEST_FAILURE; Form1 reads its code from Payload[0..1]
        public const uint MSG_RSP = 0xBED0;                     // GET_CONFIG_INFO; Form1 reads its config from Payload, as for 0x7005
        public const uint CPU_MEM_RESP = 0xBED1;
        public const uint CPU_MEM_STORE_RESP = 0xBED2;
        public const uint CPU_FLASH_STATUS = 0xBED9;
        public const uint CPU_FILE_REC_RESP = 0xBEDA;
        public const uint NCORDER_PROG_RESP = 0xBEDE;
        public const uint RDU_LOG_PARAMS = 0xBEDF;
        public const uint EVR_PARAMETERS = 0xBEE0;
        public const uint KIT_NUMBER = 0xBEE2;
        public const uint EVR_SPARES = 0xBEE3;
        public const uint SYSTEM_PARAMS = 0xBEE5;
        public const uint SYSTEM_STATS = 0xBEE7;
        public const uint KIT_CALIBRATION = 0xBEE9;
        public const uint CPU_MEM_PAYLOAD = 0xBEEC;
        public const uint NEW_FEATURES = 0xBEF0;
        public const uint NEW_STATS = 0xBEF1;

        #endregion
    }
}
