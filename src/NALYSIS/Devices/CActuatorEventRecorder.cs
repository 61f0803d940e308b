/*
 * Turns raw byte buffers from an actuator event recorder download into marshaled structs, which
 * are kept in public fields (EvHeader, EventRecorderConfig, EventRecorderData,
 * EventRecorderPlotData) for callers to read after each Set call. SetHeader accepts a file header
 * only when its marker matches the one GetHeader writes. SetRecorderData and SetPlotData each
 * decode a page whose stored CRC sits at bytes 1054 and 1055, and compare it with an XMODEM CRC
 * computed over the incoming bytes. SetRecorderData byte-swaps 16-bit words and rebuilds the clock
 * values of ten records. SetPlotData instead reads fields big-endian at offsets that shift with
 * the caller's analog and digital signal counts.
 */
using System;
using System.Runtime.InteropServices;

using NALYSIS.GUI;
using ERRORCHECK;
using STRUCTARRAY;


namespace NALYSIS.Devices
{
    ///****************************************************************************************
    /// \class CActuatorEventRecorder
    /// \brief Description: Handles the parsing of the Actuator Event Recorder download protocol.
    /// *****************************************************************************************

    public class CActuatorEventRecorder
    {
        AboutBox1 aboutBox = new AboutBox1();

        /// <summary>
        /// Records per data page; it bounds the RTC loop in SetRecorderData, matches the
        /// ten-element fra array, and sizes the plot digital array at 10 * 8 = 80 entries.
        /// </summary>
        public enum LOG_INFO { RCRDS_PER_PG = 10 };

        public struct LOG_POINTERS
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public UInt32[] startAddress;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public UInt32[] endAddress;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public UInt32[] physicalStartAddress;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public UInt32[] physicalEndAddress;
        }

        /// <summary>
        /// Thirteen 16-bit words (26 bytes); SetRecorderData treats each field and its Lo partner
        /// as tens and units digits, while tenth stands alone.
        /// </summary>
        public struct RTC_DATA
        {
            public UInt16 day;
            public UInt16 dayLo;
            public UInt16 month;
            public UInt16 monthLo;
            public UInt16 year;
            public UInt16 yearLo;
            public UInt16 hour;
            public UInt16 hourLo;
            public UInt16 min;
            public UInt16 minLo;
            public UInt16 sec;
            public UInt16 secLo;
            public UInt16 tenth;
        }

        /// <summary>
        /// Every member is a UInt16, so one record marshals to 26 + 10 + 2 + 10 + 56 = 104 bytes,
        /// and ten records end at byte 1040, where the spare words begin.
        /// </summary>
        public struct RECORDER_DATA
        {
            public RTC_DATA rtcData;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            public UInt16[] locoId;
            public UInt16 speed;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            public UInt16[] digArray;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 28)]
            public UInt16[] analogArray;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct EVENT_RECORDER_CONFIG
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
            public UInt16[] customerId;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            public UInt16[] locoId;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public UInt16[] fwVersion;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public UInt16[] rtcElement;
            public UInt16 wheelDiameter;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            public UInt16[] digArray;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public UInt16[] analogArray;
            public LOG_POINTERS logPointer;
        }

        /// <summary>
        /// With Pack = 1 the page is 1040 record bytes + 14 spare bytes + 2 CRC bytes = 1056 bytes,
        /// so crc lands at offsets 1054 and 1055.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct EVENT_RECORDER_DATA
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public RECORDER_DATA[] fra;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
            public UInt16[] spare;
            public UInt16 crc;
        }
        
        public EVENT_RECORDER_CONFIG EventRecorderConfig;
        public EVENT_RECORDER_FILE_HEADER EvHeader;

        public struct EVENT_RECORDER_FILE_HEADER
        {
            public UInt32 marker;
            public UInt32 version;
            public UInt32 dateTime;
            public UInt32 padding;
        }
        public EVENT_RECORDER_DATA EventRecorderData;

        /// <summary>
        /// Mapping the functional file header. 
        /// </summary>
        public void GetHeader()
        {
            // SetHeader rejects any buffer whose marker differs from this value.
            EvHeader.marker = 0x55AA55AA;                 // Static Header ID (Load this FAILURE HEADER with the Format Identifier).  Should be 0x55AA55AA.  Used for fast search.
            EvHeader.version = 0x87654321;                // Update this revision number with each version update or when the format of any record changes.
            EvHeader.dateTime = 0x12345678;
            EvHeader.padding = 0x11111111;                // All 1s.  This pads out the end of the header.
        }

        /// <summary>
        /// Sets the EvHeader Struct
        /// </summary>
        /// <param name="tempBuf">Byte Array</param>
        /// <returns>True: Succussful congiruation</returns>
        public bool SetHeader(params byte[] tempBuf)
        {
            // EvHeader is overwritten before the marker test, so it holds the rejected bytes even
            // when false is returned.
            EvHeader = (EVENT_RECORDER_FILE_HEADER)StructArray.ByteArrayToStruct(typeof(EVENT_RECORDER_FILE_HEADER), tempBuf);

            if (EvHeader.marker != 0x55AA55AA)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sets the EventRecorderConfig Struct. 
        /// </summary>
        /// <param name="tempBuf">Byte Array.</param>
        public void SetConfigInfo(params byte[] tempBuf)
        {
            EventRecorderConfig = (EVENT_RECORDER_CONFIG)StructArray.ByteArrayToStruct(typeof(EVENT_RECORDER_CONFIG), tempBuf);
        }

        /// <summary>
        /// Sets the EventRecorderData Stuct
        /// </summary>
        /// <param name="tempBuf">Byte Array</param>
        /// <returns>True: Successfully configured.</returns>
        public bool SetRecorderData(params byte[] tempBuf)
        {
            cErrorCheck ErrorChecker = new cErrorCheck();
            int tempCRC = 0;
            // The CRC is taken on the buffer as passed in, before the byte swap, using 1054, the
            // offset where the stored CRC begins, and a zero seed.
            tempCRC = ErrorChecker.Xmodem_crc(1054, 0x0000, tempBuf);
            //Swap the byte order of the Array.
            tempBuf = StructArray.SwapByteArray16(tempBuf);
            //Convert to struct.
            EventRecorderData = (EVENT_RECORDER_DATA)StructArray.ByteArrayToStruct(typeof(EVENT_RECORDER_DATA), tempBuf);

            //Adjust all RTC data values.
            for (int i = 0; i < (int)LOG_INFO.RCRDS_PER_PG; i++)
            {
                //Calculate necessary RTC items
                EventRecorderData.fra[i].rtcData.hour = (ushort)((EventRecorderData.fra[i].rtcData.hour * 10) + EventRecorderData.fra[i].rtcData.hourLo);
                // Each value joins its tens and units words, e.g. min = 3 and minLo = 7 give 37;
                // the Lo fields keep their raw digits afterwards.
                EventRecorderData.fra[i].rtcData.min = (ushort)((EventRecorderData.fra[i].rtcData.min * 10) + EventRecorderData.fra[i].rtcData.minLo);
                EventRecorderData.fra[i].rtcData.sec = (ushort)((EventRecorderData.fra[i].rtcData.sec * 10) + EventRecorderData.fra[i].rtcData.secLo);
                // Year digits count from 2000: year = 2 and yearLo = 4 give 24 + 2000 = 2024.
                EventRecorderData.fra[i].rtcData.year = (ushort)(((EventRecorderData.fra[i].rtcData.year * 10) + EventRecorderData.fra[i].rtcData.yearLo) + 2000);
                EventRecorderData.fra[i].rtcData.month = (ushort)((EventRecorderData.fra[i].rtcData.month * 10) + EventRecorderData.fra[i].rtcData.monthLo);
                EventRecorderData.fra[i].rtcData.day = (ushort)((EventRecorderData.fra[i].rtcData.day * 10) + EventRecorderData.fra[i].rtcData.dayLo);
                // The single tenth digit is scaled by 100, so 3 becomes 300.
                EventRecorderData.fra[i].rtcData.tenth = (ushort)(EventRecorderData.fra[i].rtcData.tenth * 100);
            }

            //CRC pointers.
            for (int i = 0; i < 7; i++)
            {
                // Rebuilds each spare word from the swapped buffer with the odd byte as the high
                // half, e.g. i = 2 uses byte 1045 high and byte 1044 low.
                EventRecorderData.spare[i] = (ushort)(tempBuf[(1040 + 1) + (i * 2) + 0] << 8 | tempBuf[(1040 + 0) + (i * 2) + 0]);
            }
            //CRC 
            EventRecorderData.crc = (ushort)(tempBuf[1055] << 8 | tempBuf[1054]);

            //Compare CRC's
            if (tempCRC != EventRecorderData.crc)
            {
                // The decoded records are already stored in EventRecorderData when a CRC mismatch
                // returns false.
                return false;
            }
            return true;
        }

        public EVENT_RECORDER_PLOT_DATA EventRecorderPlotData;

        public struct EVENT_RECORDER_PLOT_DATA
        {
            public RTC_DATA rtcData;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            public UInt16[] locoId;
            public UInt16 speed;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)LOG_INFO.RCRDS_PER_PG * 8)]
            public UInt16[] digArray;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 28)]
            public UInt16[] analogArray;
            public UInt16 crc;
        }
        /// <summary>
        /// Sets the Event Recorder Plot Data. 
        /// </summary>
        /// <param name="nbrAnalogSig">The Number of analog signals</param>
        /// <param name="nbrDigitalSig">The Number of Digital signals</param>
        /// <param name="tempBuf">The Data Buffer</param>
        /// <returns>True if Setting data was successful.</returns>
        public bool SetPlotData(int nbrAnalogSig, int nbrDigitalSig, params byte[] tempBuf)
        {
            cErrorCheck ErrorChecker = new cErrorCheck();
            int i = 0;
            int j = 0;
            int spdIndex = 0;
            int tempCRC = 0;
            tempCRC = ErrorChecker.Xmodem_crc(1054, 0x0000, tempBuf);

            // The conversion fills the struct from the buffer's start; the reads below then
            // replace the clock, analog, digital, speed and crc values, while locoId and array
            // entries past the signal counts keep what the conversion gave.
            EventRecorderPlotData = (EVENT_RECORDER_PLOT_DATA)StructArray.ByteArrayToStruct(typeof(EVENT_RECORDER_PLOT_DATA), tempBuf);

            // Unlike SetRecorderData, each clock value is taken from one byte, the low byte of a
            // big-endian word (day word at 0-1, month at 4-5, hour at 12-13), and the Lo digit
            // words are not added; year and tenth are read as full big-endian words.
            EventRecorderPlotData.rtcData.hour = tempBuf[13];
            EventRecorderPlotData.rtcData.min = tempBuf[17];
            EventRecorderPlotData.rtcData.sec = tempBuf[21];
            EventRecorderPlotData.rtcData.year = (ushort)(tempBuf[8] << 8 | tempBuf[9]);
            EventRecorderPlotData.rtcData.month = tempBuf[5];
            EventRecorderPlotData.rtcData.day = tempBuf[1];
            EventRecorderPlotData.rtcData.tenth = (ushort)(tempBuf[24] << 8 | tempBuf[25]);

            // Analog words start at byte 26, just past the 13-word clock block, high byte first;
            // nbrAnalogSig above 28 would run past analogArray.
            for (i = 0; i < nbrAnalogSig; i++)
            {
                EventRecorderPlotData.analogArray[i] = (ushort)((tempBuf[26 + (i * 2)] << 8) | tempBuf[27 + (i * 2)]);
            }
            // After the loop i equals nbrAnalogSig, so with 4 analog signals the digital bytes
            // start at 26 + 8 = 34.
            spdIndex = 26 + (i * 2);

            // Each digital signal takes one byte; j - i runs from 0 to nbrDigitalSig - 1, which
            // must stay within the 80-entry digArray.
            for (j = i; j < nbrDigitalSig + i; j++)
            {
                EventRecorderPlotData.digArray[j - i] = tempBuf[spdIndex + (j - i)];
            }

            // Speed is the big-endian word right after the digital bytes: with 4 analog and 3
            // digital signals, byte 37 is high and byte 38 low, since 27 + 8 + 3 = 38.
            EventRecorderPlotData.speed = (ushort)(tempBuf[spdIndex + (j - i)] << 8 | tempBuf[27 + (i * 2) + (j - i)]);

            //Compare CRC's
            EventRecorderPlotData.crc = (ushort)(tempBuf[1054] << 8 | tempBuf[1055]);
            if (tempCRC != EventRecorderPlotData.crc)
            {
                return false;
            }
            return true;
        }
    }
}
