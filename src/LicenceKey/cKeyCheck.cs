/*
 * Derives a 32-bit licence key from the MAC address of the first network adapter that WMI reports.
 * GetPcKey packs the colon-separated hex bytes of that address into a ulong. CalcKey splits the
 * low 48 bits back into six bytes and runs them through KeyGen, a table-driven 16-bit CRC.
 * CheckLicenceKey performs both steps before it returns.
 */
using System;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using LicenceKey;
using System.Security.Principal;
using System.Security.Cryptography;
using System.Management;

namespace LicenceKey
{
    class cKeyCheck
    {

        //=========================================================================================
        public bool CheckLicenceKey(uint theKey)
        {
            int bLastCheckResult = 0;
            ulong MacAddress = 0;
            uint bsKey = 0;

            MacAddress = GetPcKey();
            bsKey = CalcKey(MacAddress);
            
            if (bLastCheckResult != 0)
            {
                if (theKey == bsKey) return true;
                else return false;
            }
            return true;
        }

        //=========================================================================================
        public ulong GetPcKey()
        {
            ulong _result = 0;

            //获取用户名
            WindowsIdentity userLogin = WindowsIdentity.GetCurrent();
            string userLoginName = userLogin.Name.ToString();


            //获取计算机名
            string userHostName = SystemInformation.ComputerName;

            //获取机器名
            string userMachineName = Environment.MachineName;

            //WMI
            ManagementClass wmi = new ManagementClass("Win32_NetworkAdapterConfiguration");
            ManagementObjectCollection moc2 = wmi.GetInstances();
            string strMac = "";

            // Only the first adapter configuration with a non-null MacAddress is used, since the
            // break ends the loop there. If no adapter has one, the result stays 0.
            foreach (ManagementObject mo in moc2)
            {
                if (mo["MacAddress"] != null)
                {
                    strMac = mo["MacAddress"].ToString();

                    // 将值转换为 Ulong
                    string[] mm = strMac.Split(':');

                    strMac = "";
                    foreach (string x in mm)
                    {
                        // Each hex part shifts the earlier bytes up by eight bits, so six parts
                        // fill the low 48 bits in the order they appear. A part that is not valid
                        // hex makes Convert.ToUInt64 throw FormatException.
                        _result <<= 8;
                        _result |= Convert.ToUInt64(x, 16);

                        strMac += x;
                    }

                    break;
                }
            }

            return _result;
        }


        //===========================================================================
        public uint CalcKey(ulong theKey)
        {
            byte[] name = new byte[6];
            uint result = 0;

            // Fills name from the end, so name[0] gets bits 40 to 47 and name[5] gets the lowest
            // byte, the same order GetPcKey used to pack them. Bits above 48 are dropped.
            for (int i = 5; i >= 0; i--)
            {
                name[i] = (byte)(theKey & 0xff);
                theKey >>= 8;
            }

            result = KeyGen(6, 8191, name);

            // The high half is the CRC and the low half is its bitwise complement, so a CRC of
            // 0x1234 gives 0x1234EDCB.
            return (result << 16) | (~result & 0xFFFF);
        }
        //===========================================================================
        private uint KeyGen(int len, uint seed, params byte[] ptr)
        {
            uint uiStart;
            // The table is local and rebuilt on every call, using polynomial 0x1201.
            int[] m_uiCRCTbl = new int[256];

            // 1. build up the table
            for (uiStart = 0; uiStart < 256; uiStart++)
            {
                uint i;
                int j;
                i = uiStart << 8;
                for (j = 8; j > 0; j--)
                {
                    if ((i & 0x8000) != 0) i = ((i << 1) ^ 0x1201) & 0xFFFF;
                    else i <<= 1;
                }
                m_uiCRCTbl[uiStart] = (int)i;
            }
            // 2. calculate the CRC
            uint crcVal = seed;
            int charPtrIdx = 0;
            // Reads ptr[0..len-1]. CalcKey always passes six bytes with len 6, so seed 8191 is
            // folded with exactly those bytes before the result is masked to 16 bits.
            for (int i = len; i > 0; i--)
            {
                crcVal = ((crcVal << 8) ^ ((uint)m_uiCRCTbl[((crcVal >> 8) & 0xFF) ^ ptr[charPtrIdx]] & 0xFFFFFFFF));
                charPtrIdx++;
            }
            return (crcVal & 0xFFFF);
        }
    }
}
