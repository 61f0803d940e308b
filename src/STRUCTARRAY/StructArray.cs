using System;
using System.Runtime.InteropServices;

namespace STRUCTARRAY
{
    /// <summary>
    /// Marshals the wire and file structs to their bytes and back, and swaps the bytes of the
    /// big-endian words the units send before such bytes are laid over a struct.
    /// </summary>
    public class StructArray
    {
        /// <summary>
        /// The marshalled bytes of a struct; padding between fields stays zero.
        /// </summary>
        public static byte[] StructToByteArray(object theStruct)
        {
            byte[] byteArr = new byte[Marshal.SizeOf(theStruct)];
            GCHandle handle = GCHandle.Alloc(byteArr, GCHandleType.Pinned);
            try
            {
                Marshal.StructureToPtr(theStruct, handle.AddrOfPinnedObject(), false);
            }
            finally
            {
                handle.Free();
            }
            return byteArr;
        }

        /// <summary>
        /// Lays the first bytes of byteArr over a struct of the given type. A shorter array is
        /// read as if padded with zeros.
        /// </summary>
        public static object ByteArrayToStruct(Type structType, byte[] byteArr)
        {
            int iSize = Marshal.SizeOf(structType);
            if (byteArr.Length < iSize)
            {
                Array.Resize(ref byteArr, iSize);
            }
            GCHandle handle = GCHandle.Alloc(byteArr, GCHandleType.Pinned);
            try
            {
                return Marshal.PtrToStructure(handle.AddrOfPinnedObject(), structType);
            }
            finally
            {
                handle.Free();
            }
        }

        /// <summary>
        /// Returns a copy with the two bytes of every 16-bit word swapped: 12 34 56 gives 34 12 56.
        /// </summary>
        public static byte[] SwapByteArray16(byte[] byteArr)
        {
            byte[] swapped = (byte[])byteArr.Clone();
            for (int i = 0; i + 1 < swapped.Length; i += 2)
            {
                swapped[i] = byteArr[i + 1];
                swapped[i + 1] = byteArr[i];
            }
            return swapped;
        }

        public void SwapBytes16(out ushort result, ushort value)
        {
            result = (ushort)((value << 8) | (value >> 8));
        }

        public void SwapBytesSigned16(out short result, ushort value)
        {
            result = (short)(ushort)((value << 8) | (value >> 8));
        }

        /// <summary>
        /// Swaps the two 16-bit halves. After SwapByteArray16 has put each half in host order,
        /// this completes a big-endian 32-bit word: 0x56781234 gives 0x12345678.
        /// </summary>
        public void SwapBytes32(out uint result, uint value)
        {
            result = (value << 16) | (value >> 16);
        }
    }
}
