using System;
using System.Linq;
using System.Net.Sockets;
namespace NforceMsging
{
    #region Defines

    /// <summary>
    /// This enum is a logical command index with implicit sequential values. The wire IDs are in
    /// PACKET, matched by member name, so reordering members changes every index after the change.
    /// </summary>
    internal enum COMMANDS 
    {
        RTD_ANLG = 0,  //check for validation of real time data, Analog sent using CMD_GetRTD(..., FLAG_ANLG_I)
        RTD_DIG,  //check for validation of real time data
        CPU_READ_FLASH,  //read flash from CPU from start to end page addresses
        CPU_READ_FLASH_LOG,  //read flash from CPU from start to end page addresses
        GET_CONFIG_INFO,  //get config message
        CHANGE_BAUD,  //change from default baud rate to highest 
        /// <summary>
        /// For example, 2 minutes at 10 intervals per second gives 2 * 60 * 10 = 1200 intervals.
        /// </summary>
        CHANGE_REC_INTRVL,  //Change the recording interval (100ms - 2minute(2mul(60sec) * 10intpersec)
        /// <summary>
        /// Device erase commands can take about 1.5 seconds, so reply timeouts must allow for that.
        /// </summary>
        ERASE_EVENT_LOG,  //delete all for for RDP Event log, nanda flash block erase update BB table ~1.5sec
        ERASE_EPL_LOG,  //delete all for for RDP EPL log, nanda flash block erase update BB table ~1.5sec
        ERASE_FAULT_LOG,  //delete all for for RDP Fault log, nanda flash block erase update BB table ~1.5sec
        START_EVENT_LOG,  //start the event logging process, should be check first
        GET_NAND_STATUS,  //get the status of the log
        SET_LAST_PAGE,  //set the last page flashed so that for EOT and Actuator
        GET_LAST_PAGE,  //as above
        SET_EVR_THRESHOLDS,  //don't think this used any more, use Nanaly
        GET_THRESHOLDS,  //rarely used, only for debugging
        UPDATE_BB_TABLE,  //used when setting a control request with some of the erase commands 
        CPU_GET_FAULT_LOG,  //Get Fault log for CPU from startIndex to endIndex
        GET_RTD_DESCRIPTION1,  //Get first  packet of description of Realtime data when request came with FLAG_DESC
        GET_RTD_DESCRIPTION2,  //Get second packet of description of Realtime data when request came with FLAG_DESC
        GET_RTD_DESCRIPTION3,  //Get third  packet of description of Realtime data when request came with FLAG_DESC
        GET_RTD_DESCRIPTION4,  //Get fourth packet of description of Realtime data when request came with FLAG_DESC
        GET_RTD,  //Get realtime data by sending request with out FLAG_DESC
        ROUTE_RTD_DATA,  //route Comm string to COM2 for Nconnect 
        GET_RTD_FLAGS,
        GET_GENERAL_STATS,
        GET_FAULTS,  //get accumulated/unsynchronized actuator Faults
        GET_CANBUS_ACCESS,

        #region Power Driver

        GET_IDRV,  //Get Integrated Power Driver Statistics
        #endregion
        GET_FLASH_INFO,
        GET_CUSTOM_DATA,
        GET_CUSTOM_DESC,
        GET_CUSTOM_CODES,
        GET_CUSTOM_STR,
        GET_REQUEST,  //used in data range scroll which is conditionally enabled
        GET_CAN_MAILBOX,
        GET_IDLE_LIMITING,
        GET_RTD_WO_QUE,
        CMD_GET_LOG_INFO,  //Get Log Header info
        ROUTE_GET_CONFIG,  //not used (used when we routed throug EOT computer)
        CMD_PASS_THRU,  //used for sending commands in common function class
        GET_FAULT_INFO,
        GET_SYSTEM_STATES,
        #region Engine Data
        GET_J1939_FLT_CODES,  //Get J1939 Faults for Lugger M95, M65
        GET_ENGINE_DATA,      
        #endregion
        #region Generic Parametes
        SET_RTC,  //set RTC clock
        SET_WHEEL_DIA,  //not used
        SET_LOCO_ID,  //not used, future use WDSP program new id
        SET_REQUEST,  //Set Control Requests
        SET_ELOG,  //Set the record file to Extended
        SET_TESTCELL_PARAM, //Sets RDP Name, Type and 8 Eng parameters for Testcell log files.
        SET_PPR,  //Set the Pulses Per Mile <-- not used
        #endregion
        #region RDP to indicate with lights
        RDP_STATUS_LED_ON,
        RDP_STATUS_LED_OFF,
        #endregion
        SET_SPEED_INDICATOR,  //not used
        GET_SPEED_INDICATOR,  //not used
        #region Power Driver
        GET_RADIO_SETTINGS,
        SET_RADIO_SETTINGS,
        #endregion
        GET_GPS_DATA,
        GET_FW_VERSION,
        GET_RTC,  // return RTC settings
        GET_RTC_NVRAM,  //return NVRAM setting
        GET_NCONNECT_STATUS,
        CMD_STRT_CHMBR_TEST,
        CMD_STOP_CHMBR_TEST,
        CMD_GET_ER_FAULTS,
        CMD_GET_ER_DATA,
        SET_NCORDER_SIM_DATA,
        GET_NCORDER_SIM_DATA,
        CMD_SYNCH_RDU,  //gets time from RDU for RDU synchronization with clock offset
        GET_INJ_SIGNAL_INFO,
        GET_INJ_EVENT_INFO,
        GET_INJ_SIG_LOGNAMES,
        GET_INJ_EVENT_NAMES,
        GET_INJ_DATA_NAMES,
        CMD_RESET,
        CPU_WRITE_FLASH,
        SET_SPARE_SIGNALS,
        GET_SPARE_SIGNALS,
        SET_SYSTEM_PARAM,
        GET_SYSTEM_PARAM,
        SET_SYSTEM_STATS,
        GET_SYSTEM_STATS,
        GET_SYSTEM_PARAM_EEPROM,
        GET_SYSTEM_STATS_EEPROM,
        SET_LDM,
        REPAIR_CALIBRATION,
        SET_CUSTOMER,
        ERASE_STATS_LOG,
        CANCEL_DOWNLOAD,
        CMD_RDU_STATUS,
        GET_RDU_FLASH_INFO,
        GET_LAST,
        SET_LAST_PAGE_INTEGRATED_EVR,
        READ_PAGE_DATE_TIME,  // get dates for start and end pages
        BINARY_PAGE_FLASH, // get the data in binary format
        NCORDER_CHANGE_TO_LOW_BAUD,  //for ncorder commands only, older Nconnect sends this command to change baud rate
        NCORDER_CHANGE_TO_HIGH_BAUD,  //for ncorder commands only, newver Nconnect sends this command to change baud rate
        GOV_GET_STATUS,
        GOV_GET_SETUP,
        GOV_SET_SETUP,
        GOV_GET_RTD,
        GOV_GET_ENG_CONFIG,
        GOV_SET_ENG_CONFIG,
        GOV_START_ENG_SIM,
        GOV_SET_SIM_DATA,
        GOV_ESD,
        GOV_GET_ENG_CONFIG1,
        GOV_SET_ENG_CONFIG1,
        GOV_GET_ENG_CONFIG_VERSION,
        GOV_LOG1_INFO,  // Stored Gov Logfile "1" header info.
        GOV_LOG1_NAMES, // Stored Gov Logfile "1" signal names.
        GOV_LOG_PAGES,   //Stored Gov Logfile "0" or "1" display logfile page data
        GOV_LOG_PAGE_TIME,  // get data for time stamps
        CMD_GOV_LOG_FAULT_DESC,
        /// <summary>
        /// The fault table is 32 faults of 38 bits each, which is 1216 bits or 152 bytes.
        /// </summary>
        GOV_GET_FAULT_TABLE,  // Gov Global Fault table (32 faults, 38-bits per fault) 
        GOV_GET_FAULTS, // Gov Faults (accumulated or sync) 
        GOV_GET_STATS_NAMES, // Gov Stats and Display page names
        GOV_GET_STATS, // Stats Values out
        GOV_GET_LR_CONFIG,  // Gov Get LR Config
        GOV_GET_ACT_CONFIG,  // Gov Get ACT Config
        GOV_SET_LR_CONFIG,  // Gov Set LR Config
        GOV_SET_ACT_CONFIG,  // Gov Set ACT Config
        GOV_GET_ELVENO_CONFIG,
        GOV_SET_ELVENO_CONFIG,
        NVISION_PASS_THRU
    }

    /// <summary>
    /// 0xFFFF is the CCITT-16 initial value and must be reset before each packet CRC.
    /// </summary>
    internal enum CRC
    {
        SEED = 0xFFFF  //standard seed for CCITT 16
    }

    /// <summary>
    /// DLE, STX and ETX frame each packet. CF and ETX share the value 0x03, so converting 0x03 back
    /// to a name cannot tell them apart.
    /// </summary>
    internal enum PACKET
    {
        DLE = 0x10,
        STX = 0x02,
        CF = 0x03,
        ETX = 0x03,
        /// <summary>
        /// The header is a 4-byte check field before the CRC. The CRC is not counted in the length.
        /// </summary>
        SIZEOF_HEADER = 4,  // XOR of (ID >> 8) of packet,  ID of packet (2 bytes), length of packet except CRC (2 bytes)
        /// <summary>
        /// These are the analog and digital real-time keys, 0xADD0 and 0xADD1, which differ only in
        /// the low bit.
        /// </summary>
        RTD_ANLG_KEY  = 0xADD0,
        RTD_DIG_KEY   = 0xADD1,

        /// <summary>
        /// GOV IDs are not in numeric order: 0x100A to 0x100F appear after 0x1011. Check every
        /// block before adding an ID, to avoid duplicates.
        /// </summary>
        GOV_GET_STATUS = 0x1000,
        GOV_GET_SETUP = 0x1001,
        GOV_SET_SETUP = 0x1002,
        GOV_GET_RTD = 0x1003,
        GOV_GET_ENG_CONFIG = 0x1004,
        GOV_SET_ENG_CONFIG = 0x1005,
        GOV_START_ENG_SIM = 0x1006,
        GOV_SET_SIM_DATA = 0x1007,
        GOV_ESD = 0x1008,
        GOV_GET_ENG_CONFIG1 = 0x1009,
        GOV_GET_FAULT_TABLE = 0x1010,
        GOV_GET_FAULTS = 0x1011,
        GOV_GET_LR_CONFIG = 0x100C,   
        GOV_SET_LR_CONFIG = 0x100D,
        GOV_GET_ACT_CONFIG = 0x100E,
        GOV_SET_ACT_CONFIG = 0x100F,

        GOV_GET_STATS_NAMES = 0x1020,  // these two are newer
        GOV_GET_STATS = 0x1021, 
        // for ELVENO_Server
        GOV_GET_ELVENO_CONFIG  = 0x1022,
        GOV_SET_ELVENO_CONFIG  = 0x1023,
        CMD_ELVENO_GET_STATS   = 0x1024,
        GOV_SET_ELVENO_STATS   = 0x1025,

        GOV_SET_ENG_CONFIG1 = 0x100A,
        GOV_SET_ENG_CONFIG_VERSION = 0x100B,
        
        GOV_LOG1_INFO = 0xA000,
        GOV_LOG1_NAMES = 0xA001,
        GOV_LOG_PAGES = 0xA002,
        GOV_LOG_PAGE_TIME = 0xA003,
        CMD_GOV_LOG_FAULT_DESC = 0xA004,

        /// <summary>
        /// This is the ID the device returns when a request fails, not a command.
        /// </summary>
        REQUEST_FAILURE = 0xB5D5,

        /// <summary>
        /// The 0xBED0 block skips 0xBED3 and 0xBEEF. Reusing those numbers could collide with
        /// device IDs.
        /// </summary>
        GET_CONFIG_INFO = 0xBED0,
        CPU_READ_FLASH  = 0xBED1,
        CPU_READ_FLASH_LOG  = 0xBED2,
        CHANGE_REC_INTRVL = 0xBED4,
        ERASE_EVENT_LOG  = 0xBED5,
        ERASE_EPL_LOG  = 0xBED6,
        ERASE_FAULT_LOG  = 0xBED7,
        START_EVENT_LOG = 0xBED8,
        GET_NAND_STATUS = 0xBED9,
        SET_LAST_PAGE = 0xBEDA,
        GET_LAST_PAGE = 0xBEDB,
        SET_EVR_THRESHOLDS = 0xBEDC,
        UPDATE_BB_TABLE  = 0xBEDD,
        CPU_GET_FAULT_LOG  = 0xBEDE,
        CMD_GET_LOG_INFO = 0xBEDF,   
        GET_THRESHOLDS  = 0xBEE0, 
        CPU_WRITE_FLASH    = 0xBEE1,
        SET_SPARE_SIGNALS   = 0xBEE2,
        GET_SPARE_SIGNALS   = 0xBEE3,
        SET_SYSTEM_PARAM = 0xBEE4,
        GET_SYSTEM_PARAM = 0xBEE5,
        SET_SYSTEM_STATS = 0xBEE6,
        GET_SYSTEM_STATS = 0xBEE7,
        SET_LDM  = 0xBEE8,
        REPAIR_CALIBRATION = 0xBEE9,
        SET_CUSTOMER  = 0xBEEA,
        ERASE_STATS_LOG  = 0xBEEB,
        READ_PAGE_DATE_TIME  = 0xBEEC,
        BINARY_PAGE_FLASH  = 0xBEED,
        CHANGE_BAUD = 0xBEEE,
        GET_SYSTEM_PARAM_EEPROM = 0xBEF0,
        GET_SYSTEM_STATS_EEPROM = 0xBEF1,

        GET_RTD_DESCRIPTION1 = 0x5000,
        GET_RTD_DESCRIPTION2 = 0x5001,
        GET_RTD_DESCRIPTION3 = 0x5002,
        GET_RTD_DESCRIPTION4 = 0x5003,
        GET_RTD = 0x5004,
        GET_RTD_FLAGS = 0x5005,
        GET_GENERAL_STATS = 0x5006,
        GET_FAULTS = 0x5007,
        GET_CANBUS_ACCESS = 0x5008,
        GET_IDRV = 0x5009,
        GET_FLASH_INFO = 0x500A,
        GET_CUSTOM_DATA = 0x500B,
        GET_CUSTOM_DESC = 0x500C,
        GET_CUSTOM_CODES = 0x500D,
        GET_CUSTOM_STR = 0x500E,
        GET_REQUEST = 0x500F,
        GET_CAN_MAILBOX = 0x5010,
        GET_IDLE_LIMITING = 0x5011,
        GET_RTD_WO_QUE = 0x5012,
        GET_FAULT_INFO = 0x5013,
        GET_SYSTEM_STATES = 0x5014,
        GET_J1939_FLT_CODES = 0x5015,
        /// <summary>
        /// The uppercase 0X prefix is the same hexadecimal value as 0x.
        /// </summary>
        GET_ENGINE_DATA = 0X5016,
        GET_RDU_FLASH_INFO = 0x5017,

        GET_RADIO_SETTINGS = 0x5555,
        SET_RADIO_SETTINGS = 0x5556,
        GET_GPS_DATA = 0x5557,
        GET_FW_VERSION = 0x5558, //Get the RDP-x Firmware version
        GET_RTC = 0x5559,
        GET_RTC_NVRAM = 0x555A,
        GET_NCONNECT_STATUS = 0x555B,

        SET_RTC = 0x6000,
        SET_WHEEL_DIA = 0x6001,
        SET_LOCO_ID = 0x6002,
        SET_REQUEST = 0x6003,
        SET_ELOG = 0x6004,
        SET_TESTCELL_PARAM = 0x6005,
        SET_PPR = 0x6006,

        RDP_STATUS_LED_ON = 0x7000, //Turn ON RDP - SEQ and ACTxx Status LED
        RDP_STATUS_LED_OFF = 0x7001, //Turn OFF RDP - SEQ and ACTxx Status LED
        ROUTE_RTD_DATA = 0x7004,
        ROUTE_GET_CONFIG = 0x7005,
        CMD_PASS_THRU = 0x7006,
        CMD_STRT_CHMBR_TEST = 0x7007,
        CMD_STOP_CHMBR_TEST = 0x7008,
        CMD_GET_ER_FAULTS = 0x7009,
        CMD_GET_ER_DATA = 0x700A,
        SET_NCORDER_SIM_DATA = 0x700B,
        GET_NCORDER_SIM_DATA = 0x700C,
        CMD_SYNCH_RDU = 0x700D,
        CMD_RDU_STATUS = 0x700E, //Check RDU status

        SET_SPEED_INDICATOR = 0x8000,
        GET_SPEED_INDICATOR = 0x8001,
        CANCEL_DOWNLOAD = 0x8403,

        GET_INJ_SIGNAL_INFO = 0x9000,
        GET_INJ_EVENT_INFO  = 0x9001,
        GET_INJ_SIG_LOGNAMES = 0x9002,
        GET_INJ_EVENT_NAMES  = 0x9003,
        GET_INJ_DATA_NAMES   = 0x9004,

        /// <summary>
        /// 0xFFFF is the last valid ushort ID. GET_LAST marks the end of the ID space.
        /// </summary>
        CMD_RESET = 0xFFFE,
        GET_LAST = 0xFFFF
    }
    #endregion
}
