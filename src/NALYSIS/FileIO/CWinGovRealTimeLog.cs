using System;
using System.IO;
using System.Text;
using NALYSIS.Devices;

namespace NALYSIS.FileIO
{
    /// <summary>
    /// The actuator (WinGov) log: the firmware version and fault descriptions of the connected
    /// actuator, and the conversion of a downloaded log (.bin) to a .csv file.
    /// </summary>
    public class CWinGovRealTimeLog
    {
        /// <summary>
        /// Until the actuator has answered, the same placeholder as CActuator, so the callers'
        /// reads of characters 10 and 11 work.
        /// </summary>
        private static string m_sFWVersion = "820-NNNN-x00";

        /// <summary>
        /// The 100 fault descriptions of the GOV_FAULT_DESC reply.
        /// </summary>
        public static string[] FaultStringDesc = new string[100];

        public static string GetFWVersion()
        {
            return m_sFWVersion;
        }

        public static void SetFWVersion(string sVal_)
        {
            m_sFWVersion = sVal_;
        }

        /// <summary>
        /// The log holds, as NforceMsging writes it, zero padded text pages (firmware and UI
        /// version, faults, statistics, configuration; 8 pages, or 6 for the ELVENO parts), then
        /// the signal table (8 or 20 byte names, each with 2 type bytes; the ELVENO table ends
        /// with its "END," entry), then the log pages. Each text run becomes a line and the names
        /// one row. How the log pages lay out their records is stated nowhere, so they are
        /// written as 16-bit words, 16 a row, after their file offset. Closes fsSource_.
        /// </summary>
        public bool PopulateEventCsv(FileStream fsSource_, string sCSVFileName_)
        {
            bool bRetVal = false;
            try
            {
                byte[] byteArrLog = new byte[fsSource_.Length];
                fsSource_.Seek(0, SeekOrigin.Begin);
                int iLength = 0;
                int iRead;
                while ((iRead = fsSource_.Read(byteArrLog, iLength, byteArrLog.Length - iLength)) > 0)
                    iLength += iRead;
                fsSource_.Close();

                bool bElveno = m_sFWVersion.Contains("820-0583") || m_sFWVersion.Contains("820-0315") || m_sFWVersion.Contains("820-0247");
                int iPage = Constants.ACTUATOR_FLASH_PAGE_SIZE;
                int iHeaderSize = bElveno ? (2 * iPage + 3 * cNforce.FILE_REC_SIZE_LIMIT)
                                          : (2 * iPage + 5 * cNforce.FILE_REC_SIZE_LIMIT);
                int iNameSize = bElveno ? 20 : 8;
                int iPos = 0;

                StreamWriter sw = new StreamWriter(sCSVFileName_, false);

                StringBuilder sbText = new StringBuilder();
                for (; iPos < Math.Min(iHeaderSize, iLength); iPos++)
                {
                    if (byteArrLog[iPos] >= 0x20 && byteArrLog[iPos] < 0x7f)
                    {
                        sbText.Append((char)byteArrLog[iPos]);
                    }
                    else if (sbText.Length > 0)
                    {
                        sw.WriteLine(sbText.ToString());
                        sbText.Length = 0;
                    }
                }
                if (sbText.Length > 0)
                    sw.WriteLine(sbText.ToString());

                sw.Write("Signals");
                while (iPos + iNameSize + 2 <= iLength && IsName(byteArrLog, iPos, iNameSize))
                {
                    string sName = Encoding.ASCII.GetString(byteArrLog, iPos, iNameSize).Replace("\0", "").Trim();
                    iPos += iNameSize + 2;
                    if (bElveno && sName.StartsWith("END,"))
                        break;
                    sw.Write("," + sName);
                }
                sw.WriteLine();

                for (; iPos < iLength; iPos += 32)
                {
                    StringBuilder sbRow = new StringBuilder(iPos.ToString());
                    for (int i = iPos; (i + 1 < iLength) && (i < iPos + 32); i += 2)
                    {
                        sbRow.Append("," + ((byteArrLog[i] << 8) | byteArrLog[i + 1]).ToString("X4"));
                    }
                    sw.WriteLine(sbRow.ToString());
                }
                sw.Close();
                bRetVal = true;
            }
            catch (Exception e)
            {
                CErrorLog err = new CErrorLog();
                err.Write("CWinGovRealTimeLog::PopulateEventCsv Error: " + e.Message);
            }
            return bRetVal;
        }

        /// <summary>
        /// A signal name is text (NUL padding allowed) with at least one visible character.
        /// </summary>
        private static bool IsName(byte[] byteArr_, int iStart_, int iSize_)
        {
            bool bVisible = false;
            for (int i = iStart_; i < iStart_ + iSize_; i++)
            {
                if (byteArr_[i] != 0 && (byteArr_[i] < 0x20 || byteArr_[i] >= 0x7f))
                    return false;
                if (byteArr_[i] > 0x20)
                    bVisible = true;
            }
            return bVisible;
        }
    }
}
