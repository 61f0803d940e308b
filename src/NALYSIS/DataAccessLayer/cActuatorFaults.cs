/*
 * Turns raw actuator fault records into comma-separated rows for display. Parse decodes 16-byte
 * ACT_FLT_STRUCT records into m_lstData. GetData then joins each record with its definition from
 * the cActuatorFaultTable given to SetFaultTable, and Convert unpacks the two packed date and time
 * words. SetFaultTable must be called before GetData, which uses the table without a null check.
 * GetHeaderDesc and GetHeaderCount describe the nine columns the rows fill.
 */
namespace NALYSIS.DataAccessLayer
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    public class cActuatorFaults
    {
        private const string DATE_TIME_FORMAT = "yyyy/MM/dd, HH:mm:ss";
        private cActuatorFaultTable m_FaultTable;

        public List<ACT_FLT_STRUCT> m_lstData = new List<ACT_FLT_STRUCT>();
        /// <summary>
        /// There are nine headers for seven comma-separated fields, because each formatted
        /// timestamp "yyyy/MM/dd, HH:mm:ss" contains a comma that splits its date and time into
        /// separate columns.
        /// </summary>
        private string[] m_sArrHeaderDesc = new string[] { "ID", "Name", "Level", "Category", "Count", "Fault Date", "Fault Time", "Clear Date", "Clear Time" };

        public void Init()
        {
            this.m_lstData.Clear();
        }

        public void Add(ACT_FLT_STRUCT rec_)
        {
            this.m_lstData.Add(rec_);
        }

        public void Parse(byte[] byteArr_, uint iArrSize_)
        {
            int length = Marshal.SizeOf(typeof(ACT_FLT_STRUCT));
            // Each record is 16 bytes: two bytes, three ushorts and two 4-byte time structs. So 50
            // bytes give 3 records with 2 bytes dropped, and the size is capped at the array
            // length.
            int recordCount = (int)(Math.Min(iArrSize_, (uint)byteArr_.Length) / length);
            byte[] buffer = new byte[length];
            for (int i = 0; i < recordCount; i++)
            {
                int offset = i * length;
                for (int j = 0; j < length; j++)
                {
                    buffer[j] = byteArr_[offset + j];
                }
                this.Add((ACT_FLT_STRUCT)STRUCTARRAY.StructArray.ByteArrayToStruct(typeof(ACT_FLT_STRUCT), buffer));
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

        public void SetFaultTable(cActuatorFaultTable faultTable_)
        {
            this.m_FaultTable = faultTable_;
        }

        /// <summary>
        /// The date word holds the day in bits 11 to 15, the month in bits 7 to 10 and the year
        /// since 2000 in bits 0 to 6. The time word holds two-second units in bits 11 to 15, the
        /// minute in bits 5 to 10 and the hour in bits 0 to 4. Example: 0x7B18 gives day 15, month
        /// 6, year 24, and 21454 gives 20 seconds, minute 30, hour 14.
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
            // An index out of range returns an empty string.
            if ((i > -1) && (i < this.m_lstData.Count))
            {
                ACT_FLT_STRUCT fault = this.m_lstData[i];
                string stringVal = fault.ID.ToString();
                // IDs below 10 get a leading zero, so 7 becomes "07".
                if (stringVal.Length == 1)
                {
                    stringVal = "0" + stringVal;
                }
                sRow = sRow + stringVal + ",";
                cActuatorFaultTable.FLT_LIST_STRUCT rec = this.m_FaultTable.Get(this.m_lstData[i].ID);
                // An unknown ID turns the whole row into "NF", which drops the ID already written.
                if (rec.ID != 0xff)
                {
                    stringVal = "";
                    // Every element of the fixed 21-element name is appended, including any
                    // padding characters it holds.
                    for (int j = 0; j < rec.Name.Length; j++)
                    {
                        stringVal = stringVal + ((char)rec.Name[j]).ToString();
                    }
                    sRow = sRow + stringVal + ",";
                    stringVal = this.m_FaultTable.GetLevel(rec.iLevel);
                    sRow = sRow + stringVal + ",";
                    stringVal = this.m_FaultTable.GetCategory(rec.iCategory);
                    sRow = sRow + stringVal + ",";
                    fault = this.m_lstData[i];
                    stringVal = fault.iCounter.ToString();
                    // Pads the count to seven digits, so 42 becomes "0000042".
                    if (stringVal.Length == 1)
                    {
                        stringVal = "000000" + stringVal;
                    }
                    else if (stringVal.Length == 2)
                    {
                        stringVal = "00000" + stringVal;
                    }
                    else if (stringVal.Length == 3)
                    {
                        stringVal = "0000" + stringVal;
                    }
                    else if (stringVal.Length == 4)
                    {
                        stringVal = "000" + stringVal;
                    }
                    else if (stringVal.Length == 5)
                    {
                        stringVal = "00" + stringVal;
                    }
                    else if (stringVal.Length == 6)
                    {
                        stringVal = "0" + stringVal;
                    }
                    sRow = sRow + stringVal + ",";
                    DATE_REC faultDate = this.Convert(this.m_lstData[i].FaultTime.iDayMonthYear, this.m_lstData[i].FaultTime.iSecondMinuteHour);
                    DATE_REC clearDate = this.Convert(this.m_lstData[i].ClearTime.iDayMonthYear, this.m_lstData[i].ClearTime.iSecondMinuteHour);
                    // If either year is 0, both timestamps are left out and the row ends with the
                    // comma after the count.
                    if ((faultDate.iYear != 0) && (clearDate.iYear != 0))
                    {
                        // The 0x7d0 offset (2000) makes year 24 into 2024. A month or day of 0, or
                        // an hour above 23, makes the DateTime constructor throw.
                        DateTime faultTime = new DateTime(faultDate.iYear + 0x7d0, faultDate.iMonth, faultDate.iDay, faultDate.iHour, faultDate.iMinute, faultDate.iSecond);
                        DateTime clearTime = new DateTime(clearDate.iYear + 0x7d0, clearDate.iMonth, clearDate.iDay, clearDate.iHour, clearDate.iMinute, clearDate.iSecond);
                        stringVal = faultTime.ToString("yyyy/MM/dd, HH:mm:ss");
                        sRow = sRow + stringVal + ",";
                        stringVal = clearTime.ToString("yyyy/MM/dd, HH:mm:ss");
                        sRow = sRow + stringVal;
                    }
                }
                else
                {
                    sRow = "NF";
                }
            }
            return sRow;
        }

        /// <summary>
        /// Field order and sizes must match the source bytes, because Parse marshals them directly
        /// into this layout.
        /// </summary>
        public struct ACT_FLT_STRUCT
        {
            public byte ID;
            public byte iState;
            public ushort iTrigger;
            public ushort iTimer;
            public ushort iCounter;
            public cActuatorFaults.FLT_TIME_STRUCT FaultTime;
            public cActuatorFaults.FLT_TIME_STRUCT ClearTime;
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

        public struct FLT_TIME_STRUCT
        {
            public ushort iDayMonthYear;
            public ushort iSecondMinuteHour;
        }
    }
}
