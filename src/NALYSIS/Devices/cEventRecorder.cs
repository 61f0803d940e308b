using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using STRUCTARRAY;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ERRORCHECK;
using NALYSIS.DataAccessLayer;
using NALYSIS.FileIO;
using NALYSIS.GUI;
using WindowsFormsApplication5;

namespace NALYSIS.Devices
{
    /// <summary>
    /// Represents a class for the EventRecorder in a Locomotive NCORDER/FRA. The class contains structs to define configuration
    /// information about the ER.
    /// <b>Last Revision Date: 9/25/2012</b>
    /// </summary>
    /// <remarks>
    /// <b>NCORDER VERSIONS</b>
    /// 1.0 (3.2.9.10) 303 C30/C50
    /// 1.1 ?     250 CM30
    /// 1.2 N20-D & N60-B (249)
    /// 1.3 (3.2.9.102) 250 CM30
    /// 2.2 (3.2.9.17) 249 N20-D/N60-D
    /// 3.0 TANGO 400 HP
    /// </remarks>
    public class cEventRecorder
    {
        public enum LOG_INFO
        {
            /// <summary>
            /// Records per page
            /// </summary>
            RCRDS_PER_PG = 1
        };

        /// <summary>
        /// Holds the event recorder configuration data.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct EVENT_RECORDER_CONFIG
        {
            /// <summary>
            /// This byte array points to the customerID.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public ushort[] customerId;
            /// <summary>
            /// This byte array points to the locomotive ID.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            public ushort[] locoId;
            /// <summary>
            /// This byte array points to the firmware version.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public ushort[] fwVersion;
            /// <summary>
            /// This byte array points to the RTC element.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public ushort[] rtcElement;
            /// <summary>
            /// This 2 byte integer points to the wheel diameter.
            /// </summary>
            public ushort wheelDiameter;
            /// <summary>
            /// This 2 byte integer points to the pulses per rotation.
            /// </summary>
            public ushort ppr;
            /// <summary>
            /// This integer is the digitial array config.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            public ushort[] digArray;
            /// <summary>
            /// This integer is the analog array config.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public ushort[] analogArray;
            /// <summary>
            /// This object points to the log pointer.
            /// </summary>
            public LOG_POINTERS logPointer;
            /// <summary>
            /// This object points to the start RTC element.
            /// </summary>
            public RTC_DATA startRtcElement;
            /// <summary>
            /// This object points to the RTC element of the last page.
            /// </summary>
            public RTC_DATA lastPgRtcElement;
            /// <summary>
            /// This object points to the RTC element at the end of the log.
            /// </summary>
            public RTC_DATA endRtcElement;
            /// <summary>
            /// This byte array points to the Analog In Type. Is this the A/D Range? 
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public ushort[] anaInType;
            /// <summary>
            /// This byte array points to the Analog In Description. Setting for the Spare In Analog.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public ushort[] anaInDesc;
            /// <summary>
            /// This byte array points to the Digital In Description.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public ushort[] digInDesc;
            /// <summary>
            /// This byte array points to the Digital Out Description
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]  //Bug fix 25929
            public ushort[] digOutDesc;
            /// <summary>
            /// This int points to the battery install day.
            /// </summary>
            public ushort battInstallDay;
            /// <summary>
            /// This int points to the battery install month.
            /// </summary>
            public ushort battInstallMonth;
            /// <summary>
            /// This int points to the battery install year.
            /// </summary>
            public ushort battInstallYear;
            /// <summary>
            /// This int points to the CPU Serial Number Hi.
            /// </summary>
            public uint cpuSerialNumberHi;
            /// <summary>
            /// This int points to the CPU Serial Number Lo.
            /// </summary>
            public uint cpuSerialNumberLo;
        }
        
        /// <summary>
        /// Holds the ER Data.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct EVENT_RECORDER_DATA
        {
            /// <summary>
            /// This byte array defines the beginning of the ER Data array.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public cEventRecorder.RECORDER_DATA[] fra;
        }
        /// <summary>
        /// Holds a single event recorder record.
        /// </summary>
        public struct RECORDER_DATA
        {
            /// <summary>
            /// This object points to the RTC data.
            /// </summary>
            public RTC_DATA rtcData;
            /// <summary>
            /// This byte array points to the LocoID
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            public ushort[] locoId;
            /// <summary>
            /// This 2 byte integer points to the speed.
            /// </summary>
            public ushort speed;
            /// <summary>
            /// This byte array points to the digital array.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            public ushort[] digArray;
            /// <summary>
            /// This byte array points to the analog array.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 28)]
            public ushort[] analogArray;
            /// <summary>
            /// This 4 byte integer is the packet number.
            /// </summary>
            public uint packetNbr;
            /// <summary>
            /// This 4 byte integer points to the distance of the loco.
            /// </summary>
            public uint distance;
            /// <summary>
            /// This 2 byte integer points to the diameter of the wheel of the loco.
            /// </summary>
            public ushort wheelDia;
            /// <summary>
            /// This 2 byte integer points to the pulses per rotation.
            /// </summary>
            public ushort ppr;
            /// <summary>
            /// This 2 byte integer is the throttle.
            /// </summary>
            public short te;
            /// <summary>
            /// This byte array defines the spare space.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public ushort[] spare;
            /// <summary>
            /// This 2 byte int is the CRC Check.
            /// </summary>
            public ushort crc;
        }
        /// <summary>
        /// Holds the plot data.
        /// </summary>
        public struct EVENT_RECORDER_PLOT_DATA
        {
            /// <summary>
            /// This object points to the RTC data.
            /// </summary>
            public RTC_DATA rtcData;
            /// <summary>
            /// This byte array points to the LocoID
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            public ushort[] locoId;
            /// <summary>
            /// This 2 byte integer points to the speed.
            /// </summary>
            public ushort speed;
            /// <summary>
            /// This byte array points to the digital array.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 80)]
            public ushort[] digArray;
            /// <summary>
            /// This byte array points to the analog array.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 28)]
            public ushort[] analogArray;
            /// <summary>
            /// This 4 byte integer points to the distance of the loco.
            /// </summary>
            public uint distance;
            /// <summary>
            /// This 2 byte integer points to the diameter of the wheel of the loco.
            /// </summary>
            public ushort wheelDia;
            /// <summary>
            /// This 2 byte integer points to the pulses per rotation.
            /// </summary>
            public ushort ppr;
            /// <summary>
            /// This 2 byte integer is the throttle.
            /// </summary>
            public short te;
            /// <summary>
            /// This byte array defines the spare space.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public ushort[] spare;
            /// <summary>
            /// This 2 byte int is the CRC Check.
            /// </summary>
            public ushort crc;
        }
        /// <summary>
        /// Holds the file header, which contains logic to determine what version the 
        /// event recorder file was formatted for Luna.
        /// </summary>
        public struct EVENT_RECORDER_FILE_HEADER
        {
            /// <summary>
            /// The marker contains the LUNA header in ascii format.
            /// </summary>
            public uint marker;                //Must be the first word in the file and is: 0x4C554E41
            /// <summary>
            /// The date time contains the current date and time of day clock.
            /// </summary>
            public uint dateTime;              //date and time of day from RTC
            /// <summary>
            /// The file version contains the file format version for the File IO portion in Luna.
            /// </summary>
            public ushort fileVersion;
            /// <summary>
            /// The firmware version contains the minor version number.
            /// </summary>
            public ushort fwVersion;           //Firmware version as MN##
            /// <summary>
            /// The spare contains space for future growth. Spare is reserved space.
            /// </summary>
            public uint spare;
        }

        /// <summary>
        /// Holds the thresholds for the event recorder.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct EVENT_RECORDER_THRESHOLDS
        {
            /// <summary>
            /// This 2 byte value points to the periodic criteria.
            /// </summary>
            public ushort periodic;
            /// <summary>
            /// This 2 byte value points to the speed threshold.
            /// </summary>
            public ushort speed;
            /// <summary>
            /// This byte array points to the 14 byte analog thresholds.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 28)]
            public ushort[] analog;
        }
        /// <summary>
        /// Holds information for the log pointer and the log info.
        /// </summary>
        public struct LOG_POINTERS
        {
            /// <summary>
            /// This byte array defines the 6 byte start address.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public uint[] startAddress;
            /// <summary>
            /// This byte array defines the 6 byte end address.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public uint[] endAddress;
            /// <summary>
            /// This byte array defines the 6 byte wrap address.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public uint[] wrapAddress;
            /// <summary>
            /// This byte array defines the 6 byte physical end address.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public uint[] physicalEndAddress;
            /// <summary>
            /// This integer defines the last page in the structure.
            /// </summary>
            public uint lastPage;
        }
        /// <summary>
        /// Holds the date and time struct.
        /// </summary>
        public struct RTC_DATA
        {
            public ushort day;        //binary coded decimal
            public ushort dayLo;      //bint in low order nibble
            public ushort month;      //binary coded decimal
            public ushort monthLo;    //bint in low order nibble
            public ushort year;       //binary coded decimal
            public ushort yearLo;     //bint in low order nibble
            public ushort hour;       //binary coded decimal
            public ushort hourLo;     //bint in low order nibble
            public ushort min;        //binary coded decimal
            public ushort minLo;      //bint in low order nibble
            public ushort sec;        //binary coded decimal
            public ushort secLo;      //bint in low order nibble
            public ushort tenth;      //binary coded decimal
        }


        private const int HEADER_VERSION_1_PACKET_SIZE = 132;
        private const int HEADER_VERSION_2_PACKET_SIZE = 24 + 80;
        private const int HEADER_VERSION_3_PACKET_SIZE_VARIES = 0xFFFF;	//This will probably always vary...

        public const int DIGITAL_ARRAY_CONFIG_SIZE = 16;
        public const int ANALOG_ARRAY_CONFIG_SIZE = 16;
        private const int MAX_PRO_REC_SIZE = 195; //Don't want to count on it always being 195...	//This shouldn't really ever change if we allocate for the maximum versions
        private const UInt16 COL_START_ID_PROPERTIES = 1;
        private const UInt16 COL_START_ID_DIGITALS = 32;
        private const UInt16 COL_START_ID_ANALOGS = 128;

        /// <summary>
        /// Holds a string array of the Fault list.
        /// </summary>
        public List<string> EvrFaultList = new List<string>();

        /// <summary>
        /// Holds a string array of the analog in spare list.
        /// </summary>
        public List<string> AnalogInSpareList = new List<string>();

        /// <summary>
        /// Holds a string array of the digital in spare list.
        /// </summary>
        public List<string> DigitalInSpareList = new List<string>();

        public EVENT_RECORDER_DATA EventRecorderData;
        public EVENT_RECORDER_CONFIG EventRecorderConfig;
        public EVENT_RECORDER_FILE_HEADER EvHeader;
        public EVENT_RECORDER_THRESHOLDS EventRecorderThresholds;
        public EVENT_RECORDER_PLOT_DATA EventRecorderPlotData;
        private int NcorderMajorVersion;
        private string m_sFWVersion;
        private AboutBox1 aboutBox = new AboutBox1();

        public void SetMajorVersion(int iVal_)
        {
            NcorderMajorVersion = iVal_;
        }

        public void SetFWVersion(string sVal_)
        {
            m_sFWVersion = sVal_;
        }

        public void SetFWRevision(string sVal_)
        {
            m_sFWVersion = sVal_;
        }


        public bool GetHeader(UInt16 ncorderMajorVersion, UInt16 ncorderMinorVersion, string sRDUVersion)
        {
            //Just populate the header with default values...
            EvHeader.marker = 1437248085;                        //ascii 'LUNA'
            EvHeader.dateTime = 0x12345678;
            EvHeader.fwVersion = 17185;
            EvHeader.spare = 0x11111111;

            string[] sFWVersion = sRDUVersion.Split('-');
            if ((sFWVersion.Count() > 2) && (sFWVersion[2].Length > 2))
            {   // only works in firmware 2.5 & better
                EvHeader.fwVersion = System.Convert.ToUInt16(sFWVersion[2].Substring(1, 2));
            }

            //Set this to like a version #, but for now just use this for our IF statements to determine what version we are using
            //These are based off of what NCorder file format version we are using.
            if (ncorderMajorVersion == 303 && ncorderMinorVersion < 16)
            {
                EvHeader.fileVersion = 1;
                return false;
            }
            else if (ncorderMajorVersion == 249)  //390 HP
            {
                EvHeader.fileVersion = 2;
                return true;
            }
            else
            {
                switch (ncorderMajorVersion)
                {
                    case 249:  //N20-D/N60-B/N60=D
                    case 303:  //C30/C50
                        EvHeader.fileVersion = 2;
                        return true;
                    default:
                        EvHeader.fileVersion = 1;
                        return false;
                }
            }
        }
        
        public bool SetHeader(out UInt16 evrPacketSize, params byte[] tempBuf)
		{
            bool bRetVal = true;

			//cast off the header information...
            EvHeader = (EVENT_RECORDER_FILE_HEADER)StructArray.ByteArrayToStruct(typeof(EVENT_RECORDER_FILE_HEADER), tempBuf);

			// this is for old data
			if (EvHeader.marker != 1437248085)
			{
				evrPacketSize = 0;
				bRetVal = false;
			}
            else if(EvHeader.fileVersion <= 1)
			{
				evrPacketSize = HEADER_VERSION_1_PACKET_SIZE; //header, if you reformat the struct, then change the packet size
			}
			else if (EvHeader.fileVersion == 2)
			{
				evrPacketSize = HEADER_VERSION_2_PACKET_SIZE;
			}
			else
			{
				evrPacketSize = HEADER_VERSION_3_PACKET_SIZE_VARIES;
			}

			return bRetVal;
		}

        public void SetConfigInfo(params byte[] tempBuf)
		{
            EventRecorderConfig = (EVENT_RECORDER_CONFIG)StructArray.ByteArrayToStruct(typeof(EVENT_RECORDER_CONFIG), tempBuf);

            if (EvHeader.fileVersion <= 1)
			{
				//Now calculate all the time fields... The time fields are stored as binary coded hex and stored as a byte each.
				EventRecorderConfig.startRtcElement.hour = (ushort)(EventRecorderConfig.startRtcElement.hour * 10 + EventRecorderConfig.startRtcElement.hourLo);
				EventRecorderConfig.startRtcElement.min = (ushort)(EventRecorderConfig.startRtcElement.min * 10 + EventRecorderConfig.startRtcElement.minLo);
				EventRecorderConfig.startRtcElement.sec = (ushort)(EventRecorderConfig.startRtcElement.sec * 10 + EventRecorderConfig.startRtcElement.secLo);
				EventRecorderConfig.startRtcElement.year = (ushort)(EventRecorderConfig.startRtcElement.year * 10 + EventRecorderConfig.startRtcElement.yearLo + 2000);
				EventRecorderConfig.startRtcElement.month = (ushort)(EventRecorderConfig.startRtcElement.month * 10 + EventRecorderConfig.startRtcElement.monthLo);
				EventRecorderConfig.startRtcElement.day = (ushort)(EventRecorderConfig.startRtcElement.day * 10 + EventRecorderConfig.startRtcElement.dayLo);
				// The tenth digit is scaled by 100 so it can be passed as milliseconds to
				// DateTime, so a stored 5 becomes 500.
				EventRecorderConfig.startRtcElement.tenth = (ushort)(EventRecorderConfig.startRtcElement.tenth * 100);  //Time of day has to be 'moved over' one byte count

				EventRecorderConfig.lastPgRtcElement.hour = (ushort)(EventRecorderConfig.lastPgRtcElement.hour * 10 + EventRecorderConfig.lastPgRtcElement.hourLo);
				EventRecorderConfig.lastPgRtcElement.min = (ushort)(EventRecorderConfig.lastPgRtcElement.min * 10 + EventRecorderConfig.lastPgRtcElement.minLo);
				EventRecorderConfig.lastPgRtcElement.sec = (ushort)(EventRecorderConfig.lastPgRtcElement.sec * 10 + EventRecorderConfig.lastPgRtcElement.secLo);
				EventRecorderConfig.lastPgRtcElement.year = (ushort)(EventRecorderConfig.lastPgRtcElement.year * 10 + EventRecorderConfig.lastPgRtcElement.yearLo + 2000);
				EventRecorderConfig.lastPgRtcElement.month = (ushort)(EventRecorderConfig.lastPgRtcElement.month * 10 + EventRecorderConfig.lastPgRtcElement.monthLo);
				EventRecorderConfig.lastPgRtcElement.day = (ushort)(EventRecorderConfig.lastPgRtcElement.day * 10 + EventRecorderConfig.lastPgRtcElement.dayLo);
				EventRecorderConfig.lastPgRtcElement.tenth = (ushort)(EventRecorderConfig.lastPgRtcElement.tenth * 100);

				EventRecorderConfig.endRtcElement.hour = (ushort)(EventRecorderConfig.endRtcElement.hour * 10 + EventRecorderConfig.endRtcElement.hourLo);
				EventRecorderConfig.endRtcElement.min = (ushort)(EventRecorderConfig.endRtcElement.min * 10 + EventRecorderConfig.endRtcElement.minLo);
				EventRecorderConfig.endRtcElement.sec = (ushort)(EventRecorderConfig.endRtcElement.sec * 10 + EventRecorderConfig.endRtcElement.secLo);
				EventRecorderConfig.endRtcElement.year = (ushort)(EventRecorderConfig.endRtcElement.year * 10 + EventRecorderConfig.endRtcElement.yearLo + 2000);
				EventRecorderConfig.endRtcElement.month = (ushort)(EventRecorderConfig.endRtcElement.month * 10 + EventRecorderConfig.endRtcElement.monthLo);
				EventRecorderConfig.endRtcElement.day = (ushort)(EventRecorderConfig.endRtcElement.day * 10 + EventRecorderConfig.endRtcElement.dayLo);
				EventRecorderConfig.endRtcElement.tenth = (ushort)(EventRecorderConfig.endRtcElement.tenth * 100);
			}
			else  //version 2 instead
			{
				// In version 2 files each date and time field is one packed BCD byte at a fixed
				// offset, so the high nibble is the tens digit and the low nibble the units. For
				// example 0x59 gives 5 * 10 + 9 = 59, and a year byte of 0x12 gives 12 + 2000 =
				// 2012. The buffer must reach at least index 270 for this branch.
				EventRecorderConfig.startRtcElement.day = (ushort)((ushort)((tempBuf[212] & 0xF0) / 16) * 10 + (ushort)(tempBuf[212] & 0x0F));
				EventRecorderConfig.startRtcElement.month = (ushort)((ushort)((tempBuf[213] & 0xF0) / 16) * 10 + (ushort)(tempBuf[213] & 0x0F));
				EventRecorderConfig.startRtcElement.year = (ushort)((ushort)((tempBuf[214] & 0xF0) / 16) * 10 + (ushort)(tempBuf[214] & 0x0F) + 2000);
				EventRecorderConfig.startRtcElement.hour = (ushort)((ushort)((tempBuf[215] & 0xF0) / 16) * 10 + (ushort)(tempBuf[215] & 0x0F));
				EventRecorderConfig.startRtcElement.min = (ushort)((ushort)((tempBuf[216] & 0xF0) / 16) * 10 + (ushort)(tempBuf[216] & 0x0F));
				EventRecorderConfig.startRtcElement.sec = (ushort)((ushort)((tempBuf[217] & 0xF0) / 16) * 10 + (ushort)(tempBuf[217] & 0x0F));
				EventRecorderConfig.startRtcElement.tenth = (ushort)(tempBuf[218]);

				EventRecorderConfig.lastPgRtcElement.day = (ushort)((ushort)((tempBuf[238] & 0xF0) / 16) * 10 + (ushort)(tempBuf[238] & 0x0F));
				EventRecorderConfig.lastPgRtcElement.month = (ushort)((ushort)((tempBuf[239] & 0xF0) / 16) * 10 + (ushort)(tempBuf[239] & 0x0F));
				EventRecorderConfig.lastPgRtcElement.year = (ushort)((ushort)((tempBuf[240] & 0xF0) / 16) * 10 + (ushort)(tempBuf[240] & 0x0F) + 2000);
				EventRecorderConfig.lastPgRtcElement.hour = (ushort)((ushort)((tempBuf[241] & 0xF0) / 16) * 10 + (ushort)(tempBuf[241] & 0x0F));
				EventRecorderConfig.lastPgRtcElement.min = (ushort)((ushort)((tempBuf[242] & 0xF0) / 16) * 10 + (ushort)(tempBuf[242] & 0x0F));
				EventRecorderConfig.lastPgRtcElement.sec = (ushort)((ushort)((tempBuf[243] & 0xF0) / 16) * 10 + (ushort)(tempBuf[243] & 0x0F));
				EventRecorderConfig.lastPgRtcElement.tenth = (ushort)(tempBuf[244]);

				EventRecorderConfig.endRtcElement.day = (ushort)((ushort)((tempBuf[264] & 0xF0) / 16) * 10 + (ushort)(tempBuf[264] & 0x0F));
				EventRecorderConfig.endRtcElement.month = (ushort)((ushort)((tempBuf[265] & 0xF0) / 16) * 10 + (ushort)(tempBuf[265] & 0x0F));
				EventRecorderConfig.endRtcElement.year = (ushort)((ushort)((tempBuf[266] & 0xF0) / 16) * 10 + (ushort)(tempBuf[266] & 0x0F) + 2000);
				EventRecorderConfig.endRtcElement.hour = (ushort)((ushort)((tempBuf[267] & 0xF0) / 16) * 10 + (ushort)(tempBuf[267] & 0x0F));
				EventRecorderConfig.endRtcElement.min = (ushort)((ushort)((tempBuf[268] & 0xF0) / 16) * 10 + (ushort)(tempBuf[268] & 0x0F));
				EventRecorderConfig.endRtcElement.sec = (ushort)((ushort)((tempBuf[269] & 0xF0) / 16) * 10 + (ushort)(tempBuf[269] & 0x0F));
				EventRecorderConfig.endRtcElement.tenth = (ushort)(tempBuf[270]);
			}

			// The battery date digits sit in every other byte, tens digit at the higher offset and
			// units at the lower one. For example bytes 398 = 1 and 396 = 2 give a year of 12. No
			// 2000 offset is added here, unlike the RTC years.
			EventRecorderConfig.battInstallYear = (ushort)(tempBuf[398] * 10 + tempBuf[396]);    //NOTE these are probably wrong order for the software date fields
			EventRecorderConfig.battInstallMonth = (ushort)(tempBuf[402] * 10 + tempBuf[400]);
			EventRecorderConfig.battInstallDay = (ushort)(tempBuf[406] * 10 + tempBuf[404]);

			// Each byte here is a single decimal digit taken from every other byte, weighted most
			// significant first. Digits 1,2,3,4,5,6,7 produce 1234567. The buffer must reach index
			// 454, which makes this the longest fixed read in this method.
			EventRecorderConfig.cpuSerialNumberHi = (uint)(tempBuf[428] * 1000000 +
				tempBuf[430] * 100000 +
				tempBuf[432] * 10000 +
				tempBuf[434] * 1000 +
				tempBuf[436] * 100 +
				tempBuf[438] * 10 +
				tempBuf[440]);

			// The low serial number starts at offset 440 with a weight of ten million, so eight
			// digits combine into a value of up to 99,999,999, which fits in a uint.
			EventRecorderConfig.cpuSerialNumberLo = (uint)(tempBuf[440] * 10000000 +
				tempBuf[442] * 1000000 +
				tempBuf[444] * 100000 +
				tempBuf[446] * 10000 +
				tempBuf[448] * 1000 +
				tempBuf[450] * 100 +
				tempBuf[452] * 10 +
				tempBuf[454]);
        }

        public int SetRecorderData(ref cErrorCheck errCheck, params byte[] tempBuf)
		{
            int calculatedCRC = 0;

            // Repacks a version 2 record into the 132 byte version 1 layout so the same struct
            // marshalling can be used. Bytes 0-7 are copied, 8-22 are zeroed, 23-115 come from
            // source bytes 7-99, 116-129 are zeroed, and the last word comes from source bytes
            // 102-103 so it lands on the crc field.
            byte[] tempBuf2 = new byte[132];  //=+ this is so we can 'unpack' the structure for the NCORDER version 1 data
            
            int i = 0;
            //Copy the LUNA header
            for (i = 0; i < 8; i++)
                tempBuf2[i] = tempBuf[i];

            //Copy the Internal struct fields
            for (i = 8; i < 23; i++)
                tempBuf2[i] = 0x00;

            // The source is read 16 bytes behind the destination, so source index 7 lands at
            // destination 23. The source buffer must be at least 104 bytes long, because bytes 102
            // and 103 are read below.
            for (i = 23; i < 116; i++)
                tempBuf2[i] = tempBuf[i - 16];

            //Copy the description fields as well...
            for (i = 116; i < 130; i++)
                tempBuf2[i] = 0x00;

            tempBuf2[130] = tempBuf[102];
            tempBuf2[131] = tempBuf[103];

            //Gotta swap the bytes for the checksum calculation for CRC //This requires that our data arrays be evenly aligned, struct packed
            //This should always be the case if the NCORDER creates it, but it does not always do that if it was made the host

            //NOTE LUNA files were never mixed up anyhow, only the checksums threw things off

            //Check our Version here
			if(EvHeader.fileVersion <= 1)
			{
				// For version 1 the CRC covers the first 130 bytes, everything before the stored
				// crc word. It is computed before the byte swap, so it matches the on-disk byte
				// order.
				calculatedCRC = errCheck.Xmodem_crc(130, 0, tempBuf);
				// Swapping every 16-bit pair turns big-endian words into the little-endian order
				// that PtrToStructure expects. The struct must be evenly aligned for this to line
				// up.
				tempBuf = StructArray.SwapByteArray16(tempBuf);

				IntPtr tempStructPtr = IntPtr.Zero;

				try
				{
					// Only 132 bytes, one record, are copied into unmanaged memory, and only
					// fra[0] is used afterwards. The finally block frees the memory even if
					// marshalling throws.
					tempStructPtr = Marshal.AllocHGlobal(HEADER_VERSION_1_PACKET_SIZE);
					Marshal.Copy(tempBuf, 0, tempStructPtr, HEADER_VERSION_1_PACKET_SIZE);

					EventRecorderData = (EVENT_RECORDER_DATA)Marshal.PtrToStructure(tempStructPtr, typeof(EVENT_RECORDER_DATA));
				}
				catch (Exception ex)
				{
					MessageBox.Show("Error in CEventRecorder::SetRecorderData: " + ex.Message);
				}
				finally
				{
					Marshal.FreeHGlobal(tempStructPtr);
				}
			}
			else
			{
				//Note this is not correct for these files
				calculatedCRC = errCheck.Xmodem_crc(130 - 28, 0, tempBuf);
				// Version 2 swaps the repacked copy, not the raw buffer. The raw buffer is still
				// needed unswapped for the CRC computed just above.
				tempBuf2 = StructArray.SwapByteArray16(tempBuf2);

				IntPtr tempStructPtr = IntPtr.Zero;

				try
				{
					tempStructPtr = Marshal.AllocHGlobal(HEADER_VERSION_1_PACKET_SIZE);
					Marshal.Copy(tempBuf2, 0, tempStructPtr, HEADER_VERSION_1_PACKET_SIZE);

					EventRecorderData = (EVENT_RECORDER_DATA)Marshal.PtrToStructure(tempStructPtr, typeof(EVENT_RECORDER_DATA));
				}
				catch (Exception ex)
				{
					MessageBox.Show("Error in CEventRecorder::SetRecorderData: " + ex.Message);
				}
				finally
				{
					Marshal.FreeHGlobal(tempStructPtr);
				}
			}
            // Only record 0 is converted. The same tens/units folding as the version 1 config is
            // applied to the marshalled struct, so these fields are not valid decimal values
            // before this step.
            for (int i4 = 0; i4 < 1; ++i4)
            {
                //Luna packets are altered so the CRC checks will work, we have to alter back here
                EventRecorderData.fra[i4].rtcData.hour = (ushort)(EventRecorderData.fra[i4].rtcData.hour * 10 + EventRecorderData.fra[i4].rtcData.hourLo);
                EventRecorderData.fra[i4].rtcData.min = (ushort)(EventRecorderData.fra[i4].rtcData.min * 10 + EventRecorderData.fra[i4].rtcData.minLo);
                EventRecorderData.fra[i4].rtcData.sec = (ushort)(EventRecorderData.fra[i4].rtcData.sec * 10 + EventRecorderData.fra[i4].rtcData.secLo);
                EventRecorderData.fra[i4].rtcData.year = (ushort)(EventRecorderData.fra[i4].rtcData.year * 10 + EventRecorderData.fra[i4].rtcData.yearLo + 2000);
                EventRecorderData.fra[i4].rtcData.month = (ushort)(EventRecorderData.fra[i4].rtcData.month * 10 + EventRecorderData.fra[i4].rtcData.monthLo);
                EventRecorderData.fra[i4].rtcData.day = (ushort)(EventRecorderData.fra[i4].rtcData.day * 10 + EventRecorderData.fra[i4].rtcData.dayLo);
                EventRecorderData.fra[i4].rtcData.tenth = (ushort)(EventRecorderData.fra[i4].rtcData.tenth * 100);
                // For version 2 the time is then rebuilt from the first seven bytes of the
                // swapped, repacked buffer as packed BCD. This overwrites the values computed just
                // above.
                if (EvHeader.fileVersion == 2)//Reset the data carefully
                    AdjustNewTimeFormatToEvrStruct(tempBuf2);
            }

			//Validate data here, we only return good or CRC error in V1-2 of ER Data.
			if (calculatedCRC != EventRecorderData.fra[0].crc)
			{
				// A stored crc of 0xFFFF (blank) yields status 2 on a mismatch instead of
				// CRC_ERROR, so callers can tell a blank crc from a bad one.
				if (EventRecorderData.fra[0].crc != 0xFFFF)
				{
					return (int)Constants.STATUS_CODE.CRC_ERROR;
				}

                return 2;
			}
            
            return (int)Constants.STATUS_CODE.NO_ERROR;
		}

        public bool GetRecorderData(ref cEventRecorder.EVENT_RECORDER_DATA evrReference_
                                , Constants.PARTIAL_PACKET_TYPE iPacketType_
                                , bool bCRCOkay_
                                , params byte[] tempBuf)
        {
            bool bRetVal = false;
            IntPtr tempStructPtr = IntPtr.Zero;

            // ******** begin call for partial packets ********
            if (iPacketType_ == Constants.PARTIAL_PACKET_TYPE.REPEAT)
            {
                if (evrReference_.fra != null)
                {
                    bRetVal = ConvertBinaryCodedDecimal(ref evrReference_, iPacketType_, tempBuf);
                }
            }
            else if (iPacketType_ == Constants.PARTIAL_PACKET_TYPE.PARTIAL)  // ******** end call for repeat packets ******** 
            {
                if (evrReference_.fra != null)
                {
                    bRetVal = ConvertBinaryCodedDecimal(ref evrReference_, iPacketType_, tempBuf);
                    if (bCRCOkay_) 
                    {
                        // In the partial-packet stream the id/value entries start after a 10 byte
                        // prefix, or after 26 bytes for version 1 files.
                        int idx = 10;
                        if (EvHeader.fileVersion <= 1)
                        {
                            idx = 26;
                        }

                        // Each entry reads six bytes, a 16-bit id followed by a 32-bit big-endian
                        // value, so the loop stops while at least six bytes remain. An id word of
                        // 0x600D ends the list early.
                        while (idx + 5 < tempBuf.Length)
                        {
                            if (((tempBuf[idx] << 8) | tempBuf[idx + 1]) == 0x600D)
                                break;

                            //According to NCORDER we have to look at the CRC, then change to 16 bit format and skip accordingly
                            ushort id;
                            uint data;
                            if (EvHeader.fileVersion <= 1) //this is for old lap data files with extra word at beginning; getting latest ER from Loco
                            {
                                id = (ushort)((tempBuf[idx] << 8) | tempBuf[idx + 1]);

                                data = ((uint)(tempBuf[idx + 2]) << 24) |
                                        ((uint)(tempBuf[idx + 3]) << 16) |
                                        ((uint)(tempBuf[idx + 4]) << 8) |
                                        ((uint)(tempBuf[idx + 5]));

                                // Version 1 entries advance by the full six bytes that were read.
                                idx += 6;
                            }
                            else
                            {
                                id = (ushort)((tempBuf[idx]) << 8 | (tempBuf[idx + 1]));
                                data = ((uint)(tempBuf[idx + 2]) << 24) |
                                        ((uint)(tempBuf[idx + 3]) << 16) |
                                        ((uint)(tempBuf[idx + 4]) << 8) |
                                        ((uint)(tempBuf[idx + 5]));

                                // Version 2 entries advance by the full six bytes that were
                                // read, so each next id starts right after the previous
                                // value.
                                idx += 6;
                            }
                            // Unknown ids are ignored by SetField. Values for known ids are cast
                            // down to the field width, so upper bits are dropped for 16-bit
                            // fields.
                            SetField(id, data, ref evrReference_);
                        }
                    }
                }
            } //End of Version 1.0 Packets!!
            else if (iPacketType_ == Constants.PARTIAL_PACKET_TYPE.NONE)
            {
                if (bCRCOkay_)
                {
                    //Okay, this is only partially correct, we still have to convert the data's format before we can call this function.
                    byte[] tempBuf2 = new byte[HEADER_VERSION_1_PACKET_SIZE];

                    //Copy the LUNA header
                    for (int i = 0; i < 8; i++)
                        tempBuf2[i] = tempBuf[i];

                    //Copy the Internal struct fields
                    for (int i = 8; i < 23; i++)
                        tempBuf2[i] = 0x00;

                    for (int i = 23; i < 116; i++)
                        tempBuf2[i] = tempBuf[i - 16];

                    //Copy the description fields as well...
                    for (int i = 116; i < 130; i++)
                        tempBuf2[i] = 0x00;

                    tempBuf2[130] = tempBuf[102];
                    tempBuf2[131] = tempBuf[103];

                    if (EvHeader.fileVersion <= 1) //From logged data off the loco
					{
						// Version 1 data is swapped and marshalled directly, without repacking.
						// The caller's struct is replaced entirely and then has its time fields
						// folded.
						tempBuf = StructArray.SwapByteArray16(tempBuf);

						try
						{
							tempStructPtr = Marshal.AllocHGlobal(HEADER_VERSION_1_PACKET_SIZE);
							Marshal.Copy(tempBuf, 0, tempStructPtr, HEADER_VERSION_1_PACKET_SIZE);

							evrReference_ = (cEventRecorder.EVENT_RECORDER_DATA)Marshal.PtrToStructure(tempStructPtr, typeof(cEventRecorder.EVENT_RECORDER_DATA));
							bRetVal = ConvertBinaryCodedDecimal(ref evrReference_, iPacketType_, tempBuf);
						}
						catch (Exception ex)
						{
							MessageBox.Show("Error in CEventRecorder::SetRecorderData: " + ex.Message);
						}
						finally
						{
							Marshal.FreeHGlobal(tempStructPtr);
						}
					}
					else
					{
						tempBuf2 = StructArray.SwapByteArray16(tempBuf2);

						try
						{
							tempStructPtr = Marshal.AllocHGlobal(HEADER_VERSION_1_PACKET_SIZE);
							Marshal.Copy(tempBuf2, 0, tempStructPtr, HEADER_VERSION_1_PACKET_SIZE);

							evrReference_ = (cEventRecorder.EVENT_RECORDER_DATA)Marshal.PtrToStructure(tempStructPtr, typeof(cEventRecorder.EVENT_RECORDER_DATA));
							// The BCD conversion receives the raw, unswapped buffer, not the
							// repacked copy. For version 2 it reads the time bytes from that
							// buffer directly.
							bRetVal = ConvertBinaryCodedDecimal(ref evrReference_, iPacketType_, tempBuf);
						}
						catch (Exception ex)
						{
							MessageBox.Show("Error in CEventRecorder::SetRecorderData: " + ex.Message);
						}
						finally
						{
							Marshal.FreeHGlobal(tempStructPtr);
						}
					}
				} //End of NO_PACKET type
				else
				{
					//Just need to convert the data then...
					bRetVal = ConvertBinaryCodedDecimal(ref evrReference_, iPacketType_, tempBuf);
				}
            }

            return bRetVal;
        }

        /// <summary>
        /// Maps a partial-packet id to a field of record 0. Ids 164-167 are the named properties.
        /// Ids 1-5 map to locoId[0..4], 32-95 to the digital words, and 128-140 to
        /// analogArray[0..12].
        /// </summary>
        private void SetField(int iID_, uint usVal_, ref EVENT_RECORDER_DATA evrReference_)
        {
            switch (iID_)
            {
                case 164:
                    evrReference_.fra[0].speed = (ushort)usVal_;
                    break;
                case 165:
                    evrReference_.fra[0].distance = usVal_;
                    break;
                case 166:
                    evrReference_.fra[0].wheelDia = (ushort)usVal_;
                    break;
                case 167:
                    evrReference_.fra[0].ppr = (ushort)usVal_;
                    break;
                default:
                    if (iID_ >= COL_START_ID_PROPERTIES && iID_ <= 5)
                    {
                        evrReference_.fra[0].locoId[iID_ - COL_START_ID_PROPERTIES] = (ushort)usVal_;
                    }
                    else if (iID_ >= COL_START_ID_DIGITALS && iID_ <= 95)
                    {
                        //16 digital ids per digital word
                        evrReference_.fra[0].digArray[(iID_ - COL_START_ID_DIGITALS) / 16] = (ushort)usVal_;
                    }
                    else if (iID_ >= COL_START_ID_ANALOGS && iID_ <= 140)
                    {
                        evrReference_.fra[0].analogArray[iID_ - COL_START_ID_ANALOGS] = (ushort)usVal_;
                    }
                    break;
            }
        }

        //updates the date/time structure to fit name and type of the time from the firmware
        public int AdjustNewTimeFormatToEvrStruct(params byte[] tempBuf)
        {
            EventRecorderData.fra[0].rtcData.day = (ushort)((ushort)((tempBuf[0] & 0xF0) / 16) * 10 + (ushort)(tempBuf[0] & 0x0F));
            EventRecorderData.fra[0].rtcData.month = (ushort)((ushort)((tempBuf[1] & 0xF0) / 16) * 10 + (ushort)(tempBuf[1] & 0x0F));
            EventRecorderData.fra[0].rtcData.year = (ushort)((ushort)((tempBuf[2] & 0xF0) / 16) * 10 + (ushort)(tempBuf[2] & 0x0F) + 2000);
            EventRecorderData.fra[0].rtcData.hour = (ushort)((ushort)((tempBuf[3] & 0xF0) / 16) * 10 + (ushort)(tempBuf[3] & 0x0F));
            EventRecorderData.fra[0].rtcData.min = (ushort)((ushort)((tempBuf[4] & 0xF0) / 16) * 10 + (ushort)(tempBuf[4] & 0x0F));
            EventRecorderData.fra[0].rtcData.sec = (ushort)((ushort)((tempBuf[5] & 0xF0) / 16) * 10 + (ushort)(tempBuf[5] & 0x0F));
            // The tenth byte is scaled by 100 so it becomes milliseconds. Packed BCD is not
            // decoded here, so a byte of 0x09 gives 900.
            EventRecorderData.fra[0].rtcData.tenth = (ushort)(tempBuf[6] * 100);

            return (int)Constants.STATUS_CODE.NO_ERROR;
        }

        /// <summary>
        /// The decimal digits are read back as hex, producing the packed BCD byte. For example 25
        /// becomes 0x25, which is 37. Values of 100 or more overflow the byte cast, and negative
        /// values make Parse throw.
        /// </summary>
        public byte ConvertDecimalToBinary(int iVal)
        {
            return (byte)Int32.Parse(iVal.ToString(), System.Globalization.NumberStyles.HexNumber);
        }

        public bool ConvertBinaryCodedDecimal(ref EVENT_RECORDER_DATA everRef_ 
                                    , Constants.PARTIAL_PACKET_TYPE packetType_
                                    , params byte[] byteBuff_)
        {
            //This function still used for live data
            bool bRetVal = false;

            try
            {
                if (EvHeader.fileVersion <= 1)//first log version
                {
                    if (packetType_ == Constants.PARTIAL_PACKET_TYPE.NONE)
                    {
                        everRef_.fra[0].rtcData.hour =
                                (ushort)(everRef_.fra[0].rtcData.hour * 10 + everRef_.fra[0].rtcData.hourLo);
                        everRef_.fra[0].rtcData.min =
                                (ushort)(everRef_.fra[0].rtcData.min * 10 + everRef_.fra[0].rtcData.minLo);
                        everRef_.fra[0].rtcData.sec =
                                (ushort)(everRef_.fra[0].rtcData.sec * 10 + everRef_.fra[0].rtcData.secLo);
                        everRef_.fra[0].rtcData.year =
                                (ushort)(everRef_.fra[0].rtcData.year * 10 + everRef_.fra[0].rtcData.yearLo + 2000);
                        everRef_.fra[0].rtcData.month =
                                (ushort)(everRef_.fra[0].rtcData.month * 10 + everRef_.fra[0].rtcData.monthLo);
                        everRef_.fra[0].rtcData.day =
                                (ushort)(everRef_.fra[0].rtcData.day * 10 + everRef_.fra[0].rtcData.dayLo);
                        everRef_.fra[0].rtcData.tenth =
                                (ushort)(everRef_.fra[0].rtcData.tenth * 100);
                    }
                    else
                    {
                        // Partial packets may be shorter than a full RTC_DATA, which is 13 words
                        // or 26 bytes. At most 24 bytes are copied into a zeroed buffer, so fields
                        // not present decode as 0.
                        byte[] tempBuf = new byte[24];

                        //Buffer may be too small, so we have to preserve it
                        for (int i = 0; i < 24; ++i)
                        {
                            if (i >= byteBuff_.Length)
                                break;

                            tempBuf[i] = byteBuff_[i];
                        }

                        // Now convert the data!!  Big endian to little endian
                        tempBuf = StructArray.SwapByteArray16(tempBuf);

                        //Convert these to RTC_DATA
                        RTC_DATA dateTime = (RTC_DATA)StructArray.ByteArrayToStruct(typeof(RTC_DATA), tempBuf);

                        everRef_.fra[0].rtcData.hour =
                                (ushort)(dateTime.hour * 10 + dateTime.hourLo);
                        everRef_.fra[0].rtcData.min =
                                (ushort)(dateTime.min * 10 + dateTime.minLo);
                        everRef_.fra[0].rtcData.sec =
                                (ushort)(dateTime.sec * 10 + dateTime.secLo);
                        everRef_.fra[0].rtcData.year =
                                (ushort)(dateTime.year * 10 + dateTime.yearLo + 2000);
                        everRef_.fra[0].rtcData.month =
                                (ushort)(dateTime.month * 10 + dateTime.monthLo);
                        everRef_.fra[0].rtcData.day =
                                (ushort)(dateTime.day * 10 + dateTime.dayLo);
                    }
                }
                else
                {
                    // For version 2 live data each byte is printed as two hex digits and then
                    // parsed as decimal, which decodes packed BCD. For example 0x25 becomes "25",
                    // which becomes 25. Byte order here is month, day, hour, year, second, minute.
                    everRef_.fra[0].rtcData.year = (ushort)(System.Convert.ToUInt16(String.Format("{0:X2}", byteBuff_[3])) + 2000);
                    everRef_.fra[0].rtcData.month = System.Convert.ToUInt16(String.Format("{0:X2}", byteBuff_[0]));
                    everRef_.fra[0].rtcData.day = System.Convert.ToUInt16(String.Format("{0:X2}", byteBuff_[1]));
                    everRef_.fra[0].rtcData.hour = System.Convert.ToUInt16(String.Format("{0:X2}", byteBuff_[2]));
                    everRef_.fra[0].rtcData.min = System.Convert.ToUInt16(String.Format("{0:X2}", byteBuff_[5]));
                    everRef_.fra[0].rtcData.sec = System.Convert.ToUInt16(String.Format("{0:X2}", byteBuff_[4]));
                    // The tenth is a little-endian word formatted in hex. 0x0012 gives 12. A byte
                    // with a hex digit A-F makes ToUInt16 throw, and the catch then returns false
                    // with the earlier fields already overwritten.
                    everRef_.fra[0].rtcData.tenth = System.Convert.ToUInt16(String.Format("{0:X2}", (byteBuff_[7] << 8 | byteBuff_[6])));
                }
                bRetVal = true;
            }
            catch { /*DO NOTHING*/ }

            return bRetVal;
        }

        public DateTime GetDate(byte[] tempBuf, int iDefaultYear_)
        {
            // The struct marshalling only allocates and sizes the arrays. The date is then read
            // from fixed byte offsets in the raw buffer.
            EventRecorderPlotData = (EVENT_RECORDER_PLOT_DATA)StructArray.ByteArrayToStruct(typeof(EVENT_RECORDER_PLOT_DATA), tempBuf);  //this mod lets the file reader function for old and new

            DateTime dWW = new DateTime(iDefaultYear_, 1, 1);
            try
            {
                ushort hour = (ushort)tempBuf[13];
                ushort min = (ushort)tempBuf[17];
                ushort sec = (ushort)tempBuf[21];
                // Year and tenth are big-endian words, and month, day, hour, minute and second are
                // the low bytes of their words. The tenth is passed as milliseconds, so it must be
                // 0-999 or DateTime throws.
                ushort year = (ushort)((tempBuf[8] << 8) | tempBuf[9]);
                ushort month = (ushort)(tempBuf[5]);
                ushort day = (ushort)(tempBuf[1]);
                ushort tenth = (ushort)((tempBuf[24] << 8) | tempBuf[25]);

                dWW = new DateTime(year, month, day, hour, min, sec, tenth);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);

                // Any out-of-range date falls back to January 1 of the caller's default year
                // instead of failing.
                dWW = new DateTime(iDefaultYear_, 1, 1);
            }

            return dWW;
        }

        public bool SetPlotData(int nbrAnalogSig, int nbrDigitalSig
                                , bool metric, byte pressUnits, bool bConvert_
                                , cErrorCheck errCheck, params byte[] tempBuf)
        {
            int ii = 0;
            int jj = 0;
            int offset = 0;
            ushort checksum;

            // The Xmodem CRC runs over the first 1054 bytes, so the buffer must be at least that
            // long or the call may read out of range.
            checksum = (ushort)errCheck.Xmodem_crc(1054, 0, tempBuf);  //Do we really care about this?  We'll store it anyhow...
            //File was parsed in a way that doesn't align well when unpacking
            //Go ahead and use a MarshalAs Struct to save some time

            EventRecorderPlotData = (EVENT_RECORDER_PLOT_DATA)StructArray.ByteArrayToStruct(typeof(EVENT_RECORDER_PLOT_DATA), tempBuf);  //this mod lets the file reader function for old and new


            // These time fields are taken raw from fixed offsets, without BCD or tens/units
            // decoding, as in GetDate.
            EventRecorderPlotData.rtcData.hour = tempBuf[13];      //move out of v1 version
            EventRecorderPlotData.rtcData.min = tempBuf[17];
            EventRecorderPlotData.rtcData.sec = tempBuf[21];
            EventRecorderPlotData.rtcData.year = (ushort)((tempBuf[8] << 8) | tempBuf[9]);
            EventRecorderPlotData.rtcData.month = (ushort)(tempBuf[5]);
            EventRecorderPlotData.rtcData.day = (ushort)(tempBuf[1]);
            EventRecorderPlotData.rtcData.tenth = (ushort)((tempBuf[24] << 8) | tempBuf[25]);


			// Sample layout from offset 26 is: analog words (2 bytes each, big-endian), then one
			// byte per digital, then speed (2), distance (4), wheel diameter (2), ppr (2), loco id
			// (5) and te (2). For example 8 analogs and 16 digitals put digitals at 42 and speed
			// at 58.
			offset = 26;
            // nbrAnalogSig must not exceed 28, the analogArray size.
            for (ii = 0; ii < nbrAnalogSig; ++ii)
            {
				EventRecorderPlotData.analogArray[ii] = (ushort)((tempBuf[offset + ii * 2] << 8) | tempBuf[offset + 1 + ii * 2]);
            }

            offset = offset + ii * 2;
            // Each digital signal takes a whole byte here, unlike the bit-packed words elsewhere.
            // nbrDigitalSig must not exceed 80.
            for (jj = ii; jj < nbrDigitalSig + ii; ++jj)
            {
                EventRecorderPlotData.digArray[jj - ii] = tempBuf[offset + (jj - ii)];
            }

            // After the loop jj - ii equals nbrDigitalSig, so every following offset is relative
            // to the first byte after the digitals.
            EventRecorderPlotData.speed = (ushort)((tempBuf[offset + (jj - ii)] << 8) | tempBuf[offset + 1 + (jj - ii)]);
            // Distance is built as a 32-bit big-endian value from two halves. The += acts like an
            // OR because the two halves do not overlap.
            EventRecorderPlotData.distance = ((uint)(tempBuf[offset + 2 + (jj - ii)] << 24) | (uint)(tempBuf[offset + 3 + (jj - ii)] << 16));
            EventRecorderPlotData.distance += ((uint)(tempBuf[offset + 4 + (jj - ii)] << 8) | tempBuf[offset + 5 + (jj - ii)]);
            EventRecorderPlotData.wheelDia = (ushort)((tempBuf[offset + 6 + (jj - ii)] << 8) | tempBuf[offset + 7 + (jj - ii)]);
            EventRecorderPlotData.ppr = (ushort)((tempBuf[offset + 8 + (jj - ii)] << 8) | tempBuf[offset + 9 + (jj - ii)]);
            EventRecorderPlotData.locoId[0] = (ushort)(tempBuf[offset + 10 + (jj - ii)]);
            EventRecorderPlotData.locoId[1] = (ushort)(tempBuf[offset + 11 + (jj - ii)]);
            EventRecorderPlotData.locoId[2] = (ushort)(tempBuf[offset + 12 + (jj - ii)]);
            EventRecorderPlotData.locoId[3] = (ushort)(tempBuf[offset + 13 + (jj - ii)]);
            EventRecorderPlotData.locoId[4] = (ushort)(tempBuf[offset + 14 + (jj - ii)]);
            // te is signed, so 0xFFFF reads as -1.
            EventRecorderPlotData.te = (short)((tempBuf[offset + 15 + (jj - ii)] << 8) | tempBuf[offset + 16 + (jj - ii)]);

            if (bConvert_)
            {
                // Conversion changes the stored struct in place, so calling ConvertToMetric again
                // on the same data would scale it twice.
                ConvertToMetric(metric, pressUnits);
            }

			return true;
        }

        public bool SetEvrThresholds(params byte[] tempBuf)
        {
            EventRecorderThresholds = (EVENT_RECORDER_THRESHOLDS)StructArray.ByteArrayToStruct(typeof(EVENT_RECORDER_THRESHOLDS), tempBuf);  //this mod lets the file reader function for old and new

            return true;
        }

        public void PopulateFaultList(int ncorderType, int iActualNCorderVersion_
                                    , List<cNCorderFaultRecord> lstFault_
                                    , params ushort[] tempBuf)
        {
            EvrFaultList.Clear();

            // Descriptions are loaded only when the type is the 999 value and differs from the
            // actual version. Otherwise the list stays empty after the Clear.
            if (ncorderType != iActualNCorderVersion_ && ncorderType == 999)
            {
                for (int i = 0; i < lstFault_.Count; ++i)
                {
                    EvrFaultList.Add(lstFault_[i].sDesc);
                }
            }
        }

        public void ConvertToMetric(bool metric, byte pressUnits)
        {
            //Convert all imperial measurements to metric measurements
            uint temp = 0;

            if (metric)
            {
                //Speed
                temp = (uint)((uint)EventRecorderPlotData.speed * 161);
                // Speed is multiplied by 161 and then divided by 100, in integer math, so 600
                // becomes 966. The uint intermediate avoids 16-bit overflow, but results above
                // 65535 are truncated by the cast back to ushort.
                temp /= 100;
                EventRecorderPlotData.speed = (ushort)temp;

                //Distance
                EventRecorderPlotData.distance /= 100;
                EventRecorderPlotData.distance *= 161;

                //Wheel Diameter
                temp = (uint)((uint)EventRecorderPlotData.wheelDia * 254);
                // Wheel diameter is multiplied by 254 and divided by 10, so 400 becomes 10160.
                // Inputs above 2580 exceed ushort after the cast.
                temp /= 10;
                EventRecorderPlotData.wheelDia = (ushort)temp;
            }

            if (pressUnits == (byte)Constants.PRESSURE_UNIT.KPA)
            {
                //BPP
                temp = (uint)((uint)EventRecorderPlotData.analogArray[0] * 689);
                temp /= 100;
                EventRecorderPlotData.analogArray[0] = (ushort)temp;

                //BCP
                temp = (uint)((uint)EventRecorderPlotData.analogArray[1] * 689);
                temp /= 100;
                EventRecorderPlotData.analogArray[1] = (ushort)temp;
            }
        }

        public void PopulateAnalogInSpareList()
        {
            // Entry order is significant, because anaInDesc values 0-7 index this list directly.
            // Only the first eight entries are reachable through those lookups.
            AnalogInSpareList.Clear();
            AnalogInSpareList.Add("SPARE A");
            AnalogInSpareList.Add("TMC2(A)");
            AnalogInSpareList.Add("IB POS ");
            AnalogInSpareList.Add("AB POS ");
            AnalogInSpareList.Add("H20 TMP");
            AnalogInSpareList.Add("FUELPres");
            AnalogInSpareList.Add("OILPres");
            AnalogInSpareList.Add("Analog4");
            AnalogInSpareList.Add("Analog5");
            AnalogInSpareList.Add("BPP");
            AnalogInSpareList.Add("BCP");
            AnalogInSpareList.Add("TMC(A)");
        }

        public void PopulateDigitalInSpareList()
        {
            // Cleared first so repeated calls do not append duplicates.
            DigitalInSpareList.Clear();
            DigitalInSpareList.Add("SPRD ");
            DigitalInSpareList.Add("HLTF ");
            DigitalInSpareList.Add("HLTR ");
            DigitalInSpareList.Add("DLTF ");
            DigitalInSpareList.Add("DTLR ");
            DigitalInSpareList.Add("MU10 ");
            DigitalInSpareList.Add("MSND ");
            DigitalInSpareList.Add("LSND ");
            DigitalInSpareList.Add("ESND ");
            DigitalInSpareList.Add("SMU1 ");
            DigitalInSpareList.Add("BELL ");
            DigitalInSpareList.Add("PAR  ");
            DigitalInSpareList.Add("MCO1 ");
            DigitalInSpareList.Add("MCO2 ");
            DigitalInSpareList.Add("MCO3 ");
            DigitalInSpareList.Add("TRK#2 BC");
            DigitalInSpareList.Add("R HORN");
            DigitalInSpareList.Add("GND R");
            DigitalInSpareList.Add("TRANS");
            DigitalInSpareList.Add("CLOPS ");
            DigitalInSpareList.Add("LOS   ");
            DigitalInSpareList.Add("AUX GEN");
            DigitalInSpareList.Add("VIG RST");
            DigitalInSpareList.Add("PED HV");
            DigitalInSpareList.Add("CUTHV");
            DigitalInSpareList.Add("EIE");
            DigitalInSpareList.Add("DINBRA");
        }

        public void PopulateEventData(params byte[] rxBuffer)
		{
			EventRecorderData = (EVENT_RECORDER_DATA)StructArray.ByteArrayToStruct(typeof(EVENT_RECORDER_DATA), rxBuffer);
		}

        private string GetEvrAnalogSignalName(int signalNbr)
        {
            string sName = "";

            // Major version 1 uses the older eight-slot analog naming. Every other version uses
            // the extended table below, with some slots named differently for version 3.
            if (NcorderMajorVersion == 1)  //old version
            {
                switch (signalNbr)
                {
                    case 0:
                        sName = "BPPres ";
                        break;
                    case 1:
                        sName = "BCPres ";
                        break;
                    case 2:
                        // anaInDesc[0] selects a spare input type 0-7 from AnalogInSpareList.
                        // AnalogInSpareList must be populated first, or the lookup throws.
                        if (EventRecorderConfig.anaInDesc[0] < 8)	//Analog Spare 1 has 8 input types
                        {
                            sName = AnalogInSpareList[EventRecorderConfig.anaInDesc[0]];
                        }
                        else
                        {
                            sName = "S A1   ";	//prior to C30S1 
                        }
                        break;
                    case 3:
                        sName = "DBV    ";
                        break;
                    case 4:
                        sName = "EOT BP ";
                        break;
                    case 5:
                        sName = "TMC    ";
                        break;
                    case 6:
                        sName = "Thr    ";
                        break;
                    case 7:
                        sName = "BatV   ";
                        break;
                    default:
                        sName = "Unknown Analog";
                        break;
                }
            }
            else //version 3
            {
                switch (signalNbr)
                {
                    case 0:
                        sName = "BPPres ";
                        break;
                    case 1:
                        sName = "BCPres ";
                        break;
                    case 2:
                        if (EventRecorderConfig.anaInDesc[0] < 8)	//Analog Spare 1 has 8 input types
                        {
                            sName = AnalogInSpareList[EventRecorderConfig.anaInDesc[0]];
                        }
                        else
                        {
                            sName = "S A1   ";
                        }
                        break;
                    case 3:
                        sName = "DBV    ";
                        break;
                    case 4:
                        sName = "EOT BP ";
                        break;
                    case 5:
                        sName = "TMC    ";
                        break;
                    case 6:
                        // Spare slots 2 and 3 use the configured description only on version 3.
                        // Other versions keep a fixed name as long as the description is in range.
                        if (EventRecorderConfig.anaInDesc[1] < 8)	//Analog Spare 2
                        {
                            if (NcorderMajorVersion == 3)
                            {
                                sName = AnalogInSpareList[EventRecorderConfig.anaInDesc[1]];
                            }
                            else
                            {
                                sName = "Thr    ";
                            }
                        }
                        else
                        {
                            sName = "SpareA2";
                        }
                        break;
                    case 7:
                        if (EventRecorderConfig.anaInDesc[2] < 8)	//Analog Spare 3
                        {
                            if (NcorderMajorVersion == 3)
                            {
                                sName = AnalogInSpareList[EventRecorderConfig.anaInDesc[2]];
                            }
                            else
                            {
                                sName = "BatV   ";
                            }
                        }
                        else
                        {
                            sName = "SpareA3";
                        }
                        break;
                    case 8:
                        if (NcorderMajorVersion == 3)
                        {
                            sName = "ERP    ";
                        }
                        else
                        {
                            sName = "Brd T  ";
                        }
                        break;
                    case 9:
                        if (NcorderMajorVersion == 3)
                        {
                            sName = "Air Flow";
                        }
                        else
                        {
                            sName = "Thr     ";
                        }
                        break;
                    case 10:
                        if (NcorderMajorVersion == 3)
                        {
                            sName = "FdValPr";
                        }
                        else
                        {
                            sName = "BatV   ";
                        }
                        break;
                    case 11:
                        // Names containing "FaultAr" make Convert decode the value as a fault
                        // bitmask. The trailing digit picks the first or second fault array.
                        sName = "FaultAr1";
                        break;
                    case 12:
                        sName = "FaultAr2";
                        break;
                    case 13:
                        sName = "Brd T  ";
                        break;
                    case 14:
                        sName = "Thr    ";
                        break;
                    case 15:
                        sName = "BatV   ";
                        break;
                    case 16:
                        sName = "Eng Run";
                        break;
                    default:
                        sName = "Unknown Analog";
                        break;
                }
            }

            return sName;
        }

        /// <summary>
        /// Each set bit of the 16-bit value selects the description at the same index, bit 0 first.
        /// For example 0x0005 gives "desc0;desc2;". A non-empty list must hold at least 16 entries
        /// for every bit to be usable.
        /// </summary>
        private string GetFaultArrayDesc(string sDesc_, UInt16 iVal_
                , List<cNCorderFaultArrayRecord> lstArr1_
                , List<cNCorderFaultArrayRecord> lstArr2_)
        {
            string sRetVal = "";

            for (int i = 0; i < 16; ++i)
            {
                if (((iVal_ >> i) & 1) == 1)
                {
                    // Any "2" in the signal name selects the second array.
                    if (sDesc_.Contains("2"))
                    {
                        sRetVal = sRetVal + (lstArr2_.Count > 0 ? lstArr2_[i].sDesc : "NOT FOUND") + ";";
                    }
                    else
                    {
                        sRetVal = sRetVal + (lstArr1_.Count > 0 ? lstArr1_[i].sDesc : "NOT FOUND") + ";";
                    }
                }
            }

            // A zero value, with no bits set, yields "NO FAULT" instead of an empty string.
            if (sRetVal.Length == 0) sRetVal = "NO FAULT";

            return sRetVal;
        }

        public void GetFaultArrays(int iFWVersion
            , ref List<cNCorderFaultArrayRecord> lstFaultArray1
            , ref List<cNCorderFaultArrayRecord> lstFaultArray2
            , int iNCorderType)
        {
            // Firmware 342 and recorder type 303 share the 303 fault tables.
            if (iFWVersion == 342 || iNCorderType == 303)
            {
                iFWVersion = 303;
            }

            bool bFoundRec = false;

            cNCorderFaultArrayDAO faultArrayDao = new cNCorderFaultArrayDAO();
            if (iNCorderType == 999 || iFWVersion == 303 || iFWVersion == 249)
            {
                lstFaultArray1 = faultArrayDao.GetFaultArray(iFWVersion, 1);
                lstFaultArray2 = faultArrayDao.GetFaultArray(iFWVersion, 2);

                if (lstFaultArray1.Count > 0) bFoundRec = true;
            }

            // Falls back to a lookup by recorder type when the firmware lookup was not tried or
            // returned no rows for array 1.
            if (!bFoundRec)
            {
                lstFaultArray1 = faultArrayDao.GetFaultArray(iNCorderType, 1);
                lstFaultArray2 = faultArrayDao.GetFaultArray(iNCorderType, 2);
            }
        }

        public string Convert(EVENT_RECORDER_DATA evrReference
                             , out byte[] byteArrPRO_
                             , out int iPROCount_
                             , ref cNCorderCSV nCorderDataRow_
                             , List<cNCorderSignalRecord> lstAnalogInputSignals_
                             , List<cNCorderSignalRecord> lstDigitalSignals_
                             , List<cNCorderFaultArrayRecord> lstFaultArray1
                             , List<cNCorderFaultArrayRecord> lstFaultArray2
                             , float fTotalDistance_
                             , bool bUseMetric_)
        {
            // Builds one CSV row, also returned as sRow, and one binary PRO record with fields in
            // this order: RTC struct (swapped words), analog words, one byte per digital, speed,
            // distance, wheel diameter, ppr, loco id and te. All multi-byte numbers are
            // big-endian.
            iPROCount_ = 0;
            // temp is sized to RTC_DATA, 26 bytes, so it is large enough for every later field,
            // including the 5 byte loco id plus its terminator.
            int size = Marshal.SizeOf(typeof(RTC_DATA));
            byte[] temp = new byte[size];
            byteArrPRO_ = new byte[MAX_PRO_REC_SIZE];
            // fra is a copy of the struct, but its arrays are shared with the caller, so zeroing
            // 0xFFFF analog values below changes the caller's data.
            RECORDER_DATA fra = evrReference.fra[0];
            DateTime csvDate = new DateTime();

            try
            {
                csvDate = new DateTime(fra.rtcData.year, fra.rtcData.month, fra.rtcData.day, fra.rtcData.hour, fra.rtcData.min, fra.rtcData.sec, fra.rtcData.tenth);
            }
            catch
            {
                // An invalid recorder date is replaced with 1999-01-01 01:01:01.001 so the row can
                // still be written.
                fra.rtcData.year = 1999;
                fra.rtcData.day = fra.rtcData.month = fra.rtcData.hour = fra.rtcData.min = fra.rtcData.sec = fra.rtcData.tenth = 1;
                csvDate = new DateTime(fra.rtcData.year, fra.rtcData.month, fra.rtcData.day, fra.rtcData.hour, fra.rtcData.min, fra.rtcData.sec, fra.rtcData.tenth);
            }

            string sRow = csvDate.ToString();
			nCorderDataRow_.Concatenate(true, csvDate.ToString());
			// The PRO record gets the possibly replaced date, with its words swapped to the
			// on-disk byte order.
			temp = StructArray.StructToByteArray(fra.rtcData);
			temp = StructArray.SwapByteArray16(temp);

			Buffer.BlockCopy(temp, 0, byteArrPRO_, iPROCount_, size);
			iPROCount_ += size;

            if (lstAnalogInputSignals_.Count > 0)
            {
                int indexSig = 0;
                for (int i = 0; i < Constants.NUMBER_OF_ANALOG_BYTES; ++i)
                {
                    for (int j = 0; j < Constants.NUMBER_OF_ANALOG_BITS; ++j)
                    {
                        // With a signal list, analog slots are taken in order without checking the
                        // config mask. indexSig stops the loops once the list is used up.
                        int value = j +  (i * 16);

                        temp[0] = (byte)((((int)fra.analogArray[value]) & 0xff00) >> 8);
                        temp[1] = (byte)(((int)fra.analogArray[value]) & 0x00ff);

                        // The raw value, including 0xFFFF, is written to the PRO record before it
                        // is zeroed for the CSV.
                        Buffer.BlockCopy(temp, 0, byteArrPRO_, iPROCount_, sizeof(UInt16));
                        iPROCount_ += sizeof(UInt16);

                        if (fra.analogArray[value] == 0xFFFF)
                        {
                            fra.analogArray[value] = 0;
                        }

                        //Same as above, but where we get the string from
                        String sName = lstAnalogInputSignals_[indexSig].sDesc;
                        sName = sName.ToLower().Trim();
                        if (sName == "throttle")
                        {
                            // Throttle is shown as the stored value minus one, so a stored 0
                            // prints as -1.
                            sRow = sRow + "," + (fra.analogArray[value] - 1).ToString();
                            nCorderDataRow_.Concatenate(true, (fra.analogArray[value] - 1).ToString());
                        }
                        //For the water temp, we need to cast this
                        else if (sName == "water")
                        {
                            // Water temperature is read as signed, so 0xFFF6 becomes -10 before
                            // the divisor is applied. A divisor of 0 gives infinity or NaN, not an
                            // exception.
                            sRow = sRow + "," + ((float)((short)fra.analogArray[value]) / (float)lstAnalogInputSignals_[indexSig].iDivisor).ToString();
                            nCorderDataRow_.Concatenate(true, ((float)((short)fra.analogArray[value]) / (float)lstAnalogInputSignals_[indexSig].iDivisor).ToString());
                        }
                        else if (!sName.Contains("flt array"))
                        {
                            sRow = sRow + "," + ((float)fra.analogArray[value] / (float)lstAnalogInputSignals_[indexSig].iDivisor).ToString();
                            nCorderDataRow_.Concatenate(true, ((float)fra.analogArray[value] / (float)lstAnalogInputSignals_[indexSig].iDivisor).ToString());
                        }
                        else
                        {
                            string test = GetFaultArrayDesc(sName, fra.analogArray[value], lstFaultArray1, lstFaultArray2);
                            sRow = sRow + "," + ((float)fra.analogArray[value] / (float)lstAnalogInputSignals_[indexSig].iDivisor).ToString() + "=" + test;
                            nCorderDataRow_.Concatenate(true, ((float)fra.analogArray[value] / (float)lstAnalogInputSignals_[indexSig].iDivisor).ToString() + "=" + test);
                        }

						++indexSig;
						if (indexSig > lstAnalogInputSignals_.Count - 1)
						{
							// Forces both loops to end once every listed signal has been emitted.
							j = 16;
							i = Constants.NUMBER_OF_ANALOG_BYTES;
							break;
						}
                    }

                    //If we were given a list of analogs, then use that list of signals only, else use the whole thing!
                }
            }
            else
            {
                for (int b = 0; b < Constants.NUMBER_OF_ANALOG_BYTES; ++b)
                {
                    for (int j = 0; j < Constants.NUMBER_OF_ANALOG_BITS; ++j)
                    {
                        // Without a signal list, only analog slots whose bit is set in the config
                        // mask are emitted, with bit j of word b mapping to slot b * 16 + j.
                        if(((EventRecorderConfig.analogArray[b] >> j) & 1) == 1)
                        {
                            int value = j + (b * 16);  //Probably never more than 16 though!

                            // Guards against mask bits beyond the 28 analog slots.
                            if (value > fra.analogArray.Length - 1)
                                break;

                            // Here 0xFFFF is zeroed before the PRO write, so the binary record
                            // stores 0, unlike the list branch.
                            if (fra.analogArray[value] == 0xFFFF)
                            {
                                fra.analogArray[value] = 0;
                            }

                            temp[0] = (byte)((((int)fra.analogArray[value]) & 0xff00) >> 8);
                            temp[1] = (byte)(((int)fra.analogArray[value]) & 0x00ff);

                            Buffer.BlockCopy(temp, 0, byteArrPRO_, iPROCount_, sizeof(UInt16));
                            iPROCount_ += sizeof(UInt16);

                            //Append the 2D plot analog signals first...
                            string sName = GetEvrAnalogSignalName(value);  //This is the signal name, we still need the signal value
                            if (sName.Contains("FaultAr"))
                            {
                                string test = GetFaultArrayDesc(sName, fra.analogArray[value], lstFaultArray1, lstFaultArray2);
                                sRow = sRow + "," + fra.analogArray[value].ToString() + "=" + test;
                            }
                            else
                            {
                                sRow = sRow + "," + fra.analogArray[value].ToString();
                            }
                            // The CSV row gets the bare value, while sRow also carries the fault
                            // text for fault array slots.
                            nCorderDataRow_.Concatenate(true, fra.analogArray[value].ToString());
                        }
                    }
                }
            }

            if (lstDigitalSignals_.Count > 0)
            {
                int indexSig = 0;
                for (int i = 0; i < Constants.NUMBER_OF_DIGITAL_BYTES; ++i)
                {
                    for (int j = 0; j < Constants.NUMBER_OF_DIGITAL_BITS; ++j)
                    {
                        // Digital bits are tested least significant bit first, so bit 0 of word 0
                        // is the first digital column.
                        if (((fra.digArray[i]) & (1 << j)) != 0)
                        {
                            temp[0] = 1;
                        }
                        else
                        {
                            temp[0] = 0;
                        }

                        Buffer.BlockCopy(temp, 0, byteArrPRO_, iPROCount_, sizeof(byte));
                        iPROCount_ += sizeof(byte);

                        // In this branch each digit is preceded by a comma, like the other
                        // branches that put the comma before the value, so sRow punctuation
                        // matches between the two modes.
                        sRow = sRow.Insert(sRow.Length, ",");
                        sRow = sRow.Insert(sRow.Length, new string(temp[0].ToString()[0], 1));
                        nCorderDataRow_.Concatenate(true, temp[0].ToString());

                        ++indexSig;
                        if (indexSig > lstDigitalSignals_.Count - 1)
                        {
                            j = 16;
                            i = Constants.NUMBER_OF_DIGITAL_BYTES;
                            break;
                        }
                    }
                }
            }
            else
            {
                //Collect the digital values first
                for (int i = 0; i < Constants.NUMBER_OF_DIGITAL_BYTES; ++i)
                {
                    for (int j = 0; j < Constants.NUMBER_OF_DIGITAL_BITS; ++j)
                    {
                        // Without a signal list, only digitals enabled in the config mask are
                        // emitted.
                        if (((EventRecorderConfig.digArray[i]) & (1 << j)) != 0)
                        {
                            //Get the value of the the byte of interest
                            if (((fra.digArray[i]) & (1 << j)) != 0)
                            {
                                temp[0] = 1;
                            }
                            else
                            {
                                temp[0] = 0;
                            }

                            Buffer.BlockCopy(temp, 0, byteArrPRO_, iPROCount_, sizeof(byte));
                            iPROCount_ += sizeof(byte);

                            sRow = sRow + "," + temp[0].ToString();
                            nCorderDataRow_.Concatenate(true, temp[0].ToString());
                        }
                    }
                }
            }

            //Get speed from RDU struct
            int intSpeed = fra.speed;
            float fltTotalLocoDistance = fTotalDistance_;
            int intWheelDia = fra.wheelDia;
            if (bUseMetric_)
            {
                // Metric conversion only affects the displayed values. The PRO record always gets
                // the raw speed, distance and wheel diameter.
                intSpeed = (fra.speed * 161) / 100;

                fltTotalLocoDistance = ((fTotalDistance_ * 161) / 100);

                intWheelDia = (fra.wheelDia * 254) / 100;
            }
            temp[0] = (byte)((((int)fra.speed) & 0xff00) >> 8);
            temp[1] = (byte)(((int)fra.speed) & 0x00ff);

            Buffer.BlockCopy(temp, 0, byteArrPRO_, iPROCount_, sizeof(UInt16));
            iPROCount_ += sizeof(UInt16);

            // Speed is stored in tenths, so 966 shows as "96.6".
            sRow = sRow + "," + ((float)intSpeed / 10).ToString("0.0");
            nCorderDataRow_.Concatenate(true, ((float)intSpeed / 10).ToString("0.0"));

            temp[0] = (byte)((((int)fra.distance) & 0xff000000) >> 24);
            temp[1] = (byte)((((int)fra.distance) & 0x00ff0000) >> 16);
            temp[2] = (byte)((((int)fra.distance) & 0x0000ff00) >> 8);
            temp[3] = (byte)(((int)fra.distance) & 0x000000ff);

            Buffer.BlockCopy(temp, 0, byteArrPRO_, iPROCount_, sizeof(uint));
            iPROCount_ += sizeof(uint);

            // sRow shows the caller's total distance divided by 52800, so 52800 shows as "1.00".
            // The CSV row receives the record's own distance instead.
            sRow = sRow + "," + ((float)fltTotalLocoDistance / 52800).ToString("0.00");
			nCorderDataRow_.SetFRADistance((float)fra.distance, false);
            nCorderDataRow_.SetOriginalDistance(((float)fra.distance));

            temp[0] = (byte)((((int)fra.wheelDia) & 0xff00) >> 8);
            temp[1] = (byte)(((int)fra.wheelDia) & 0x00ff);

            Buffer.BlockCopy(temp, 0, byteArrPRO_, iPROCount_, sizeof(UInt16));
            iPROCount_ += sizeof(UInt16);
            // Metric wheel diameter is multiplied by 254 and divided by 100, then shown divided by
            // 10 in integer math, so 400 becomes 1016 and displays as 101.
            sRow = sRow + "," + (intWheelDia / 10).ToString();
            nCorderDataRow_.Concatenate(false, (intWheelDia / 10).ToString());

            temp[0] = (byte)((((int)fra.ppr) & 0xff00) >> 8);
            temp[1] = (byte)(((int)fra.ppr) & 0x00ff);

            Buffer.BlockCopy(temp, 0, byteArrPRO_, iPROCount_, sizeof(UInt16));
            iPROCount_ += sizeof(UInt16);

            sRow = sRow + "," + fra.ppr.ToString();            
            nCorderDataRow_.Concatenate(false, fra.ppr.ToString());

            //Now do the locoID
            byte[] s = new byte[fra.locoId.Length];
            // PRO gets the low byte of each loco id word. The text uses the same low bytes decoded
            // as ASCII.
            for (int i = 0; i < fra.locoId.Length; ++i)
            {
                temp[i] = (byte)((((int)fra.locoId[i])));
                s[i] = (byte)(fra.locoId[i] & 0x00FF);
            }
            // The zero after the id is not copied, because only locoId.Length bytes go into the
            // PRO record.
            temp[fra.locoId.Length] = 0;

            Buffer.BlockCopy(temp, 0, byteArrPRO_, iPROCount_, fra.locoId.Length);
            iPROCount_ += fra.locoId.Length;

            temp[0] = (byte)((((int)fra.te) & 0xff00) >> 8);
            temp[1] = (byte)(((int)fra.te) & 0x00ff);

            // te is written after the loco id in the PRO record but is not added to the CSV row or
            // sRow.
            Buffer.BlockCopy(temp, 0, byteArrPRO_, iPROCount_, sizeof(UInt16));
            iPROCount_ += sizeof(UInt16);

            sRow = sRow + "," + System.Text.Encoding.ASCII.GetString(s);
            nCorderDataRow_.Concatenate(false, System.Text.Encoding.ASCII.GetString(s));

            return sRow;
        }
    }
}
