using ERRORCHECK;
using STRUCTARRAY;
using Xunit;

namespace NALYSIS.Tests
{
    public class ProtocolTests
    {
        // Every frame to and from a unit ends in the CRC-16 of the bytes before it (the program's GET_FW_VERSION request).
        [Fact]
        public void FrameCrcIsCcittFalse()
        {
            cErrorCheck crc = new cErrorCheck();
            Assert.Equal(0xD301, crc.Xmodem_crc(6, 0xFFFF, 0x10, 0x02, 0x00, 0x08, 0x55, 0x58));
            Assert.Equal(0x29B1, crc.Xmodem_crc(9, 0xFFFF, System.Text.Encoding.ASCII.GetBytes("123456789")));
        }

        // Replies carry big-endian 16-bit words: the receive path swaps each word before it lays the bytes over a struct;
        // an odd trailing byte stays where it is.
        [Fact]
        public void SwapByteArray16SwapsEachWord()
        {
            Assert.Equal(new byte[] { 0x34, 0x12, 0x78, 0x56, 0x9A }, StructArray.SwapByteArray16(new byte[] { 0x12, 0x34, 0x56, 0x78, 0x9A }));
        }
    }
}
