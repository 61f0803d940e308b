/*
 * Decodes fixed-size ELVENO fault definitions from raw bytes into a list, looks one up with Get,
 * and formats stored entries as "ID,Name" rows for a two-column display. Get marks a missing ID
 * with 0xff in the returned struct, which is the signal cElvenoFaults.GetData tests. Records from
 * repeated Parse calls accumulate until Init.
 */
namespace NALYSIS.DataAccessLayer
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Holds ELVENO fault definitions by ID, each with a full name and a short name.
    /// </summary>
    public class cElvenoFaultTable
    {
        /// <summary>
        /// These match the SizeConst values on Name and ShortName.
        /// </summary>
        private const int FAULT_NAME_LEN = 0x19;
        private const int SHORT_FAULT_NAME_LEN = 7;

        private List<FLT_LIST_STRUCT> m_lstData = new List<FLT_LIST_STRUCT>();
        private string[] m_sArrHeaderDesc = new string[] { "ID", "Fault Name" };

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
                // Find yields the first match, or a default struct with a null Name; that null is
                // what becomes the 0xff not-found ID.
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

        public void Parse(byte[] byteArr_, uint iArrSize_)
        {
            int length = Marshal.SizeOf(typeof(FLT_LIST_STRUCT));
            byte[] buffer = new byte[length];
            // Each record is 66 bytes: a 2-byte ID plus 25 and 7 two-byte characters. So 200 bytes
            // give 3 records, and the last 2 bytes are ignored.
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

        public int GetDataCount()
        {
            return this.m_lstData.Count;
        }

        public string GetData(int i)
        {
            string sRow = "";
            // An out-of-range index returns an empty string.
            if ((i > -1) && (i < this.m_lstData.Count))
            {
                FLT_LIST_STRUCT entry = this.m_lstData[i];
                string stringVal = entry.ID.ToString();
                // IDs below 10 get a leading zero, so 3 becomes "03".
                if (stringVal.Length == 1)
                {
                    stringVal = "0" + stringVal;
                }
                sRow = sRow + stringVal + ",";
                // This tests the stored entry itself, so an entry whose ID is 0xff prints as "NF"
                // alone.
                if (this.m_lstData[i].ID != 0xff)
                {
                    stringVal = "";
                    // Only the 25-character Name is printed, padding included; ShortName does not
                    // appear in rows.
                    for (int j = 0; j < this.m_lstData[i].Name.Length; j++)
                    {
                        stringVal = stringVal + ((char)this.m_lstData[i].Name[j]).ToString();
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

        public struct FLT_LIST_STRUCT
        {
            public ushort ID;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 25)]
            public ushort[] Name;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
            public ushort[] ShortName;
        }
    }
}
