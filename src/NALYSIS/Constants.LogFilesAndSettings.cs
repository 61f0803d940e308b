using System;
using System.Net.Sockets;
using System.IO;
using System.Runtime.InteropServices;


namespace NALYSIS
{
    /// <summary>
    /// These are shared sizes and paths for log parsing and serial download. Changing a size breaks
    /// the offsets used to parse stored files.
    /// </summary>
    public static partial class Constants
    {
        #region Utility Constants
        /// <summary>
        /// This is a divisor. For example, 90 engine minutes divided by 60 gives 1.5 hours.
        /// </summary>
        public const float ENG_MINUTES_TO_HOURS = 60f;
        #endregion
        #region File Header Constants
        //Packet Analysis Constants
        public const int THROTTLE_POSITIONS = 11;
        //flash page size
        //Size of a newer RDU and Testcell (2080 bytes) same as current EOT, original actuator page
        public const int RDU_FLASH_PAGE_SIZE = 2 * 1040;     
        /// <summary>
        /// This is twice the RDU page size: 2 * 2080 = 4160.
        /// </summary>
        public const int NCORDER_FLASH_PAGE_SIZE = 4160;

        // the size is spread across multiple revisions of file header
        public const int INTEGRATED_EVENT_RECORDER_PAGE_SIZE = 4224;
        /// <summary>
        /// 2112 is 2048 data bytes plus 64 spare bytes, and NFORCE_FLASH_PAGE_SIZE is half of that.
        /// </summary>
        public const int ACTUATOR_FLASH_PAGE_SIZE = 2112;
        public const int NFORCE_FLASH_PAGE_SIZE = 1056;
        // Masks for identifying type of logfile
        public const int INTEGRATED_EVENT_RECORDER_TYPE = 999;

        /// <summary>
        /// NCORDER_HEADER_SIZE, NCORDER_CRC_SIZE and START_OF_NCORDER_DATA together describe the
        /// layout of an NCorder file, so they must stay consistent.
        /// </summary>
        public const int NCORDER_HEADER_SIZE = 528;
        public const int RDU_HEADER_SIZE = 16;
        public const int NCORDER_CRC_SIZE = 2;
        public const int THRESHOLDS_ARRAY_SIZE = 42;
        public const int NUM_RECS_IN_IER_FROM_SERIAL = 32;
        public const int NUM_RECS_IN_SAER_FROM_SERIAL = 40;
        public const int NUM_RECS_IN_IER_FROM_USB = 16;
        public const int NUM_RECS_IN_RDU_FROM_USB = 20;
        public const int RDU_NVISION_HEADER_VERSION_WITH_PAGE_NUMBERS = 15;
        public const int FLASH_PAGE_SIZE_VERSION_WITH_PAGE_NUMBERS = 2;
        public const int FLASH_PAGE_SIZE_VERSION_PARTIAL_PACKET = 3;  // version indicating the new packet format

        /// <summary>
        /// 24589 is 0x600D. A packet whose trailing ID differs is not treated as a valid partial
        /// packet.
        /// </summary>
        public const int PARTIAL_PACKET_END_ID = 24589; // 0x600D 'go' signifies valid packet   

        /// <summary>
        /// IER packets are larger than the legacy ones: 136 against 108 for full packets and 32
        /// against 16 for repeats. Choose the size by recorder type.
        /// </summary>
        public const int FULL_NCORDER_PACKET_SIZE_IER = 136;
        public const int FULL_NCORDER_PACKET_SIZE = 108;
        public const int REPEAT_NCORDER_PACKET_SIZE_IER = 32;
        public const int REPEAT_NCORDER_PACKET_SIZE = 16;
        public const int PAGE_NUMBER_SIZE = 4;
        /// <summary>
        /// This is the byte offset where NCorder records begin in a stored file.
        /// </summary>
        public const int START_OF_NCORDER_DATA = 548;
        public const int PARTIAL_PACKET_ID_SIZE = 2;  // always PARTIAL_PACKET at beginning and GOOD_PARTIAL packet at end
        public const int PARTIAL_PACKET_CRC_SIZE = 2;  // always CCITT 16x0064
        public const int PARTIAL_PACKET_RTC_SIZE = 10; // legacy escm (RDU) packets contain 10 bytes
        /// <summary>
        /// This is 16 bytes more than the legacy RDU timestamp of 10 bytes.
        /// </summary>
        public const int PARTIAL_PACKET_RTC_SIZE_IER = 26; // newer integrated_event_recorder (IER) packets contain 26 bytes

        public const int SIZE_OF_PARTIAL_PACKET_SIZE = 2;
        public const int DATE_TIME_LEN_FOR_RDU_FILE_VERSION_1 = 24;

        //Used twice in binary download
        public const int BLI_DOWNLOAD_RECOVERY_PAGES = 3; //Recover last three pages if occurs
        #endregion

        /// <summary>
        /// These paths are absolute and fixed to the install root. CONNECTION_DB, SETUP_PATH and
        /// DOWNLOAD_PATH all repeat ROOT_INSTALL, so changing it means editing all of them.
        /// </summary>
        public const string ROOT_INSTALL = "C:\\NAlysisV2\\";
        public const string CONNECTION_DB = "Data Source=C:\\NAlysisV2\\NAlysis.db";
        public const string SETUP_PATH = "C:\\NAlysisV2\\setup.dat";
        public const string DOWNLOAD_PATH = "C:\\NAlysisV2\\Downloads\\";
        public const string STATS_BACKUP_PATH = @"C:\NAlysisV2\StatsBackup";
        /// <summary>
        /// This is kept as a string, unlike LOW_BAUD_RATE, and must stay equal to it.
        /// </summary>
        public const string BOOTLOADER_BAUD_RATE = "115200";
        public const UInt32 LOW_BAUD_RATE = 115200;
        public const UInt32 HIGH_BAUD_RATE = 230400;

        public const UInt32 DATE_RANGE_DOWNLOAD_PERCENTAGE = 1;

        public const string   NO_SEARCH_CRITERIA =
                     "\r\nNo search criteria.\r\nUse button with magnifier\r\n" +
                     "to set up search criteria.";

        #region Find Constants

        /// <summary>
        /// This is a size limit for CSV export.
        /// </summary>
        public const float MAX_CSV_FILE = 750000;
        /// <summary>
        /// These values select the CSV export layout.
        /// </summary>
        public const ushort ASCCENDING_DISTANCE_CSV  = 0;
        public const ushort FRA_CSV = 1;

        #endregion

        public struct ITEMS
        {
            public double value;
            public int    threshold;
            public int    signal;
            public bool   analog;
            public int    scaleFactor;
        }

        public struct FIND_PARAMETERS
        {
            public ITEMS item;
        }

        /// <summary>
        /// The default value, 0, is NORMAL, so a status left uninitialised reads as NORMAL.
        /// </summary>
        public enum RDU_STATUS
        {
            /* The RDU is executing normal service - recording etc.
             * It is not initializing nor is it downloading data.
             */
            NORMAL,

            /*
             *  The RDU is currently in the boot-up phase. New data 
             *  might not be flash-logged yet. 
             */
            INITIALIZING,

            /* 
             *  The USB system is busy collecting and transmitting
             *  volumes of data over USB. New RDU events should not
             *  be flash-logged to avoid collision, wait until USB downloading is
             *  done (NORMAL).
             */
            USB_DOWNLOADING,

            UNKNOWN,
            NOT_AVAILABLE,
            NOT_APPLICABLE
        }

#region Serial packet definations

        /// <summary>
        /// The settings structure is marshalled with a fixed layout. spareArray must hold exactly
        /// 500 elements, or marshalling fails.
        /// </summary>
        public struct SERIAL_SETTINGS
        {
            public int    baudRate;
            public int    comport;
            public int    connectStatus;
            public UInt32 licenceKey;

            public bool   spare1;
            public bool   adminEnabled;
            public bool   evrMetric;

            public byte language;
            public byte pressUnits;

            public int spare5;
            public int spare6;

            /// <summary>
            /// ByValArray with SizeConst 500 gives 1000 bytes inline, because each element is 2
            /// bytes.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 500)]
            public UInt16[] spareArray;
        }

        public enum PARTIAL_PACKET_TYPE
        {
            /// <summary>
            /// UNKNOWN is last here, so the default value, 0, is FULL, not UNKNOWN.
            /// </summary>
            FULL,
            PARTIAL,
            REPEAT,
            REPEAT_CORRUPT,
            NONE,
            UNKNOWN
        }

#endregion
    }
}
