namespace NALYSIS.Constants
{
    public static class Constants
    {
        /// <summary>
        /// For converting between minutes and hours.
        /// </summary>
        public const float ENG_MINUTES_TO_HOURS = 60.0f;

        /// <summary>
        /// Size of a page in the RDU 2-mbyte flash part.
        /// </summary>
        public const int RDU_FLASH_PAGE_SIZE = 2080;

        /// <summary>
        /// Allow 3 pages of recovery in a BLI download -- framing the 64k page
        /// boundary issue out in the RDU.
        /// </summary>
        public const int BLI_DOWNLOAD_RECOVERY_PAGES = 3;

        /// <summary>
        /// RDU Status
        /// </summary>
        public enum RDU_STATUS
        {
            /// <summary>
            /// RDU is operating in normal mode.
            /// </summary>
            NORMAL = 0,

            /// <summary>
            /// RDU is operating in initialization mode.
            /// </summary>
            INITIALIZING = 1,

            /// <summary>
            /// RDU is downloading.
            /// </summary>
            USB_DOWNLOADING = 2,

            /// <summary>
            /// RDU should never operate in this condition but is defined for the sake of being thorough.
            /// </summary>
            UNKNOWN = 3,

            /// <summary>
            /// RDU is not available during emulated mode.
            /// </summary>
            NOT_AVAILABLE = 4,

            /// <summary>
            /// RDU is not applicable in this OS mode.
            /// </summary>
            NOT_APPLICABLE = 5
        }
    }
}
