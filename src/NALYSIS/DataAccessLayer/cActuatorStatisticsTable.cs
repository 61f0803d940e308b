namespace NALYSIS.DataAccessLayer
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Holds the display names for statistics timers, counters and dates, loaded from one block
    /// that has three sections.
    /// </summary>
    public class cActuatorStatisticsTable
    {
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

        /// <summary>
        /// Indexes the list directly, so it throws if the table loaded fewer than 14 timers.
        /// </summary>
        public string GetStatTimer(int iID_)
        {
            STAT_TMR_LIST_STRUCT stat_tmr_list_struct = this.m_lstStatTimer[iID_];
            string str = "";
            for (int i = 0; i < 10; i++)
            {
                str = str + ((char)stat_tmr_list_struct.Name[i]).ToString();
            }
            return str;
        }

        public void AddStatCounter(STAT_COUNTER_LIST_STRUCT rec_)
        {
            this.m_lstStatCounter.Add(rec_);
        }

        public string GetStatCounter(int iID_)
        {
            STAT_COUNTER_LIST_STRUCT stat_counter_list_struct = this.m_lstStatCounter[iID_];
            string str = "";
            for (int i = 0; i < 10; i++)
            {
                str = str + ((char)stat_counter_list_struct.Name[i]).ToString();
            }
            return str;
        }

        public void AddStatDate(STAT_DATE_LIST_STRUCT rec_)
        {
            this.m_lstStatDate.Add(rec_);
        }

        public string GetStatDate(int iID_)
        {
            STAT_DATE_LIST_STRUCT stat_date_list_struct = this.m_lstStatDate[iID_];
            string str = "";
            for (int i = 0; i < 12; i++)
            {
                str = str + ((char)stat_date_list_struct.Name[i]).ToString();
            }
            return str;
        }

        /// <summary>
        /// Each section is a 16-bit value that isn't used, then a 16-bit count of UTF-16 units,
        /// then that many units. Timer and counter names are 10 units each, and date names are 12.
        /// Example: a count of 140 gives 14 timer names and moves the offset by 284 bytes. A
        /// section is only read if the one before it fit. The method returns true if any section
        /// failed, and false only if all three were read.
        /// </summary>
        public bool Parse(byte[] byteArr_, uint iArrSize_)
        {
            bool flag = true;
            uint num = 0;
            if (iArrSize_ > byteArr_.Length)
            {
                iArrSize_ = (uint)byteArr_.Length;
            }
            if (iArrSize_ > 1)
            {
                BitConverter.ToUInt16(byteArr_, 0);
                if (iArrSize_ > 3)
                {
                    ushort num2 = BitConverter.ToUInt16(byteArr_, 2);
                    if (iArrSize_ >= (4 + (num2 * 2)))
                    {
                        // Integer division drops any units that don't fill a whole name, but the
                        // offset below still skips the whole section.
                        for (int i = 0; i < (num2 / 10); i++)
                        {
                            byte[] buffer = new byte[20];
                            int index = 4 + ((i * 10) * 2);
                            for (int j = 0; j < 20; j++)
                            {
                                buffer[j] = byteArr_[index + j];
                            }
                            this.AddStatTimer((STAT_TMR_LIST_STRUCT)STRUCTARRAY.StructArray.ByteArrayToStruct(typeof(STAT_TMR_LIST_STRUCT), buffer));
                        }
                        num = (uint)(4 + (num2 * 2));
                        flag = false;
                    }
                }
            }
            // The flag is reset to true so that each section has to succeed on its own.
            if (!flag)
            {
                flag = true;
                if (iArrSize_ > (num + 1))
                {
                    BitConverter.ToUInt16(byteArr_, (int)num);
                    if (iArrSize_ > (num + 3))
                    {
                        ushort num5 = BitConverter.ToUInt16(byteArr_, (int)(num + 2));
                        if (iArrSize_ >= (num + 4 + (num5 * 2)))
                        {
                            for (int k = 0; k < (num5 / 10); k++)
                            {
                                byte[] buffer2 = new byte[20];
                                int num7 = (int)(num + 4 + ((k * 10) * 2));
                                for (int m = 0; m < 20; m++)
                                {
                                    buffer2[m] = byteArr_[num7 + m];
                                }
                                this.AddStatCounter((STAT_COUNTER_LIST_STRUCT)STRUCTARRAY.StructArray.ByteArrayToStruct(typeof(STAT_COUNTER_LIST_STRUCT), buffer2));
                            }
                            num += (uint)(4 + (num5 * 2));
                            flag = false;
                        }
                    }
                }
            }
            if (!flag)
            {
                flag = true;
                if (iArrSize_ > (num + 1))
                {
                    BitConverter.ToUInt16(byteArr_, (int)num);
                    if (iArrSize_ > (num + 3))
                    {
                        ushort num9 = BitConverter.ToUInt16(byteArr_, (int)(num + 2));
                        if (iArrSize_ >= (num + 4 + (num9 * 2)))
                        {
                            for (int n = 0; n < (num9 / 12); n++)
                            {
                                byte[] buffer3 = new byte[0x18];
                                int num11 = (int)(num + 4 + ((n * 12) * 2));
                                for (int num12 = 0; num12 < 0x18; num12++)
                                {
                                    buffer3[num12] = byteArr_[num11 + num12];
                                }
                                this.AddStatDate((STAT_DATE_LIST_STRUCT)STRUCTARRAY.StructArray.ByteArrayToStruct(typeof(STAT_DATE_LIST_STRUCT), buffer3));
                            }
                            flag = false;
                        }
                    }
                }
            }
            return flag;
        }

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
