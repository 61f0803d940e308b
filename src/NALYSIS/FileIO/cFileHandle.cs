/*
 * Wraps FileStream opening, byte-wise reading and writing, seeking and closing behind numeric mode
 * codes. The uint and FileMode Open overloads translate to the int overload. That overload reports
 * failure by logging to the error log and returning false with a null stream.
 */
using System;
using System.Linq;
using System.IO;

namespace NALYSIS.FileIO
{
    public class cFileHandle
    {
        public bool Open(string fileName, out FileStream fs, int mode_)
        {
            fs = null;

            try
            {
                // Mode 0 creates or truncates, 1 appends (creating if needed), and any other
                // value, including negatives, opens an existing file read-only.
                if (mode_ == 0)
                    fs = new FileStream(fileName, FileMode.Create);
                else if (mode_ == 1)
                    fs = new FileStream(fileName, FileMode.Append);
                else
                    fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                return true;
            }
            catch (Exception e)
            {
                CErrorLog err = new CErrorLog();
                err.Write("cFileHandle::Open Error: " + e.Message);
                return false;
            }
        }

        /// <summary>
        /// Open's modes by name: 0 creates, 1 appends, 2 opens read-only.
        /// </summary>
        public enum SETTINGS { CREATE = 0, APPEND = 1, READONLY = 2 }
        /// <summary>
        /// Values match the int mode codes Open accepts for creating and for read-only opening.
        /// </summary>
        public enum PERMISSIONS { READ_WRITE = 0, READ_ONLY = 2 }

        public bool Open(string fileName, out FileStream fs, uint mode_)
        {
            // Values above int.MaxValue wrap to negatives, which select read-only.
            return Open(fileName, out fs, (int)mode_);
        }

        /// <summary>
        /// FileMode.Create and FileMode.Append map to modes 0 and 1, any other to read-only.
        /// </summary>
        public bool Open(string fileName, out FileStream fs, FileMode mode_)
        {
            return Open(fileName, out fs, mode_ == FileMode.Create ? 0 : (mode_ == FileMode.Append ? 1 : 2));
        }

        /// <summary>
        /// Copies one byte at a time into data up to size_ or end of stream and returns the count
        /// read; data must hold at least size_ bytes unless the stream ends first.
        /// </summary>
        public int Read(FileStream fs, int size_, params byte[] data)
        {
            int read = 0;
            for (int i = 0; i < size_; i++)
            {
                int b = fs.ReadByte();
                if (b == -1)
                    break;

                data[i] = (byte)b;
                read++;
            }
            return read;
        }

        /// <summary>
        /// Writes the first size_ bytes of data; data shorter than size_ throws once the index
        /// passes its end.
        /// </summary>
        public void Write(FileStream fs, uint size_, byte[] data)
        {
            for (int i = 0; i < size_; i++)
                fs.WriteByte(data[i]);
        }

        public void Seek(FileStream fs, long pos)
        {
            // Positions are absolute from the start of the file.
            fs.Seek(pos, SeekOrigin.Begin);
        }

        public void Close(FileStream fs)
        {
            fs.Close();
        }
    }
}
