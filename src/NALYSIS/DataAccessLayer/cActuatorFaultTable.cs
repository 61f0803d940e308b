/*
 * Keeps a list of actuator fault definitions decoded from raw bytes and turns a fault's ID, level
 * and category into display text. Parse appends fixed-size records, Get finds one by ID and puts
 * 0xff in ID when none matches, and GetLevel and GetCategory map codes to padded labels. Call Init
 * before a fresh Parse, because records otherwise accumulate.
 */
namespace NALYSIS.DataAccessLayer
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    public class cActuatorFaultTable
    {
        /// <summary>
        /// Matches the SizeConst on FLT_LIST_STRUCT.Name, so each name is 21 ushort characters.
        /// </summary>
        private const int FAULT_NAME_LEN = 0x15;
        private const int LEVELS = 4;
        private const int CATEGORIES = 7;
        /// <summary>
        /// Labels are padded to equal widths (8 and 12 characters) so the columns of the rows built
        /// from them line up.
        /// </summary>
        private string[] m_sArrLevel = new string[] { "MESSAGE ", "MINOR   ", "MAJOR   ", "CRITICAL" };
        private string[] m_sArrCategory = new string[] { "ALL EX SPARE", "PCB         ", "ANCILLARY   ", "EXTERNAL    ", "TEMPERATURE ", "SPARE       ", "ALL         " };

        private List<FLT_LIST_STRUCT> m_lstData = new List<FLT_LIST_STRUCT>();

        public void Init()
        {
            this.m_lstData.Clear();
        }

        public void Add(FLT_LIST_STRUCT rec_)
        {
            this.m_lstData.Add(rec_);
        }

        public FLT_LIST_STRUCT Get(int iID_)
        {
            FLT_LIST_STRUCT flt_list_struct;
            flt_list_struct = new FLT_LIST_STRUCT();
            try
            {
                // Find returns the first match, or a default struct whose Name is null when
                // nothing matches; that null becomes the 0xff not-found marker that callers test
                // for.
                flt_list_struct = this.m_lstData.Find(x => x.ID == iID_);
                if (flt_list_struct.Name == null)
                {
                    flt_list_struct.ID = 0xff;
                }
            }
            catch (ArgumentNullException)
            {
                flt_list_struct.ID = 0xff;
            }
            return flt_list_struct;
        }

        public string GetLevel(int iVal_)
        {
            // Codes outside 0 to 3 come back as the number plus " UNKNOWN", so 5 gives "5
            // UNKNOWN".
            string sLevel = iVal_.ToString() + " UNKNOWN";
            if ((iVal_ > -1) && (iVal_ < 4))
            {
                sLevel = this.m_sArrLevel[iVal_];
            }
            return sLevel;
        }

        public string GetCategory(int iVal_)
        {
            string sCategory = iVal_.ToString() + " UNKNOWN";
            if ((iVal_ > -1) && (iVal_ < 7))
            {
                sCategory = this.m_sArrCategory[iVal_];
            }
            return sCategory;
        }

        public void Parse(byte[] byteArr_, uint iArrSize_)
        {
            int length = Marshal.SizeOf(typeof(FLT_LIST_STRUCT));
            byte[] buffer = new byte[length];
            // Capping at the array length keeps reads in bounds, and a partial trailing record is
            // dropped. With the 56-byte record, 120 bytes give 2 records and the last 8 bytes are
            // ignored.
            int recordCount = (int)(Math.Min(iArrSize_, (uint)byteArr_.Length) / length);
            for (int i = 0; i < recordCount; i++)
            {
                int offset = i * length;
                for (int j = 0; j < length; j++)
                {
                    buffer[j] = byteArr_[offset + j];
                }
                this.Add((FLT_LIST_STRUCT)STRUCTARRAY.StructArray.ByteArrayToStruct(typeof(FLT_LIST_STRUCT), buffer));
            }
        }

        public struct FLT_LIST_STRUCT
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x15)]
            public ushort[] Name;
            public ushort ID;
            public ushort iLevel;
            public ushort iCategory;
            public uint iFcnPointer;
            public ushort iTriggerDelay;
            public ushort iClearDelay;
        }
}
}
