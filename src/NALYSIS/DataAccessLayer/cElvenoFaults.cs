/*
 * Parse marshals raw bytes into ELVENO_FLT_STRUCT records in m_lstData, and GetData joins each
 * record's ID with its definition from the cElvenoFaultTable passed to SetFaultTable.
 * SetFaultTable must come before GetData, which reads the table without a null check. Convert
 * unpacks the packed date and time words of a fault or clear time.
 */
namespace NALYSIS.DataAccessLayer
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Holds ELVENO fault records read from an engine-control unit. Rows show only the ID and the name
    /// from the ELVENO fault table.
    /// </summary>
    public class cElvenoFaults
    {
        private const string DATE_TIME_FORMAT = "yyyy/MM/dd, HH:mm:ss";
        /// <summary>
        /// Set by SetFaultTable and null until then.
        /// </summary>
        private cElvenoFaultTable m_FaultTable;

        /// <summary>
        /// This list is public, so callers can read or change parsed records directly; Init clears
        /// it.
        /// </summary>
        public List<ELVENO_FLT_STRUCT> m_lstData = new List<ELVENO_FLT_STRUCT>();
        private string[] m_sArrHeaderDesc = new string[] { "ID", "Name", "Level", "Category", "Count", "Fault Date", "Fault Time", "Clear Date", "Clear Time" };

        public void Init()
        {
            this.m_lstData.Clear();
        }

        public void Add(ELVENO_FLT_STRUCT rec_)
        {
            this.m_lstData.Add(rec_);
        }

        /// <summary>
        /// Works like the actuator parser but with the marshalled size of ELVENO_FLT_STRUCT. A partial
        /// trailing record is ignored and records append until Init is called.
        /// </summary>
        public void Parse(byte[] byteArr_, uint iArrSize_)
        {
            // With the layout below, each record is 68 bytes, so 150 bytes give 2 records.
            int length = Marshal.SizeOf(typeof(ELVENO_FLT_STRUCT));
            int recordCount = (int)(Math.Min(iArrSize_, (uint)byteArr_.Length) / length);
            byte[] buffer = new byte[length];
            for (int i = 0; i < recordCount; i++)
            {
                int offset = i * length;
                for (int j = 0; j < length; j++)
                {
                    buffer[j] = byteArr_[offset + j];
                }
                this.Add((ELVENO_FLT_STRUCT)STRUCTARRAY.StructArray.ByteArrayToStruct(typeof(ELVENO_FLT_STRUCT), buffer));
            }
        }

        public string GetHeaderDesc(int i)
        {
            string sDesc = "";
            if ((i > -1) && (i < this.m_sArrHeaderDesc.Length))
            {
                sDesc = this.m_sArrHeaderDesc[i];
            }
            return sDesc;
        }

        public int GetHeaderCount()
        {
            return this.m_sArrHeaderDesc.Length;
        }

        public int GetDataCount()
        {
            return this.m_lstData.Count;
        }

        public void SetFaultTable(cElvenoFaultTable faultTable_)
        {
            this.m_FaultTable = faultTable_;
        }

        /// <summary>
        /// Uses the same packing as the fault words in cActuatorFaults. The date word holds the day
        /// in bits 11 to 15, the month in bits 7 to 10 and the year since 2000 in bits 0 to 6. The
        /// time word holds two-second units in bits 11 to 15, the minute in bits 5 to 10 and the
        /// hour in bits 0 to 4. Example: 0x7B18 gives day 15, month 6, year 24.
        /// </summary>
        public DATE_REC Convert(ushort iDayMonthYearVal_, ushort iSecondMinuteHourVal_)
        {
            DATE_REC drec;
            drec = new DATE_REC();
            drec.iDay = iDayMonthYearVal_ >> 11;
            drec.iMonth = iDayMonthYearVal_ >> 7;
            drec.iMonth = drec.iMonth & 15;
            drec.iYear = iDayMonthYearVal_ & 127;
            drec.iSecond = (iSecondMinuteHourVal_ >> 11) * 2;
            drec.iMinute = iSecondMinuteHourVal_ >> 5;
            drec.iMinute = drec.iMinute & 0x3f;
            drec.iHour = iSecondMinuteHourVal_ & 0x1f;
            return drec;
        }


        public string GetData(int i)
        {
            string sRow = "";
            // An out-of-range index returns an empty string.
            if ((i > -1) && (i < this.m_lstData.Count))
            {
                ELVENO_FLT_STRUCT fault = this.m_lstData[i];
                string stringVal = fault.ID.ToString();
                // One-digit IDs gain a leading zero, for example "05".
                if (stringVal.Length == 1)
                {
                    stringVal = "0" + stringVal;
                }
                sRow = sRow + stringVal + ",";
                // The lookup uses the byte ID near the end of the record, not AlmConfig.AlmIndex.
                cElvenoFaultTable.FLT_LIST_STRUCT tableEntry = m_FaultTable.Get(m_lstData[i].ID);
                // A miss replaces the whole row, including the ID written above, with "NF".
                if (tableEntry.ID != 0xff)
                {
                    stringVal = "";
                    // All 25 name elements are appended, padding included.
                    for (int j = 0; j < tableEntry.Name.Length; j++)
                    {
                        stringVal = stringVal + ((char)tableEntry.Name[j]).ToString();
                    }
                    sRow = sRow + stringVal;
                }
                else
                {
                    sRow = "NF";
                }
            }
            return sRow;
        }

        /// <summary>
        /// Field order fixes the layout: the 40-byte AlmConfig, three ushorts, two 4-byte time
        /// structs, three ushorts, two bytes and three ushorts. That makes 68 bytes with no
        /// padding, and it must match the source bytes exactly.
        /// </summary>
        public struct ELVENO_FLT_STRUCT
        {
            public cElvenoFaults.ELVENO_ALM_CONFIG AlmConfig;
            public ushort AlmState;
            public ushort Almtimer;
            public ushort AlmActive;
            public cElvenoFaults.FLT_TIME_STRUCT FaultTime;
            public cElvenoFaults.FLT_TIME_STRUCT ClearTime;
            public ushort AlmCount;
            public ushort AlmAck;
            public ushort AlmDelay;
            public byte ID;
            public byte iState;
            public ushort iTrigger;
            public ushort iTimer;
            public ushort iCounter;
        }

        /// <summary>
        /// Six ushorts, then three floats starting at offset 12 (already 4-byte aligned), then
        /// eight ushorts give 40 bytes.
        /// </summary>
        public struct ELVENO_ALM_CONFIG
        {
            public ushort AlmIndex;
            public ushort AlmEnable;
            public ushort AlmSource;
            public ushort AlmSourceIndex;
            public ushort AlmType;
            public ushort AlmCatergory;
            public float AlmTriggerx;
            public float AlmTriggery;
            public float minRPM;
            public ushort OnDelay;
            public ushort OffDelay;
            public ushort pGetAlarm;
            public ushort pGetEnable;
            public ushort Parm1;
            public ushort Parm2;
            public ushort EnableDelay;
            public ushort Event_ID;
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

        /// <summary>
        /// These are the two packed words that Convert decodes.
        /// </summary>
        public struct FLT_TIME_STRUCT
        {
            public ushort iDayMonthYear;
            public ushort iSecondMinuteHour;
        }
    }
}
