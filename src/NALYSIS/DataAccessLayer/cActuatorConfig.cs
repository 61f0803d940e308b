namespace NALYSIS.DataAccessLayer
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Holds the load regulator, actuator and ELVENO configuration pages of the actuator. The
    /// same structs are sent back as the payload of the set commands, so their marshalled sizes
    /// are the byte counts on the wire.
    /// </summary>
    public class cActuatorConfig
    {
        /// <summary>
        /// The ELVENO page is kept as 16-bit words; its layout is stated nowhere. 524 words fill
        /// the data of one 1056-byte frame (1056 less 6 header and 2 CRC bytes).
        /// </summary>
        private const int ELVENO_CONFIG_WORDS = 524;

        public LR_CONFIG m_lrConfig;
        public ACT_CONFIG m_actConfig;
        public ELVENO_CONFIG m_elvenoConfig;
        private int m_iElvenoWords;

        public cActuatorConfig()
        {
            this.m_elvenoConfig.iArrConfig = new ushort[ELVENO_CONFIG_WORDS];
        }

        /// <summary>
        /// Like the other page parsers, the page starts at byte 0 and iArrSize_ is not needed.
        /// </summary>
        public void ParseLRConfig(byte[] byteArr_, uint iArrSize_)
        {
            this.m_lrConfig = (LR_CONFIG)STRUCTARRAY.StructArray.ByteArrayToStruct(typeof(LR_CONFIG), byteArr_);
        }

        public void ParseActConfig(byte[] byteArr_, uint iArrSize_)
        {
            this.m_actConfig = (ACT_CONFIG)STRUCTARRAY.StructArray.ByteArrayToStruct(typeof(ACT_CONFIG), byteArr_);
        }

        /// <summary>
        /// iArrSize_ is the frame length, so the page holds iArrSize_ - 8 bytes.
        /// </summary>
        public void ParseElvenoConfig(byte[] byteArr_, uint iArrSize_)
        {
            this.m_elvenoConfig = (ELVENO_CONFIG)STRUCTARRAY.StructArray.ByteArrayToStruct(typeof(ELVENO_CONFIG), byteArr_);
            this.m_iElvenoWords = (int)Math.Min((Math.Max(iArrSize_, 8u) - 8) / 2, (uint)ELVENO_CONFIG_WORDS);
        }

        /// <summary>
        /// Make a list of strings ready to go into a spreadsheet (.csv file)
        /// </summary>
        public List<string> GetLRConfigData()
        {
            List<string> sData = new List<string>();
            sData.Add("Constant Down," + this.m_lrConfig.fConstant_Down.ToString());
            sData.Add("Constant Up," + this.m_lrConfig.fConstant_Up.ToString());
            sData.Add("Constant Up Low Notch," + this.m_lrConfig.fConstant_Up_Low_Notch.ToString());
            sData.Add("Max Rate Down," + this.m_lrConfig.fMax_Rate_Down.ToString());
            sData.Add("Max Rate Up," + this.m_lrConfig.fMax_Rate_Up.ToString());
            sData.Add("Max Rate Up Low Notch," + this.m_lrConfig.fMax_Rate_Up_Low_Notch.ToString());
            sData.Add("Max Rate Up Low LR," + this.m_lrConfig.fMax_Rate_Up_Low_LR.ToString());
            sData.Add("Low LR Threshold," + this.m_lrConfig.fLow_LR_Threshold.ToString());
            sData.Add("Min Rate Down," + this.m_lrConfig.fMin_Rate_Down.ToString());
            sData.Add("Min Rate Up," + this.m_lrConfig.fMin_Rate_Up.ToString());
            sData.Add("ORS Rate Down," + this.m_lrConfig.fORS_Rate_Down.ToString());
            sData.Add("Diff Rate Down," + this.m_lrConfig.fDiff_Rate_Down.ToString());
            sData.Add("Backoff Time," + this.m_lrConfig.iBackoff_Time.ToString());
            return sData;
        }

        public List<string> GetActConfigData()
        {
            List<string> sData = new List<string>();
            sData.Add("Resolver Constant," + this.m_actConfig.fResolverConstant.ToString());
            sData.Add("Stepper P Term," + this.m_actConfig.fStepper_P_Term.ToString());
            sData.Add("Stepper Rate Min," + this.m_actConfig.iArrStepper_Rate_Min.ToString());
            sData.Add("Stepper Rate Max," + this.m_actConfig.iArrStepper_Rate_Max.ToString());
            sData.Add("Stepper Stallguard IScale," + this.m_actConfig.iArrStepper_Stallguard_IScale.ToString());
            return sData;
        }

        /// <summary>
        /// One "word number,value" row for each word the last ELVENO page carried.
        /// </summary>
        public List<string> GetElvenoConfigData()
        {
            List<string> sData = new List<string>();
            for (int i = 0; i < this.m_iElvenoWords; i++)
            {
                sData.Add(i.ToString() + "," + this.m_elvenoConfig.iArrConfig[i].ToString());
            }
            return sData;
        }

        /// <summary>
        /// Load regulator tuning, in the order of the LR Configuration fields.
        /// </summary>
        public struct LR_CONFIG
        {
            public float fConstant_Down;
            public float fConstant_Up;
            public float fConstant_Up_Low_Notch;
            public float fMax_Rate_Down;
            public float fMax_Rate_Up;
            public float fMax_Rate_Up_Low_Notch;
            public float fMax_Rate_Up_Low_LR;
            public float fLow_LR_Threshold;
            public float fMin_Rate_Down;
            public float fMin_Rate_Up;
            public float fORS_Rate_Down;
            public float fDiff_Rate_Down;
            public ushort iBackoff_Time;
        }

        /// <summary>
        /// Actuator tuning, in the order of the Actuator Configuration fields.
        /// </summary>
        public struct ACT_CONFIG
        {
            public float fResolverConstant;
            public float fStepper_P_Term;
            public ushort iArrStepper_Rate_Min;
            public ushort iArrStepper_Rate_Max;
            public ushort iArrStepper_Stallguard_IScale;
        }

        public struct ELVENO_CONFIG
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = ELVENO_CONFIG_WORDS)]
            public ushort[] iArrConfig;
        }
    }
}
