/*
 * Defines numeric codes for settings panels, unit commands and signal types, most numbered
 * implicitly from an explicit start.
 */
using System.Windows.Forms;
using WindowsFormsApplication5;

using NALYSIS.Constants;

using EmailHandler;

namespace NALYSIS
{
    enum SET_STATS_PANELS
    {
        /// <summary>
        /// The following members count up from here, so SET_NGAUGE_OFFSET is 2 and NCORDER_SIM is
        /// 3.
        /// </summary>
        SET_LDM = 1,
        SET_NGAUGE_OFFSET,
        NCORDER_SIM,
        MSG_LAST = 100
    };

    enum SET_NCORDER_PANELS
    {
        SET_LOG_HEADER = 1,
        MSG_LAST = 100
    };

    /// <summary>
    /// Each SET_XXX enum value shall correspond directly to the request over in the units firmware.
    /// </summary>
    enum SET_COMMANDS
    {
        SET_DATE_TIME = 1,

        /// <summary>
        /// Later values are implicit, so SET_WHEEL_DIA is 2 and SET_NCORDER_UNITS is 22; inserting
        /// or reordering members changes every later number.
        /// </summary>
        SET_WHEEL_DIA,
        SET_LOCO_ID,
        SET_EXTENDED_LOG,
        SET_COMMS,
        SET_PERIODIC_INTERVAL,
        SET_PROGRESS,
        SET_KEY,
        GET_KEY,
        SET_SPEED_INDICATOR,
        GET_SOFTWARE_UPDATE,
        SET_CHAMBER_TEST,
        GET_ADMIN_PASSWORD,
        SET_MILE_POST,
        SET_EVR_WHEEL_DIA,
        SET_NCORDER_PLOT_SIGNALS,
        SET_FINDER_SPEED,
        SET_FINDER_TIME,
        SET_SPARE_SIGNALS,
        PROGRAM_SELECT,
        SET_PPR,
        SET_NCORDER_UNITS
    };

    enum SIGNAL_TYPE
    {
        ANALOG = 0,
        DIGITAL,
        THROTTLE,
        /// <summary>
        /// Set well apart from ANALOG 0, DIGITAL 1 and THROTTLE 2.
        /// </summary>
        SIG_LAST = 10
    }
}
