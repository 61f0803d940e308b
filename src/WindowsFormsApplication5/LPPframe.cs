/*
 * Declares integer constants for two device generations, flash layout, response message codes,
 * label placement and serial link settings.
 */
using System.Windows.Forms;

using NALYSIS.Constants;

using EmailHandler;

using System.Collections.Concurrent;
using System.CodeDom;

namespace WindowsFormsApplication5
{
    enum NCORDER_I
    {
        NBR_IO_1  = 20,
        NBR_IO_2  =  0,
        /// <summary>
        /// Masks bits 8 to 10 of a value, while the NCORDER_II mask covers bits 0 to 3.
        /// </summary>
        OUTPUT_BIT_MASK = 0x700,
        SPEED_THRESHOLD = 1,
        BP_THRESHOLD = 3,
        BC_THRESHOLD = 3,
        DBV_THRESHOLD = 400,
        TE_THRESHOLD = 400
    };

    /// <summary>
    /// Shares member names with NCORDER_I but not all values: DBV_THRESHOLD is 4 here against 400,
    /// and the masks differ.
    /// </summary>
    enum NCORDER_II
    {
        NBR_IO_1 = 32,
        NBR_IO_2 = 4,
        OUTPUT_BIT_MASK = 0xF,
        SPEED_THRESHOLD = 1,
        BP_THRESHOLD = 3,
        BC_THRESHOLD = 3,
        DBV_THRESHOLD = 4,
        TE_THRESHOLD = 400
    };

    enum FLASH_ADDRESSING
    {
         START_OF_MEMORY = 0,
         END_OF_MEMORY = 10000000,
         PAGE_SIZE = 4096 + 64,
         BLOCK_SIZE = 32,
         END_OF_ER_LOG = 1000,
         /// <summary>
         /// Page indices 0 to 131071 give 131072 pages, and PAGE_SIZE above works out to 4160.
         /// </summary>
         LAST_PAGE = 131071
    }

    enum MSG_RESPONSE
    {
        /// <summary>
        /// Codes are implicit from 0, so FELL_SWOOP is 23, and reordering shifts every later code.
        /// </summary>
        CLR_SCREEN = 0,
        CPU_RESET,
        PLEASE,
        START_BOOTLOADER,
        FILE_TRANSFER,
        XMODEM_C,
        FAILURE,
        FTP_SUCCESSFUL,
        FLASH_COMPLETE,
        INVALID_RESET,
        LOCO_NOT_ISOLATED,
        RTC_SET,
        WHEEL_DIAMETER,
        EPL_LOG,
        REAL_TIME,
        TRANSFER_COMPLETE,
        NEW,
        SYSTEM_BUSY,
        SYSTEM_RTC_SET,
        LOG_EMPTY,
        SYSTEM_RTC_SET_FAIL,
        BEGINNING,
        NONE,
        FELL_SWOOP
    };

    enum LABEL_LOCATION
    {
        LEFT = -100,
        TOP1 = 10,
        /// <summary>
        /// Each row adds 120, giving tops of 130, 250, 370 and 490.
        /// </summary>
        TOP2 = TOP1 + 120,
        TOP3 = TOP2 + 120,
        TOP4 = TOP3 + 120,
        TOP5 = TOP4 + 120,
        V_SPACING = 20,
        H_SPACING = 124
    }

    enum SERIAL_COMMS
    {
        PORT = 0,
        BAUDRATE = 115200
    }
}
