/*
 * Decodes a 32-bit EEPROM status word, in which bits 13 to 15 carry a method code and bits 8 to 12
 * carry a state code. GetState calls SetEEPROMNewMethod first, so each decode also records the
 * method flag that IsNewMethod returns. The customer and loco ID helpers turn arrays holding one
 * character per UInt16 into trimmed ASCII strings. Both WriteToFile overloads use those strings to
 * build a timestamped file name under a fixed backup folder. They then write the parameters
 * struct's bytes followed by the stats struct's bytes.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO;
using Gigasoft.ProEssentials;
using Gigasoft.ProEssentials.Enums;
using System.IO.Ports;
using System.Data;
using STRUCTARRAY;
using System.Xml.Serialization;

namespace NALYSIS.Devices
{
    /// <summary>
    /// Decodes the NForce EEPROM update state and saves setup/stats to disk
    /// </summary>
    public class CNForceSetup
    {
        private enum EEPROM_FAULT
        {
            STATS_CPU_CHANGE_DETECTED,
            STATS_NOT_INITIALIZED,
            EEPROM_BUSY,
            DO_NOT_POWER_DOWN_NFORCE,
            GO_TO_NALYSIS_SETUP_TAB,
            /// <summary>
            /// Added for new-Method updates
            /// </summary>
            STATS_RESTORED_FROM_EEPROM_LOG,
            /// <summary>
            /// Added for new-Method updates
            /// </summary>
            STATS_RESTORED_FROM_CPU_LOG
        }

        /// <summary>
        /// Declaration order gives the codes 0 to 19 that GetState casts from bits 8 to 12, so
        /// reordering members changes the decoding. Code 5 is ACCUMULATING_EEPROM_STATS, the value
        /// IsReady checks for.
        /// </summary>
        private enum EEPROM_STATE
        {
            READING_EEPROM_DATA_ATTEMPT_1,
            READING_EEPROM_DATA_ATTEMPT_2,
            READING_EEPROM_DATA_ATTEMPT_3,
            SYNCHING_LOG_1,
            SYNCHING_LOG_2,
            ACCUMULATING_EEPROM_STATS,
            INITIALIZING_EEPROM,
            PREPARING_LOG_1,
            CLEARING_LOG_1_KEY,
            WRITING_LOG_1,
            READING_LOG_1,
            VALIDATE_LOG_1,
            REPAIRING_LOG_1,
            PREPARING_LOG_2,
            CLEARING_LOG_2_KEY,
            WRITING_LOG_2,
            READING_LOG_2,
            VALIDATE_LOG_2,
            REPAIRING_LOG_2,
            UPDATE_COMPLETE
        }
        /// <summary>
        /// Masks for the EEPROM status word
        /// </summary>
        private const UInt32 EEPROM_STATE_MASK = 0x00001F00;
        /// <summary>
        /// This mask selects bits 13 to 15, which give a method code from 0 to 7 after shifting
        /// right by 13.
        /// </summary>
        private const UInt32 EEPROM_NEW_METHOD_MASK = 0x0000E000;

        /// <summary>
        /// SetEEPROMNewMethod sets this flag, and so does every GetState call, since GetState calls
        /// SetEEPROMNewMethod.
        /// </summary>
        private bool m_bIsNewMethod;

        /// <summary>
        /// Masks the status word with EEPROM_STATE_MASK, shifts the result down by 8 and compares it
        /// against 5.
        /// </summary>
        public bool IsReady(UInt32 iVal_)
        {
            bool bRet = false;
            // Bits outside the mask are ignored. For example, 0x0500 gives (0x0500 & 0x1F00) >> 8
            // = 5, which returns true, and 0x2500 returns true as well.
            if (((EEPROM_STATE_MASK & iVal_) >> 8) == 5)
            {
                bRet = true;
            }
            return bRet;
        }

        public bool SetEEPROMNewMethod(UInt32 iVal_)
        {
            bool bRet = false;
            UInt32 uiVal = EEPROM_NEW_METHOD_MASK & iVal_;
            uiVal = uiVal >> 13;
            // Codes 1 to 6 count as the new method, while 0 and 7 do not. For example, 0x2000
            // gives 1, which is true, and 0xE000 gives 7, which is false.
            if (uiVal > 0 && uiVal < 7)
            {
                bRet = true;
            }
            m_bIsNewMethod = bRet;
            return bRet;
        }

        public bool IsNewMethod()
        {
            return m_bIsNewMethod;
        }

        public string GetState(UInt32 iVal_)
        {
            string state = "";
            // Decoding happens only for new-method words. Any other word leaves the state string
            // empty.
            if (SetEEPROMNewMethod(iVal_))
            {
                // The five masked bits can hold 20 to 31, which match no member. Those values fall
                // to the default case and return an empty string.
                EEPROM_STATE temp = (EEPROM_STATE)((EEPROM_STATE_MASK & iVal_) >> 8);

                switch (temp)
                {
                    case EEPROM_STATE.READING_EEPROM_DATA_ATTEMPT_1:
                        state = EEPROM_STATE.READING_EEPROM_DATA_ATTEMPT_1.ToString();
                        break;
                    case EEPROM_STATE.READING_EEPROM_DATA_ATTEMPT_2:
                        state = EEPROM_STATE.READING_EEPROM_DATA_ATTEMPT_2.ToString();
                        break;
                    case EEPROM_STATE.READING_EEPROM_DATA_ATTEMPT_3:
                        state = EEPROM_STATE.READING_EEPROM_DATA_ATTEMPT_3.ToString();
                        break;
                    case EEPROM_STATE.SYNCHING_LOG_1:
                        state = EEPROM_STATE.SYNCHING_LOG_1.ToString();
                        break;
                    case EEPROM_STATE.SYNCHING_LOG_2:
                        state = EEPROM_STATE.SYNCHING_LOG_2.ToString();
                        break;
                    case EEPROM_STATE.ACCUMULATING_EEPROM_STATS:
                        state = EEPROM_STATE.ACCUMULATING_EEPROM_STATS.ToString();
                        break;
                    case EEPROM_STATE.INITIALIZING_EEPROM:
                        state = EEPROM_STATE.INITIALIZING_EEPROM.ToString();
                        break;
                    case EEPROM_STATE.PREPARING_LOG_1:
                        state = EEPROM_STATE.PREPARING_LOG_1.ToString();
                        break;
                    case EEPROM_STATE.CLEARING_LOG_1_KEY:
                        state = EEPROM_STATE.CLEARING_LOG_1_KEY.ToString();
                        break;
                    case EEPROM_STATE.WRITING_LOG_1:
                        state = EEPROM_STATE.WRITING_LOG_1.ToString();
                        break;
                    case EEPROM_STATE.READING_LOG_1:
                        state = EEPROM_STATE.READING_LOG_1.ToString();
                        break;
                    case EEPROM_STATE.VALIDATE_LOG_1:
                        state = EEPROM_STATE.VALIDATE_LOG_1.ToString();
                        break;
                    case EEPROM_STATE.REPAIRING_LOG_1:
                        state = EEPROM_STATE.REPAIRING_LOG_1.ToString();
                        break;
                    case EEPROM_STATE.PREPARING_LOG_2:
                        state = EEPROM_STATE.PREPARING_LOG_2.ToString();
                        break;
                    case EEPROM_STATE.CLEARING_LOG_2_KEY:
                        state = EEPROM_STATE.CLEARING_LOG_2_KEY.ToString();
                        break;
                    case EEPROM_STATE.WRITING_LOG_2:
                        state = EEPROM_STATE.WRITING_LOG_2.ToString();
                        break;
                    case EEPROM_STATE.READING_LOG_2:
                        state = EEPROM_STATE.READING_LOG_2.ToString();
                        break;
                    case EEPROM_STATE.VALIDATE_LOG_2:
                        state = EEPROM_STATE.VALIDATE_LOG_2.ToString();
                        break;
                    case EEPROM_STATE.REPAIRING_LOG_2:
                        state = EEPROM_STATE.REPAIRING_LOG_2.ToString();
                        break;
                    case EEPROM_STATE.UPDATE_COMPLETE:
                        state = EEPROM_STATE.UPDATE_COMPLETE.ToString();
                        break;
                    default:
                        break;
                }
                // Underscores are shown as spaces. For example, 0x2A00 decodes to code 10,
                // READING_LOG_1, and returns "READING LOG 1".
                state = state.Replace('_', ' ');
            }
            else
            {
                state = "";
            }
            return state;
        }

        public string GetCustomerName(UInt16[] usArrVal_)
        {
            // The input is expected to hold at most 15 elements. Any unfilled bytes stay zero.
            Byte[] tempBuf = new Byte[15];
            for (int i = 0; i < usArrVal_.Length; i++)
            {
                // The cast keeps only the low byte of each UInt16.
                tempBuf[i] = (Byte)usArrVal_[i];
            }
            // String.Trim does not remove '\0'. The nulls are turned into spaces first, so the
            // second Trim can strip them, and "ABC\0\0" becomes "ABC". A null between characters
            // stays as an inner space.
            string sResult = System.Text.Encoding.ASCII.GetString(tempBuf).Trim().Replace('\0', ' ').Trim();
            return sResult;
        }

        public string GetLocoID(UInt16[] usArrVal_)
        {
            // The input is expected to hold at most 5 elements. The decoding and trimming match
            // GetCustomerName.
            Byte[] tempBuf = new Byte[5];
            for (int i = 0; i < usArrVal_.Length; i++)
            {
                tempBuf[i] = (Byte)usArrVal_[i];
            }
            string sResult = System.Text.Encoding.ASCII.GetString(tempBuf).Trim().Replace('\0', ' ').Trim();
            return sResult;
        }

        /// <summary>
        /// Write the system parameters and stats to disk.
        /// </summary>
        /// <returns>Success</returns>
        public bool WriteToFile(NforceMsging.cNforceMsging.SYSTEM_PARAMETERS sysParm_, NforceMsging.cNforceMsging.SYSTEM_STATS sysStats_, out string sFilePath_)
        {
            bool bRet = false;
            string sCustomerName = GetCustomerName(sysParm_.setup.customerId);
            string sLocoID = GetLocoID(sysParm_.setup.locoId);
            // CreateDirectory does nothing if the folder already exists.
            Directory.CreateDirectory(@"C:\NAlysisV2\StatsBackup");
            // Any non-digit character replaces the ID with "12345". An empty ID passes the check,
            // which yields a double underscore in the file name.
            if (sLocoID.Length > 6)
            {
                sLocoID = "12345";
            }
            else
            {
                char[] sLocoIDArray = sLocoID.ToCharArray(0, sLocoID.Length);
                for (int i = 0; i < sLocoID.Length; i++)
                {
                    if ((sLocoIDArray[i] < Convert.ToChar("0")) || (sLocoIDArray[i] > Convert.ToChar("9")))
                    {
                        sLocoID = "12345";
                        break;
                    }
                }
            }

            // A customer name longer than 16 characters, or one containing anything other than
            // ASCII letters, digits and spaces, is replaced by "DALTATOR". Spaces are allowed
            // here, so they can appear in the file name.
            if (sCustomerName.Length > 16)
            {
                sCustomerName = "DALTATOR";
            }
            else
            {
                char[] sCustomerNameArray = sCustomerName.ToCharArray(0, sCustomerName.Length);
                for (int i = 0; i < sCustomerName.Length; i++)
                {
                    if (((sCustomerNameArray[i] < Convert.ToChar("0")) && (sCustomerNameArray[i] != ' ')) ||
                        (sCustomerNameArray[i] > Convert.ToChar("9")) && (sCustomerNameArray[i] < Convert.ToChar("A")) ||
                        (sCustomerNameArray[i] > Convert.ToChar("Z")) && (sCustomerNameArray[i] < Convert.ToChar("a")) ||
                        (sCustomerNameArray[i] > Convert.ToChar("z")))
                    {
                        sCustomerName = "DALTATOR";
                        break;
                    }
                }
            }
            // The "hh" format is the 12-hour clock hour with no AM/PM marker.
            string sPath = "C:\\NAlysisV2\\StatsBackup\\Stats_" + sCustomerName + "_" + sLocoID + "_" + DateTime.Now.ToString("yyyyMMdd_hhmmss") + ".bin";
            sFilePath_ = sPath;
            try
            {
                // FileMode.Create replaces any existing file that has the same path.
                BinaryWriter writer = new BinaryWriter(File.Open(sPath, FileMode.Create));
                Byte[] bufTemp = new Byte[528];
                // The parameters bytes are written first and the stats bytes directly after them.
                // There is no length prefix or separator, so reading the file back depends on
                // knowing both struct sizes.
                bufTemp = StructArray.StructToByteArray(sysParm_);
                writer.Write(bufTemp);
                bufTemp = StructArray.StructToByteArray(sysStats_);
                writer.Write(bufTemp);
                writer.Close();
                bRet = true;
            }
            catch (Exception ee)
            {
                // An exception is reported in a message box, and the method then returns false.
                // sFilePath_ has already been set to the path that was attempted.
                MessageBox.Show(string.Format("CNForceSetup::WriteToFile Error: {0}", ee.Message), "Save Setup/Stats", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return bRet;
        }

        /// <summary>
        /// Write the system parameters and stats to disk.
        /// </summary>
        /// <returns>Success</returns>
        public bool WriteToFile(NforceMsging.cNforceMsging.SYSTEM_PARAMETERS_V0 sysParm_, NforceMsging.cNforceMsging.SYSTEM_STATS_V0 sysStats_, out string sFilePath_)
        {
            bool bRet = false;
            string sCustomerName = GetCustomerName(sysParm_.setup.customerId);
            string sLocoID = GetLocoID(sysParm_.setup.locoId);
            Directory.CreateDirectory(@"C:\NAlysisV2\StatsBackup");
            // Unlike the other overload, this one puts the customer name and loco ID into the path
            // exactly as decoded, with no length or character checks.
            string sPath = "C:\\NAlysisV2\\StatsBackup\\Stats_" + sCustomerName + "_" + sLocoID + "_" + DateTime.Now.ToString("yyyyMMdd_hhmmss") + ".bin";
            sFilePath_ = sPath;
            try
            {
                BinaryWriter writer = new BinaryWriter(File.Open(sPath, FileMode.Create));
                Byte[] bufTemp = new Byte[528];
                bufTemp = StructArray.StructToByteArray(sysParm_);
                writer.Write(bufTemp);
                bufTemp = StructArray.StructToByteArray(sysStats_);
                writer.Write(bufTemp);
                writer.Close();
                bRet = true;
            }
            catch (Exception ee)
            {
                MessageBox.Show(string.Format("CNForceSetup::WriteToFile Error: {0}", ee.Message), "Save Setup/Stats", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return bRet;
        }
    }
}
