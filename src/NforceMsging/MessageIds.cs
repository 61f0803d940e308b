namespace NALYSIS
{
    #region Serial Commands

    /// <summary>
    /// Queue numbers (COMMANDS indexes, see NforceMsging.CApi) that the MdiParentForm menus queue.
    /// </summary>
    internal enum NFORCE_MESSSAGES
    {
        READ_NCORDER = 3,                   // CPU_READ_FLASH_LOG, one log page
        READ_MASTER_EVENT_RECORDER = 4,     // GET_CONFIG_INFO; the 0xBED0 reply starts the page dump
        DUMP_NCORDER = 59,                  // GET_FW_VERSION; the 0x5558 reply sets FlashPageSize and the RDU flags that dump uses
        READ_INJECTORS = 72,                // GET_INJ_SIG_LOGNAMES; the 0x9002 reply writes the Signal_ file
        READ_EVENT_TRIGGERS = 73,           // GET_INJ_EVENT_NAMES; the 0x9003 reply writes the Event_ file
        CUSTOMER_SPEC = 87                  // SET_CUSTOMER, sends Payload[0], the kit code
    }

    /// <summary>
    /// Queue numbers Form2 queues once Payload holds the setting, e.g. "SD 420" for the wheel.
    /// </summary>
    internal enum Messages
    {
        MSG_SET_RTC = 45,                   // SET_RTC, sends the digits of "SC YYMMDDhhmmss"
        MSG_SET_WHEEL_DIAMETER = 46,        // SET_WHEEL_DIA, sends the digits of "SD nnn"
        MSG_SET_LOCO_ID = 47,               // SET_LOCO_ID, sends the digits of "SI nnnnn"
        MSG_SET_PARAMTERS = 48,             // SET_REQUEST, sends Payload[0..39]
        MSG_PERIODIC_UPLOAD_INTERVAL = 49,  // SET_ELOG, sends the digits of "SDE nnn"
        MSG_SPEED_SETUPINITIATE = 54        // SET_SPEED_INDICATOR, sends Payload[0..6]
    }

    /// <summary>
    /// DATA_SIZE is the speed indicator setup MSG_SPEED_SETUPINITIATE sends: SET_SPEED_INDICATOR
    /// copies 7 Payload bytes.
    /// </summary>
    internal enum CheckSumOveriddes
    {
        DATA_SIZE = 7
    }

    /// <summary>
    /// Saved in SERIAL_SETTINGS.connectStatus; a new settings record (0) reads as disconnected.
    /// </summary>
    internal enum CONNECT_STATUS
    {
        DISCONNECTED = 0,
        CONNECTED = 1
    }

    /// <summary>
    /// Baudrate96 is the queue number ChangeBaudRate sends (96 = NCORDER_CHANGE_TO_LOW_BAUD);
    /// the others are the message codes DisplayUserMessage shows.
    /// </summary>
    internal enum cNalysisCommandSet
    {
        Cmdbusy = (int)GUI.MSG_RESPONSE.SYSTEM_BUSY,
        Cmdrtcok = (int)GUI.MSG_RESPONSE.SYSTEM_RTC_SET,
        Cmdrtcfail = (int)GUI.MSG_RESPONSE.SYSTEM_RTC_SET_FAIL,
        Baudrate96 = 96
    }

    internal class cSerialSettings
    {
        internal enum BaudRate
        {
            BAUD115200 = 115200
        }
    }

    /// <summary>
    /// The two rates of the units; downloads raise the link to BPS_230400.
    /// </summary>
    internal enum NFORCE_BAUD_RATE
    {
        BPS_115200 = 115200,
        BPS_230400 = 230400
    }
    #endregion
}
