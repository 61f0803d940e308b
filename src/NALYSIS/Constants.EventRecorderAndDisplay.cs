using System;

namespace NALYSIS
{
    public static partial class Constants
    {
        #region Event recorder and display constants

        /// <summary>
        /// Index of the record in EventRecorderData.fra whose RTC dates the page (the other Form1
        /// copy reads fra[0]).
        /// </summary>
        public const int EVENT_RECORD_HEADER = 0;

        /// <summary>
        /// The config masks hold 2 analog words and 5 digital words of 16 bits each
        /// (cEventRecorder.EVENT_RECORDER_CONFIG analogArray / digArray).
        /// </summary>
        public const int NUMBER_OF_ANALOG_BYTES = 2;
        public const int NUMBER_OF_ANALOG_BITS = 16;
        public const int NUMBER_OF_DIGITAL_BYTES = 5;
        public const int NUMBER_OF_DIGITAL_BITS = 16;

        /// <summary>
        /// Firmware major versions of the stand-alone recorders (FormEVRThresholds tests 249 and 303).
        /// </summary>
        public const int SW_MAJOR_VERSION_249 = 249;
        public const int SW_MAJOR_VERSION_303 = 303;

        /// <summary>
        /// Setup pressure units: 1 is kPa, 0 psi (the kit items of MdiParentForm).
        /// </summary>
        public const byte PRES_UNITS_KPA = 1;

        /// <summary>
        /// Chosen as the 14 analog input boxes of the RDU panel; a shorter signal list gets the
        /// psi to kPa conversion.
        /// </summary>
        public const int MAX_RDU_ANALOG_SIGNALS = 14;

        /// <summary>
        /// Chamber test real time limit in seconds: 8 hours.
        /// </summary>
        public const int SAER_CHAMBER_TEST_TIMEOUT = 8 * 60 * 60;

        /// <summary>
        /// Pass thru mode ends after 5 minutes (counted in seconds).
        /// </summary>
        public const int PTHRU_TIMEOUT_SECONDS = 5 * 60;

        /// <summary>
        /// Byte count of the '!' that ends pass thru mode.
        /// </summary>
        public const uint SERIALNUM_NS = 1;

        /// <summary>
        /// Keys go to the unit only while no transfer runs (FtpState -1) and no serial message is
        /// pending (SerialMsgType 0).
        /// </summary>
        public const int DWLD_MODE_XFER = -1;
        public const int SERL_MSG_TYPE_NONE = 0;

        /// <summary>
        /// PanelSelect values: StatsForm panel 3 (NCorder simulation) and Form2 panel 12
        /// (CHAMBER_TEST_SETUP).
        /// </summary>
        public const int TB_STATS = 3;
        public const int TIMES_SELECTION = (int)GUI.Form2.PROGRAM_SELECT.CHAMBER_TEST_SETUP;

        /// <summary>
        /// Label colours of the nForce screen; chosen as the ANSI foreground codes of its VT100
        /// output.
        /// </summary>
        public static class SYSTEM_COLORS
        {
            public const ushort BLACK = 30;
            public const ushort RED = 31;
            public const ushort GREEN = 32;
            public const ushort YELLOW = 33;
        }

        /// <summary>
        /// Return values of cEventRecorder.SetRecorderData; 2 (blank crc) is returned as a number.
        /// </summary>
        public enum STATUS_CODE
        {
            NO_ERROR = 0,
            CRC_ERROR = 1
        }

        public enum PRESSURE_UNIT
        {
            KPA = PRES_UNITS_KPA
        }

        /// <summary>
        /// Indexes of BaudRateComboBox (Form2): 2400 ... 230400.
        /// </summary>
        public enum BAUD_RATE_SETTING
        {
            BAUD_2400 = 0,
            BAUD_9600,
            BAUD_19200,
            BAUD_38400,
            BAUD_57600,
            BAUD_115200,
            BAUD_230400
        }

        /// <summary>
        /// NcorderPanelForm.CalcRange; -1 (cancel) skips the calculation.
        /// </summary>
        public enum CALC_RANGE
        {
            RANGE_CANCEL = -1,
            RANGE_ALL = 0,
            RANGE_FROM,
            RANGE_TO
        }

        /// <summary>
        /// Signals of the finder whose values are shown unscaled.
        /// </summary>
        public enum SIGNAL_NAMES
        {
            SPEED_NTF = 0,
            AXLE1_SPEED_NTF,
            AXLE2_SPEED_NTF,
            THROTTLE_NTF,
            PEAK_TE_NTF,
            CALC_TE_NTF,
            HORSEPOWER_NTF,
            GPSP_SPEED_NTF
        }

        #endregion
    }
}
