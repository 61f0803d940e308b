/*
*************************************************************************
*
* Perform computation of a CRC-CCITT
*************************************************************************
*/
namespace ERRORCHECK
{
    /// <summary>
    /// Computes a 16-bit CRC-CCITT over a byte array with polynomial 0x1021 and a seed supplied by
    /// the caller. The 256-entry lookup table is built on the first Xmodem_crc call and then reused
    /// by every later call on the same instance.
    /// </summary>
    public class cErrorCheck
    {
        // ======================================
        // Error Check
        // ======================================
        //
        // bq_Xmodem_crc() implementing error check.
        //
        // ======================================

        private const int SIZE = 256;
        /// <summary>
        /// Set to true only after m_iCRCTbl is filled, so the table is computed once per instance.
        /// </summary>
        private bool m_bTblInitialized;
        private int[] m_iCRCTbl = new int[SIZE];

        public cErrorCheck()
        {
            m_bTblInitialized = false;
        }

        // ======================================
        // bq_Xmodem_crc() implementing error check.
        // ======================================

        public int eventRecorder_crc()
        {
            return 0;
        }

        public int Xmodem_crc(int len, int seed, params byte[] ptr)
        {
            int i, m_uiCRCTbl, crcVal, charPtrIdx;

            if (!m_bTblInitialized)
            {
                // Entry i is the CRC remainder of byte i placed in the high byte. For i = 1 the
                // set bit reaches 0x8000 on the eighth step, so the entry becomes 0x1021.
                for (i = 0; i < SIZE; i++)
                {
                    int dwtmp = 0, j;

                    dwtmp = i << 8;

                    for (j = 8; j > 0; j--)
                    {
                        if ((dwtmp & 0x8000) != 0)
                            dwtmp = ((dwtmp << 1) ^ 0x1021) & 0xFFFF;
                        else
                            dwtmp <<= 1;
                    }
                    m_iCRCTbl[i] = dwtmp;
                }
                m_bTblInitialized = true;
            }

            // 2. calculate the CRC
            crcVal = seed;
            charPtrIdx = 0;
            // The loop runs exactly len times and reads ptr[0..len-1]. A len larger than
            // ptr.Length throws IndexOutOfRangeException, and a len of zero or less returns the
            // seed masked to 16 bits.
            for (m_uiCRCTbl = len; m_uiCRCTbl > 0; m_uiCRCTbl--)
            {
                // crcVal is not masked inside the loop. Bits above 16 never reach the low 16 bits,
                // because only bits 8 to 15 pick the table index and the result is masked on
                // return.
                crcVal = ((crcVal << 8) ^ (m_iCRCTbl[((crcVal >> 8) & 0xFF) ^ ptr[charPtrIdx]] & 0xFFFF));
                charPtrIdx++;
            }

            return (crcVal & 0xFFFF);
        }


    }
}
