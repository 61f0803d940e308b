/*
 * Wraps FileStream opening by a mode number, byte-at-a-time reading and writing, absolute seeking
 * and closing.
 */
using System;
using System.IO;
using System.Linq;

namespace FileHandling
{
    public class cFileHandle
    {
        /// <summary>
        /// Mode 0 creates or truncates, 1 appends, and any other value opens an existing file
        /// read-only; on any exception it returns false and leaves fs null.
        /// </summary>
        public bool Open(string fileName, out FileStream fs, int mode_)
        {
            fs = null;
            try
            {
                if (mode_ == (int)(0))
                {
                    fs = new FileStream(fileName, FileMode.Create);
                }
                else if (mode_ == (int)(1))
                {
                    fs = new FileStream(fileName, FileMode.Append);
                }
                else
                {
                    fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                }
                return (true);
            }
            catch (Exception)
            {
                return (false);
            }
        }

        /// <summary>
        /// Reads up to size_ bytes into data, stopping early at end of stream, and returns how many
        /// were stored; data must hold at least size_ bytes.
        /// </summary>
        public int Read(FileStream fs, int size_, params byte[] data)
        {
            int result;
            int index = 0;
            for (index = 0; index < size_; index++)
            {
                result = fs.ReadByte();
                if (result == -1)
                {
                    break;
                }
                data[index] = (byte)result;
            }
            return index;
        }

        /// <summary>
        /// Writes the first size_ bytes of data, which must be at least that long.
        /// </summary>
        public void Write(FileStream fs, uint size_, byte[] data)
        {
            long index = 0;
            
            for (index = 0; index < size_; index++)
            {
                fs.WriteByte(data[index]);
            }
        }

        public void Seek(FileStream fs, long pos)
        {
            fs.Seek((long)pos, SeekOrigin.Begin);
        }

        public void Close(FileStream fs)
        {
            fs.Close();
        }

    }

}
