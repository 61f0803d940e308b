namespace NforceMsging
{
    #region Defines

    /// <summary>
    /// Queue numbers of the requests MsgThread sends. Each is the COMMANDS index whose PACKET
    /// member (same name) is the wire id its case sends, e.g. RDU_FW_VERSION = 59 =
    /// COMMANDS.GET_FW_VERSION, sent as PACKET.GET_FW_VERSION 0x5558. Callers also queue the
    /// plain numbers (59, 60, 3, ...).
    /// </summary>
    internal enum CApi
    {
        MSG_RSP = 0,                // RTD_ANLG, sends RTD_ANLG_KEY 0xADD0
        RTD_DESC_RSP = 1,           // RTD_DIG, sends RTD_DIG_KEY 0xADD1
        CPU_MEM = 2,
        CPU_MEM_STORE = 3,
        PARAMETER_RESPONSE = 4,
        SET_EVR_PARAMS = 6,
        EVENT_RECORDER_DATA = 7,
        EVENT_RECORDER_STATUS = 8,
        RESET_RDU = 9,
        READ_KIT_NUMBER = 10,
        CPU_FLASH_STATUS = 11,
        CPU_FILE_REC = 12,
        CPU_FILE_REC_STATUS = 13,
        SET_RDU_PARAMS = 14,
        EVR_PARAMETERS = 15,
        BACKUP_FILE = 16,
        NCORDER_PROG = 17,
        RTD_DESC = 18,
        RTD_DIG_IN_DESC = 19,
        RTD_DIG_OUT_DESC = 20,
        RTD_RAW = 21,
        RTD_DATA = 22,
        RTD_DATA3 = 23,
        RTD_FLAGS = 24,
        POWER_STATS = 25,
        FAULT_LIST = 26,
        CANBUS = 27,
        IDRV = 28,
        FLASH_INFO = 29,
        CUSTOM_DATA = 30,
        CUSTOM_DESC = 31,
        CUSTOM_CODES = 32,
        CUSTOM_STRINGS = 33,
        COMMANDS = 34,
        CAN_MAILBOX = 35,
        IDLE_LIMITING = 36,
        RTD_DATA2 = 37,
        RDU_LOG_PARAMS = 38,
        SITE_STATUS = 39,
        SITE_COMMAND = 40,
        ACTIVE_FAULT_SUM = 41,
        SYSTEM_STATES = 42,
        FAULT_CODES = 43,
        ENGINE_DATA = 44,
        SET_RTC = 45,
        GPS_RESET = 46,
        NCORDER_DCL = 47,
        REF_RADIO_INTERVAL = 48,
        NCORDER_DELAY = 49,
        GPRS_UPLOAD_TIME = 50,
        SET_TM_SIZE = 51,
        SIM_DATA_TX = 52,
        SITE_CONFIG_STORE = 53,
        EVENT_RECORDER_SETUP = 54,
        EVENT_RECORDER_CAL = 55,
        RADIO_PARAMS = 56,
        SET_RADIO_PARAMS = 57,
        GPS_DATA = 58,
        RDU_FW_VERSION = 59,
        RTC_DATA = 60,
        GPRS_STATUS = 61,
        NCONNECT_STATUS = 62,
        SITE_CONFIG_PAYLOAD = 63,
        SITE_CONFIG_PREPARE = 64,
        EVR_SYSTEM_FAULTS = 65,
        EVENT_DATA = 66,
        EXC_SETUP_DATA = 67,
        EVENT_RECORDER_SIM = 68,
        SET_EVENT_RECORDER_SIM = 69,
        INJECTION_CONFIG = 70,
        INJECTION_CONFIG2 = 71,
        INJECTION_SIG_NAMES = 72,
        INJECTION_EVENT_NAMES = 73,
        INJECTION_DATA_NAMES = 74,
        FW_VERSION = 75,
        CPU_MEM_DATA = 76,
        KIT_NUMBER = 77,
        EVR_SPARES = 78,
        SET_SYSTEM_PARAMS = 79,
        SYSTEM_PARAMS = 80,
        SET_SYSTEM_STATS = 81,
        SYSTEM_STATS = 82,
        NEW_FEATURES = 83,
        NEW_STATS = 84,
        SET_CAL_STATUS = 85,
        KIT_CALIBRATION = 86,
        KIT_CHANGED = 87,
        CLEAR_FAULTS = 88,
        EVENT_RECORDER_CLEAR = 89,
        RDU_STATUS = 90,
        RESET_ENG_STAT = 91,
        NO_MSG = 92,                // GET_LAST, the end marker of the ids, is no request
        CPU_FILE_REC_V2 = 93,       // SET_LAST_PAGE_INTEGRATED_EVR; Form1 queues 93 with iLastPageDumpedIntegratedEVR
        CPU_MEM_PAYLOAD = 94,
        LOG_MEM_PAYLOAD = 95,
        // CHANGE_BAUD has three indexes; Form1 queues 96 with 115200 (ChangeBaudRate(96, 115200)),
        // so the low/high NCORDER pair carries the 115200 and 230400 cases.
        CPU_BAUD_RATE = 96,
        CPU_BAUD_RATE2 = 97,
        GOVERNOR_RESET = 98,
        GOVERNOR_PID = 99,
        GOVERNOR_SET_PID = 100,
        GOVERNOR_DATA = 101,
        GOVERNOR_SETUP = 102,
        GOVERNOR_SET_OUTPUT = 103,
        GOVERNOR_CLEAR_FAULTS = 104,
        GOVERNOR_SET_MODE = 105,
        GOVERNOR_SAVE = 106,
        GOVERNOR_ENG_CONFIG = 107,
        GOVERNOR_SET_ENG_CONFIG = 108,
        GOVERNOR_CONFIG_V2 = 109,   // GOV_GET_ENG_CONFIG_VERSION; PACKET names 0x100B GOV_SET_ENG_CONFIG_VERSION
        GOVERNOR_CONFIG = 110,
        GOVERNOR_SIGNAL_NAMES = 111,
        GOVERNOR_PARAMETERS = 112,
        GOVERNOR_DATA_DOWNLOAD = 113,
        GOVERNOR_FAULT_DESC = 114,
        GOVERNOR_SIG_NAMES = 115,
        GOVERNOR_PAGE_FAULTS = 116,
        GOVERNOR_PAGE_SIG = 117,
        GOVERNOR_CONFIG_FILE_STAT_2 = 118,
        GOVERNOR_CONFIG_FILE = 119,
        GOVERNOR_CONFIG_FILE_CONFIG_PAGE = 120,
        GOVERNOR_SET_LR_CONFIG = 121,
        GOVERNOR_SET_ACT_CONFIG = 122,
        GOVERNOR_CONFIG_FILE_ELVENO_CONFIG_PAGE = 123
    }

    /// <summary>
    /// Values of Form1.SerialMsgType; 2 is the governor download, as CProtocolActuatorLog sets it.
    /// </summary>
    internal enum STATE_EVENTS
    {
        SERIAL_MSG_COMM_TYPE_NONE = 0,
        SERIAL_MSG_GOV_DATA = 2
    }

    /// <summary>
    /// Values of Form1.MonitorDownload.
    /// </summary>
    internal enum MONITOR_DOWNLOAD
    {
        DISABLE_DOWNLOAD = 0,
        ENABLE_DOWNLOAD = 1
    }
    #endregion
}
