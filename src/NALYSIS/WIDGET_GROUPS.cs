using System.Net.Sockets;


namespace NALYSIS
{
    namespace DataAccessLayer
    {
        /// <summary>
        /// Values 1 to 9 are contiguous. The lookup group is set far apart at 99 so it is not
        /// caught by range checks over the normal groups.
        /// </summary>
        public enum WIDGET_GROUPS
        {
            WG_DISABLED = 0,
            WG_ANALOG_INPUT = 1,
            WG_ANALOG_OUTPUT = 2,
            WG_DIGITAL_INPUT = 3,
            WG_DIGITAL_OUTPUT = 4,
            WG_EOT_ANALOG_INPUT = 5,
            WG_EOT_ANALOG_OUTPUT = 6,
            WG_EOT_DIGITAL_INPUT = 7, // add EOT signals so that messages are not sent unnecessarily
            WG_EOT_DIGITAL_OUTPUT = 8,
            WG_PRESSURE_SWITCH_INPUT = 9,
            //These groups are here for completeness, but specialized logic is required
            //to use them properly
            WG_LOOKUP_ONLY = 99
        }
    }
}
