namespace NforceMsging
{
  public partial class cNforceMsging
        {
            #region Defines
            /// <summary>
            /// Wire ids the protocol classes put in the frames they build themselves. Each is the
            /// id of the reply Form1 hands back to that protocol.
            /// </summary>
            public enum DIAG_PROT_CMD
            {
                GET_SYSTEM_PARAMETERS_STATUS = 0x1003,      // GOV_GET_RTD; the 0x1003 reply answers CProtocolActuatorRealTime
                GET_FLASH_LOG_INFO = 0x500A,                // GET_FLASH_INFO; its reply (DisplayFlashInfo) answers the GET_FLASH_INFO step
                GET_FW_VERSION = 0x5558,
                GET_ASCII_LOG = 0xBED2,                     // CPU_READ_FLASH_LOG; Form1 takes fault log pages from 0xBED2 (and 0xBEED)
                SAVE_SYSTEM_PARAMETERS_TO_FLASH = 0xBEE4,
                SAVE_SYSTEM_STATS_TO_FLASH = 0xBEE6,
                GET_FLASH_LOG_PAGE = 0xBEEC,
                RAISE_BAUD_RATE = 0xBEEE,
                STORE_SETTINGS_TO_EEPROM = 0xBEF0           // GET_SYSTEM_PARAM_EEPROM; its status word ends the SAVE_TO_EEPROM_STATUS step
            }

            /// <summary>
            /// Queue numbers (see CApi) of the Form1 timers; the timers of the other Form1 copy
            /// (WindowsFormsApplication5/Form1.cs) queue the same requests, by the number of
            /// their older COMMANDS list, which lacked two entries before 85.
            /// </summary>
            public enum MSGTYPE
            {
                EOT_4_ERASE_RDU_FLASH = 7,                  // ERASE_EVENT_LOG
                REQUEST_RSSI = 38,                          // CMD_GET_LOG_INFO; the sync tick tests the RduLogData of its reply
                SET_0_EPL_POWER_UP_PERCENT_TX = 49,         // SET_ELOG, sends the digits of "SDE nnn" in Payload
                REQUEST_NFORCE_VERSION = 59,                // GET_FW_VERSION
                EOT_4_SET_SETUP_PARAM = 79,                 // SET_SYSTEM_PARAM
                EOT_4_GET_ALL_4_REAL_TIME_GRAPH = 80,       // GET_SYSTEM_PARAM
                EOT_4_SET_SETUP_STATS = 81,                 // SET_SYSTEM_STATS
                EOT_4_GET_RDU_STATUS = 90                   // CMD_RDU_STATUS
            }

            /// <summary>
            /// Queue numbers (see CApi) of the NCompass page and the memory buttons, as the same
            /// buttons of WindowsFormsApplication5/Form1.TerminalProgressAndTimers.cs queue them (86 there for 88).
            /// CT_DEBUG is the byte count of "DEBUG OFF", which SendNforceCommand sends raw.
            /// </summary>
            public enum CommandType
            {
                CT_EPLLOG_FLASH_ERASE = 8,                  // ERASE_EPL_LOG
                CT_DEBUG = 9,
                CT_FAULTLOG_FLASH_ERASE = 9,                // ERASE_FAULT_LOG
                CT_NFID_GET = 10,                           // START_EVENT_LOG
                CT_APN_GET = 11,                            // GET_NAND_STATUS; its 0xBED9 reply ends the erase wait
                CT_GET_DEVICE_STAT = 29,                    // GET_FLASH_INFO
                CT_NSTAT_CFG_GET = 56,                      // GET_RADIO_SETTINGS
                CT_UMTS_CONFIG_SET = 57,                    // SET_RADIO_SETTINGS
                CT_GPS_COORD_GET = 58,                      // GET_GPS_DATA
                CT_UMTS_CONFIG_GET = 59,                    // GET_FW_VERSION
                CT_UNIT_ID_GET = 60,                        // GET_RTC
                CT_DUMP_RAM = 61,                           // GET_RTC_NVRAM, the RTC battery backed RAM
                CT_GPRL_CONNECT_GET = 62,                   // GET_NCONNECT_STATUS
                CT_STATS_FLASH_ERASE = 88                   // ERASE_STATS_LOG
            }
            #endregion
        }
}
