/*
 * Decodes one block of actuator statistics and formats it as comma-separated rows. Parse reads
 * three ushort header counts and then marshals an ACT_STATS from byte 6. GetTimerData,
 * GetCounterData and GetDateData pair each lifetime and trip value, or each stored date, with a
 * name from the cActuatorStatisticsTable. Init creates an empty table, so both Parse and
 * SetStatsTable with a parsed table must come before the row methods. Without them, the value
 * arrays are null and the name lookups throw.
 */
namespace NALYSIS.DataAccessLayer
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    public class cActuatorStatistics
    {
        private const int STAT_TIMERS = 14;
        private const int STAT_COUNTERS = 6;
        private const int STAT_DATES = 12;
        private const string DATE_TIME_FORMAT = "yyyy/MM/dd, HH:mm";
        private const int BYTE_OFFSET_FOR_COUNTERS = 2;
        private const int BYTE_OFFSET_FOR_DATES = 4;
        private const int BYTE_OFFSET_FOR_DATA = 6;

        /// <summary>
        /// These header counts are stored by Parse, while the row methods loop over the fixed
        /// counts 14, 6 and 12.
        /// </summary>
        private ushort m_iTimers;
        private ushort m_iCounters;
        private ushort m_iDates;
        private ACT_STATS m_Stats;
        private cActuatorStatisticsTable m_StatsTable;

        public void Init()
        {
            this.m_iTimers = 0;
            this.m_iCounters = 0;
            this.m_iDates = 0;
            this.m_Stats = new ACT_STATS();
            this.m_StatsTable = new cActuatorStatisticsTable();
        }

        public void Parse(byte[] byteArr_, uint iArrSize_)
        {
            // BitConverter reads in the machine's byte order. The array must hold at least 218
            // bytes (6 header bytes plus ACT_STATS), or a read or the copy throws; iArrSize_ does
            // not limit the read.
            this.m_iTimers = BitConverter.ToUInt16(byteArr_, 0);
            this.m_iCounters = BitConverter.ToUInt16(byteArr_, 2);
            this.m_iDates = BitConverter.ToUInt16(byteArr_, 4);
            int length = Marshal.SizeOf(typeof(ACT_STATS));
            byte[] buffer = new byte[length];
            for (int i = 0; i < length; i++)
            {
                buffer[i] = byteArr_[6 + i];
            }
            this.m_Stats = (ACT_STATS)STRUCTARRAY.StructArray.ByteArrayToStruct(typeof(ACT_STATS), buffer);
        }

        public void SetStatsTable(cActuatorStatisticsTable statsTable_)
        {
            this.m_StatsTable = statsTable_;
        }

        public List<string> GetTimerData()
        {
            List<string> rows = new List<string>();
            for (int i = 0; i < 0xe; i++)
            {
                string statTimer = this.m_StatsTable.GetStatTimer(i);
                string stringVal = this.m_Stats.recLife.iArrTimers[i].ToString();
                // Pads to seven digits with "0" plus 6 − length more zeros, so 123 gets four zeros
                // and becomes "0000123". Values of seven or more digits are left as they are.
                if (stringVal.Length < 7)
                {
                    string lifePadding = "0";
                    for (int k = 0; k < (6 - stringVal.Length); k++)
                    {
                        lifePadding = lifePadding + "0";
                    }
                    stringVal = lifePadding + stringVal;
                }
                string tripVal = this.m_Stats.recTrip.iArrTimers[i].ToString();
                if (tripVal.Length < 7)
                {
                    string tripPadding = "0";
                    for (int m = 0; m < (6 - tripVal.Length); m++)
                    {
                        tripPadding = tripPadding + "0";
                    }
                    tripVal = tripPadding + tripVal;
                }
                // Each row is the 10-character timer name, the lifetime value and the trip value.
                rows.Add(statTimer + "," + stringVal + "," + tripVal);
            }
            return rows;
        }

        public List<string> GetCounterData()
        {
            List<string> rows = new List<string>();
            for (int i = 0; i < 6; i++)
            {
                string statCounter = this.m_StatsTable.GetStatCounter(i);
                string stringVal = this.m_Stats.recLife.iArrCounters[i].ToString();
                if (stringVal.Length < 7)
                {

                    string lifePadding = "0";
                    for (int k = 0; k < (6 - stringVal.Length); k++)
                    {
                        lifePadding = lifePadding + "0";
                    }
                    stringVal = lifePadding + stringVal;
                }
                string tripVal = this.m_Stats.recTrip.iArrCounters[i].ToString();
                if (tripVal.Length < 7)
                {
                    string tripPadding = "0";
                    for (int m = 0; m < (6 - tripVal.Length); m++)
                    {
                        tripPadding = tripPadding + "0";
                    }
                    tripVal = tripPadding + tripVal;
                }
                rows.Add(statCounter + "," + stringVal + "," + tripVal);
            }
            return rows;
        }

        /// <summary>
        /// The first word holds the year since 2000 in bits 4 to 10 and the month in bits 0 to 3,
        /// with the top bits ignored. The second word holds the day in bits 11 to 15, the hour in
        /// bits 6 to 10 and the minute in bits 0 to 5. Example: 390 gives year 24, month 6, and
        /// 31646 gives day 15, hour 14, minute 30. iSecond stays 0.
        /// </summary>
        public DATE_REC Convert(ushort iMonthYearSpare_, ushort iMinuteHourDay_)
        {
            DATE_REC drec;
            drec = new DATE_REC();
            drec.iYear = iMonthYearSpare_ >> 4;
            drec.iYear = drec.iYear & 0x7f;
            drec.iMonth = iMonthYearSpare_ & 15;
            drec.iDay = iMinuteHourDay_ >> 11;
            drec.iHour = iMinuteHourDay_ >> 6;
            drec.iHour = drec.iHour & 0x1f;
            drec.iMinute = iMinuteHourDay_ & 0x3f;
            return drec;
        }

        public List<string> GetDateData()
        {
            List<string> rows = new List<string>();
            for (int i = 0; i < 12; i++)
            {
                string statDate = this.m_StatsTable.GetStatDate(i);
                DATE_REC drec = this.Convert(this.m_Stats.dtVal[i].iMonthYearSpare, this.m_Stats.dtVal[i].iMinuteHourDay);
                // A date with a zero month or day was never set and is skipped.
                if (drec.iMonth == 0 || drec.iDay == 0)
                {
                    continue;
                }
                // A month of 13 to 15, or an hour above 23, passes the check above and makes the
                // DateTime constructor throw.
                DateTime dateTime = new DateTime(drec.iYear + 0x7d0, drec.iMonth, drec.iDay, drec.iHour, drec.iMinute, drec.iSecond);
                string sDate = dateTime.ToString("yyyy/MM/dd, HH:mm");
                rows.Add(statDate + "," + sDate);
            }
            return rows;
        }

        /// <summary>
        /// The marshalled size is 212 bytes: the 4-byte count, two 80-byte records and twelve
        /// 4-byte date entries.
        /// </summary>
        public struct ACT_STATS
        {
            public uint iStatsCount;
            public cActuatorStatistics.ACT_STATS_REC recLife;
            public cActuatorStatistics.ACT_STATS_REC recTrip;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public cActuatorStatistics.STAT_TIME_STRUCT[] dtVal;
        }

        /// <summary>
        /// Wraps ACT_STATS between a key and version word and a trailing checksum word.
        /// </summary>
        public struct ACT_STATS_PACKET
        {
            public ushort iKey;
            public ushort iVersion;
            public cActuatorStatistics.ACT_STATS Stats;
            public ushort iCheckSum;
        }

        public struct ACT_STATS_REC
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 14)]
            public uint[] iArrTimers;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public uint[] iArrCounters;
        }

        public struct DATE_REC
        {
            public int iYear;
            public int iMonth;
            public int iDay;
            public int iHour;
            public int iMinute;
            public int iSecond;
        }

        public struct STAT_TIME_STRUCT
        {
            /// <summary>
            /// The minute-hour-day word comes first in memory, the opposite of the argument order
            /// of Convert.
            /// </summary>
            public ushort iMinuteHourDay;
            public ushort iMonthYearSpare;
        }
    }
}
