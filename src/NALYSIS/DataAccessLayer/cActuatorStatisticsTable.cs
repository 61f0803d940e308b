/*
 * Parses the name lists that label actuator statistics: timers, counters and dates, in that order
 * in one byte array. Each section starts with a 4-byte header whose second ushort counts the
 * 16-bit words that follow. Names are 10, 10 and 12 words long, and each becomes one list entry.
 * The GetStat methods rebuild a name string by position, and cActuatorStatistics asks for
 * positions 0 to 13, 0 to 5 and 0 to 11. Parsed entries are appended, so Init clears all three
 * lists before a new parse.
 */
namespace NALYSIS.DataAccessLayer
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    public class cActuatorStatisticsTable
    {
        /// <summary>
        /// The header has two ushorts, and only the second, the word count, sizes a section.
        /// </summary>
        private const int HEADER_SIZE = 4;
        private const int STAT_TIMER_NAME_LEN = 10;
        private const int STAT_COUNTER_NAME_LEN = 10;
        private const int STAT_DATE_NAME_LEN = 12;

        private List<STAT_TMR_LIST_STRUCT> m_lstStatTimer = new List<STAT_TMR_LIST_STRUCT>();
        private List<STAT_COUNTER_LIST_STRUCT> m_lstStatCounter = new List<STAT_COUNTER_LIST_STRUCT>();
        private List<STAT_DATE_LIST_STRUCT> m_lstStatDate = new List<STAT_DATE_LIST_STRUCT>();

        public void Init()
        {
            this.m_lstStatTimer.Clear();
            this.m_lstStatCounter.Clear();
            this.m_lstStatDate.Clear();
        }

        public void AddStatTimer(STAT_TMR_LIST_STRUCT rec_)
        {
            this.m_lstStatTimer.Add(rec_);
        }

        public string GetStatTimer(int iID_)
        {
            // The index is not range-checked here, so a position past the parsed entries throws
            // ArgumentOutOfRangeException.
            STAT_TMR_LIST_STRUCT timer = this.m_lstStatTimer[iID_];
            string sName = "";
            // All ten elements are turned into characters, padding included, so names keep a fixed
            // width.
            for (int i = 0; i < 10; i++)
            {
                sName = sName + ((char)timer.Name[i]).ToString();
            }
            return sName;
        }

        public void AddStatCounter(STAT_COUNTER_LIST_STRUCT rec_)
        {
            this.m_lstStatCounter.Add(rec_);
        }

        public string GetStatCounter(int iID_)
        {
            STAT_COUNTER_LIST_STRUCT counter = this.m_lstStatCounter[iID_];
            string sName = "";
            for (int i = 0; i < 10; i++)
            {
                sName = sName + ((char)counter.Name[i]).ToString();
            }
            return sName;
        }

        public void AddStatDate(STAT_DATE_LIST_STRUCT rec_)
        {
            this.m_lstStatDate.Add(rec_);
        }

        public string GetStatDate(int iID_)
        {
            STAT_DATE_LIST_STRUCT date = this.m_lstStatDate[iID_];
            string sName = "";
            for (int i = 0; i < 12; i++)
            {
                sName = sName + ((char)date.Name[i]).ToString();
            }
            return sName;
        }

        /// <summary>
        /// Returns true on failure and false only when all three sections fit. Each section is read
        /// only if the one before it succeeded, but entries from earlier sections stay in their
        /// lists when a later one fails.
        /// </summary>
        public bool Parse(byte[] byteArr_, uint iArrSize_)
        {
            bool bFailed = true;
            uint offset = 0;
            // Capping the size at the array length keeps every bounds check below in range.
            if (iArrSize_ > byteArr_.Length)
            {
                iArrSize_ = (uint)byteArr_.Length;
            }
            if (iArrSize_ > 1)
            {
                BitConverter.ToUInt16(byteArr_, 0);
                if (iArrSize_ > 3)
                {
                    ushort timerWords = BitConverter.ToUInt16(byteArr_, 2);
                    // A section needs 4 header bytes plus two bytes per word, so 140 timer words
                    // need 284 bytes and give 14 names.
                    if (iArrSize_ >= (4 + (timerWords * 2)))
                    {
                        // Integer division drops a partial name: 145 words still give 14 names,
                        // while the offset advances past all 145 words.
                        for (int i = 0; i < (timerWords / 10); i++)
                        {
                            byte[] buffer = new byte[20];
                            int index = 4 + ((i * 10) * 2);
                            for (int j = 0; j < 20; j++)
                            {
                                buffer[j] = byteArr_[index + j];
                            }
                            this.AddStatTimer((STAT_TMR_LIST_STRUCT)STRUCTARRAY.StructArray.ByteArrayToStruct(typeof(STAT_TMR_LIST_STRUCT), buffer));
                        }
                        // The next section begins right after this one, at offset 284 in the
                        // 140-word example.
                        offset = (uint)(4 + (timerWords * 2));
                        bFailed = false;
                    }
                }
            }
            // bFailed is reset to true so that each section has to succeed on its own.
            if (!bFailed)
            {
                bFailed = true;
                if (iArrSize_ > (offset + 1))
                {
                    BitConverter.ToUInt16(byteArr_, (int)offset);
                    if (iArrSize_ > (offset + 3))
                    {
                        ushort counterWords = BitConverter.ToUInt16(byteArr_, (int)(offset + 2));
                        // Continuing the example, 60 counter words give 6 names and move the
                        // offset to 284 + 124 = 408.
                        if (iArrSize_ >= (offset + 4 + (counterWords * 2)))
                        {
                            for (int k = 0; k < (counterWords / 10); k++)
                            {
                                byte[] counterBuffer = new byte[20];
                                int counterIndex = (int)(offset + 4 + ((k * 10) * 2));
                                for (int m = 0; m < 20; m++)
                                {
                                    counterBuffer[m] = byteArr_[counterIndex + m];
                                }
                                this.AddStatCounter((STAT_COUNTER_LIST_STRUCT)STRUCTARRAY.StructArray.ByteArrayToStruct(typeof(STAT_COUNTER_LIST_STRUCT), counterBuffer));
                            }
                            offset += (uint)(4 + (counterWords * 2));
                            bFailed = false;
                        }
                    }
                }
            }
            if (!bFailed)
            {
                bFailed = true;
                if (iArrSize_ > (offset + 1))
                {
                    BitConverter.ToUInt16(byteArr_, (int)offset);
                    if (iArrSize_ > (offset + 3))
                    {
                        ushort dateWords = BitConverter.ToUInt16(byteArr_, (int)(offset + 2));
                        if (iArrSize_ >= (offset + 4 + (dateWords * 2)))
                        {
                            // Date names are 12 words (24 bytes), so 144 date words give 12 names
                            // and need bytes up to 408 + 292 = 700.
                            for (int n = 0; n < (dateWords / 12); n++)
                            {
                                byte[] dateBuffer = new byte[0x18];
                                int dateIndex = (int)(offset + 4 + ((n * 12) * 2));
                                for (int b = 0; b < 0x18; b++)
                                {
                                    dateBuffer[b] = byteArr_[dateIndex + b];
                                }
                                this.AddStatDate((STAT_DATE_LIST_STRUCT)STRUCTARRAY.StructArray.ByteArrayToStruct(typeof(STAT_DATE_LIST_STRUCT), dateBuffer));
                            }
                            bFailed = false;
                        }
                    }
                }
            }
            return bFailed;
        }

        /// <summary>
        /// These name sizes set the 20- and 24-byte buffers Parse copies for each entry.
        /// </summary>
        public struct STAT_COUNTER_LIST_STRUCT
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public ushort[] Name;
        }

        public struct STAT_DATE_LIST_STRUCT
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public ushort[] Name;
        }

        public struct STAT_TMR_LIST_STRUCT
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public ushort[] Name;
        }
    }
}
