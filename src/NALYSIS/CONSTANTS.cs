/*
 * Groups the GUI's numeric settings as enums: a client port, serial-link values, label layout
 * offsets, device message-response codes, signal kinds, panel and set-command identifiers, flash
 * addressing, and per-variant I/O counts and thresholds. Code reads a value by casting the member
 * to int.
 */
using System.Net.Sockets;




/// <summary>
/// CLIENTS is declared outside any namespace, so it is visible without a using directive; PORT is
/// its only member.
/// </summary>
internal enum CLIENTS
{
    PORT = 55000
}

namespace NALYSIS
{
    namespace GUI
    {

        #region Serial Commands

        internal enum SERIAL_COMMS
        {
            PORT = 0,
            /// <summary>
            /// RATE is the same value as Constants.LOW_BAUD_RATE and BOOTLOADER_BAUD_RATE; change
            /// them together.
            /// </summary>
            RATE = 115200
        }

        internal enum LABEL_LOCATION
        {
            LEFT = -100,
            /// <summary>
            /// TOP1 to TOP5 step by 120 each (10, 130, 250, 370, 490), giving five evenly spaced
            /// rows.
            /// </summary>
            TOP1 = 10,
            TOP2 = 130,
            TOP3 = 250,
            TOP4 = 370,
            TOP5 = 490,
            V_SPACING = 20,
            H_SPACING = 124
        }

        internal enum MSG_RESPONSE
        {
            /// <summary>
            /// Codes run from 0 to 23 with no gaps, so a new code added at the end takes 24.
            /// </summary>
            CLR_SCREEN = 0,
            CPU_RESET = 1,
            PLEASE = 2,
            START_BOOTLOADER = 3,
            FILE_TRANSFER = 4,
            XMODEM_C = 5,
            FAILURE = 6,
            FTP_SUCCESSFUL = 7,
            FLASH_COMPLETE = 8,
            INVALID_RESET = 9,
            LOCO_NOT_ISOLATED = 10,
            RTC_SET = 11,
            WHEEL_DIAMETER = 12,
            EPL_LOG = 13,
            REAL_TIME = 14,
            TRANSFER_COMPLETE = 15,
            NEW = 16,
            SYSTEM_BUSY = 17,
            SYSTEM_RTC_SET = 18,
            LOG_EMPTY = 19,
            SYSTEM_RTC_SET_FAIL = 20,
            BEGINNING = 21,
            NONE = 22,
            FELL_SWOOP = 23
        }

        internal enum SIGNAL_TYPE
        {
            ANALOG = 0,
            DIGITAL = 1,
            THROTTLE = 2,
            /// <summary>
            /// SIG_LAST is 10, not 3, so the values 3 to 9 are unassigned.
            /// </summary>
            SIG_LAST = 10
        }

        internal enum SET_NCORDER_PANELS
        {
            SET_LOG_HEADER = 1,

            MSG_LAST = 100
        }


        internal enum SET_STATS_PANELS
        {
            SET_LDM = 1,
            SET_NGAUGE_OFFSET = 2,
            NCORDER_SIM = 3,

            MSG_LAST = 100
        }

        internal enum SET_COMMANDS
        {
            /// <summary>
            /// Codes run from 0x01 to 0x16 without gaps.
            /// </summary>
            SET_DATE_TIME = 0x01,
            SET_WHEEL_DIA = 0x02,
            SET_LOCO_ID = 0x03,
            SET_EXTENDED_LOG = 0x04,
            SET_COMMS = 0x05,
            SET_PERIODIC_INTERVAL = 0x06,
            SET_PROGRESS = 0x07,
            SET_KEY = 0x08,
            GET_KEY = 0x09,
            SET_SPEED_INDICATOR = 0x0A,
            GET_SOFTWARE_UPDATE = 0x0B,
            SET_CHAMBER_TEST = 0x0C,
            GET_ADMIN_PASSWORD = 0x0D,
            SET_MILE_POST = 0x0E,
            SET_EVR_WHEEL_DIA = 0x0F,
            SET_NCORDER_PLOT_SIGNALS = 0x10,
            SET_FINDER_SPEED = 0x11,
            SET_FINDER_TIME = 0x12,
            SET_SPARE_SIGNALS = 0x13,
            PROGRAM_SELECT = 0x14,
            SET_PPR = 0x15,
            SET_NCORDER_UNITS = 0x16,
        }

        // RDP specific values
        internal enum FLASH_ADDRESSING
        {
            /// <summary>
            /// PAGE_SIZE matches Constants.NCORDER_FLASH_PAGE_SIZE; LAST_PAGE is 2^17 - 1, so page
            /// indices 0 to 131071 cover 131072 pages.
            /// </summary>
            START_OF_MEMORY = 0,
            END_OF_MEMORY = 10000000, //2 gig is flash size, cpu flash is 8meg
            PAGE_SIZE = 4160,  // log record + representativeInformation
            BLOCK_SIZE = 32,      //8 records per block
            END_OF_ER_LOG = 1000,      //limit ER log to 1,000 records
            LAST_PAGE = 131071  //last page in flash address's
        }


        internal enum NCORDER_TYPE
        {
            SINGLE_IO = 0,
            DUAL_IO = 1,
            DBV_VOLTAGE_SOURCE = 2
        }

        internal enum NCORDER_I
        {
            NBR_IO_1 = 20,
            /// <summary>
            /// The leading zero has no effect; this is the value 0.
            /// </summary>
            NBR_IO_2 = 00,					// no bytes in 2nd IOBoard Packets
            /// <summary>
            /// 7 &lt;&lt; 8 is 0x700, which selects bits 8, 9 and 10.
            /// </summary>
            OUTPUT_BIT_MASK = (7 << 8), // IOBoard 1
            SPEED_THRESHOLD = 1,
            BP_THRESHOLD = 3,
            BC_THRESHOLD = 3,
            DBV_THRESHOLD = 400,
            TE_THRESHOLD = 400
        }

        internal enum NCORDER_II
        {
            NBR_IO_1 = 32,
            NBR_IO_2 = 4,
            /// <summary>
            /// 0x0F selects the low four bits, bits 0 to 3.
            /// </summary>
            OUTPUT_BIT_MASK = 0x0F, // look at the low nibble (8 and 4 dbv) which only get set by local effectivity
            SPEED_THRESHOLD = 1,
            BP_THRESHOLD = 3,
            BC_THRESHOLD = 3,
            DBV_THRESHOLD = 4, // a high reading of either dbv channel signifies effective
            TE_THRESHOLD = 400
        }
        #endregion
    }
}
