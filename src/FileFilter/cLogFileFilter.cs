/*
 * Filters a comma-separated log file down to a chosen set of columns and writes them to a second
 * stream. FindColumns drives the whole pass. GetAllHeaders finds the header line in the first 2048
 * bytes and leaves it in dataBuf and fileString. GetHeaders fills Header with the wanted names for
 * a filter type. FindColumns turns each name into a source column number, BubbleSortHeader orders
 * both arrays by that number, and the data lines are then walked field by field, copying only
 * matching fields. Header, columns, NbrCol, dataBuf and fileString are shared state, so these
 * steps must run in that order on one instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;

namespace FileFilter
{
    class cLogFileFilter
    {
        /// <summary>
        /// Wanted column names, each stored with its trailing comma so they can be joined straight
        /// into the output header; empty slots add nothing when joined.
        /// </summary>
        public string[] Header = new string[255];
        /// <summary>
        /// Source column number for the Header entry at the same index, counted as commas before
        /// the name in the header line; 0xFF marks a name that was not found or an unused slot, so
        /// such entries sort last.
        /// </summary>
        byte[] columns = new byte[255];
        /// <summary>
        /// Number of leading entries of Header and columns in use.
        /// </summary>
        int NbrCol;
        /// <summary>
        /// Raw bytes of the block or line being parsed; it is not cleared between reads, so only
        /// the text up to the first LF belongs to the current line.
        /// </summary>
        byte[] dataBuf = new byte[2048];
        /// <summary>
        /// ASCII text of dataBuf, consumed from the front field by field during the data pass.
        /// </summary>
        string fileString;
        /// <summary>
        /// Number of fixed leading fields (3 when the header starts with DATE,TIME, else 1) that
        /// the custom filter skips before reading names from the header line.
        /// </summary>
        int staticHeaders;

        /// <summary>
        /// Sorts the first NbrCol entries ascending by columns and swaps Header in step, so each
        /// name stays with its column number; the data pass relies on this order because it only
        /// ever looks for the next wanted column number.
        /// </summary>
        void BubbleSortHeader() 
        {
            for (int i = 0; i < NbrCol; i++)
            {
                for (int j = NbrCol-1; j > i; j--)
                {
                    if (columns[j - 1] > columns[j])
                    {
                        // Reversing a two-element range swaps the adjacent pair.
                        Array.Reverse(columns, j - 1, 2);
                        Array.Reverse(Header, j - 1, 2);
                    }
                }
            }
        }

        /// <summary>
        /// Resets Header and fills it for a filter type: 0 to 4 append a fixed list after DATE,
        /// TIME and TYPE, 5 keeps only those three, and any other value reads names from the header
        /// line that GetAllHeaders left in fileString. Returns the number of names read in the
        /// custom case and 0 otherwise.
        /// </summary>
        public int GetHeaders(int filterType)
        {
            int startHeader_ = -1;
            int endHeader_ = -1;
            string tempStingBuild;
            int index = 0;

            // Clears all 255 slots so names from an earlier filter cannot reach the output header.
            for (index = 0; index < Header.Length; index++)
            {
                Header[index] = "";
            }
            Header[0] = "DATE,";
            Header[1] = "TIME,";
            Header[2] = "TYPE,";
            NbrCol = 3;

            switch (filterType)
            {
                case 0: // Duty Cycle
                    Header[NbrCol++] = "DUTY1,";
                    Header[NbrCol++] = "DUTY2,";
                    Header[NbrCol++] = "DUTY3,";
                    Header[NbrCol++] = "DUTY4,";
                    Header[NbrCol++] = "DCV,";
                    Header[NbrCol++] = "DCI,";
                    Header[NbrCol++] = "TMI1,";
                    Header[NbrCol++] = "TMI2,";
                    Header[NbrCol++] = "TMI3,";
                    Header[NbrCol++] = "TMI4,";
                    Header[NbrCol++] = "gr,";
                    Header[NbrCol++] = "THROTTLE,";
                    Header[NbrCol++] = "SPx10,";
                    Header[NbrCol++] = "EXC LMT,";
                    break;

                case 1: // Timing Advance
                    Header[NbrCol++] = "ACV,";
                    Header[NbrCol++] = "gr,";
                    Header[NbrCol++] = "CTA,";
                    Header[NbrCol++] = "CTB,";
                    Header[NbrCol++] = "CTC,";
                    Header[NbrCol++] = "CTD,";
                    Header[NbrCol++] = "CTE,";
                    Header[NbrCol++] = "G1P1I,";
                    Header[NbrCol++] = "G1P3I,";
                    Header[NbrCol++] = "G2P1I,";
                    Header[NbrCol++] = "G2P3I,";
                    Header[NbrCol++] = "G3P1I,";
                    Header[NbrCol++] = "G3P3I,";
                    Header[NbrCol++] = "THROTTLE,";
                    Header[NbrCol++] = "SPx10,";
                    Header[NbrCol++] = "EXC LMT,";
                    break;

                case 2: // Boost Ctrl
                    Header[NbrCol++] = "DUTY1,";
                    Header[NbrCol++] = "DUTY2,";
                    Header[NbrCol++] = "DUTY3,";
                    Header[NbrCol++] = "DUTY4,";
                    Header[NbrCol++] = "DCV,";
                    Header[NbrCol++] = "DCI,";
                    Header[NbrCol++] = "TMI1,";
                    Header[NbrCol++] = "TMI2,";
                    Header[NbrCol++] = "TMI3,";
                    Header[NbrCol++] = "TMI4,";
                    Header[NbrCol++] = "THROTTLE,";
                    Header[NbrCol++] = "SPx10,";
                    Header[NbrCol++] = "EXC LMT,";
                    Header[NbrCol++] = "BHP,";
                    Header[NbrCol++] = "IDEAL,";
                    Header[NbrCol++] = "MV1SF,";
                    Header[NbrCol++] = "MV2SR,";
                    break;

                case 3: // ObsoleteBoost
                    Header[NbrCol++] = "DUTY1,";
                    Header[NbrCol++] = "DCV,";
                    Header[NbrCol++] = "DCI,";
                    Header[NbrCol++] = "TMI1,";
                    Header[NbrCol++] = "GRID1,";
                    Header[NbrCol++] = "GRID2,";
                    Header[NbrCol++] = "GRID3,";
                    Header[NbrCol++] = "24T,";
                    Header[NbrCol++] = "SPx10,";
                    Header[NbrCol++] = "EXC LMT,";
                    Header[NbrCol++] = "MV1SF,";
                    Header[NbrCol++] = "MV2SR,";
                    break;

                case 4:
                    Header[NbrCol++] = "G1RPM,";
                    Header[NbrCol++] = "G2RPM,";
                    Header[NbrCol++] = "G3RPM,";
                    Header[NbrCol++] = "g1oil,";
                    Header[NbrCol++] = "g2oil,";
                    Header[NbrCol++] = "g3oil,";
                    Header[NbrCol++] = "G1H20,";
                    Header[NbrCol++] = "G2H20,";
                    Header[NbrCol++] = "G3H20,";
                    Header[NbrCol++] = "THROTTLE,";
                    Header[NbrCol++] = "SPx10,";
                    Header[NbrCol++] = "BHP,";
                    Header[NbrCol++] = "IDEAL,";
                    Header[NbrCol++] = "EXC LMT,";
                    Header[NbrCol++] = "DCV,";
                    Header[NbrCol++] = "DCI,";
                    Header[NbrCol++] = "DUTY1,";
                    Header[NbrCol++] = "DUTY2,";
                    Header[NbrCol++] = "DUTY3,";
                    Header[NbrCol++] = "DUTY4,";
                    Header[NbrCol++] = "fpcr,";
                    Header[NbrCol++] = "g1brk,";
                    Header[NbrCol++] = "g2brk,";
                    Header[NbrCol++] = "g3brk,";
                    break;

                case 5:
                    break;

                default: // Custom
                     // Each pass takes the name after the fields already consumed; e.g. with
                     // staticHeaders 3 and header 'DATE,TIME,TYPE,DCV,DCI,\n', index 0 skips three
                     // commas and yields 'DCV,', and index 1 skips four and yields 'DCI,'.
                     for (index = 0; index < Header.Length - staticHeaders; index++)
                    {
                        int col;
                        tempStingBuild = fileString;
                        // position at last column in pattern
                        for (col = 0; col < staticHeaders + index; col++)
                        {
                            // Drops one field and its comma per step; the text is rebuilt from
                            // fileString for every name, so the skip count grows with index.
                            startHeader_ = tempStingBuild.IndexOf(",");
                            tempStingBuild = tempStingBuild.Remove(0, startHeader_ + 1);
                        }
                        startHeader_ = tempStingBuild.IndexOf(",");
                        endHeader_ = tempStingBuild.IndexOf("\n");
                        // No comma before the header's LF means the names are used up, and a
                        // missing LF also ends the scan; the count read so far is returned.
                        if (startHeader_ == -1 || startHeader_ > endHeader_)
                        {
                            return index;
                        }
                        // Keeps the field name with its trailing comma, so IndexOf matches a
                        // whole name.
                        tempStingBuild = tempStingBuild.Remove(startHeader_ + 1, tempStingBuild.Length - startHeader_ - 1);
                        // Custom names are appended after the three fixed ones, starting at slot
                        // 3.
                        Header[NbrCol] = tempStingBuild.ToString();
                        NbrCol++;
                    }
                    break;

            }

            return 0; // fixed headers for enum values
        }

        /// <summary>
        /// Finds all the Headers in the Source File and returns the position of the end of the header line.
        /// </summary>
        public int GetAllHeaders(FileStream fsSource)
        {
            int startHeader_ = -1;
            int numColumns_ = 0;
            int counter_ = 0;

            // Starts at three fixed fields and drops to 1 below when only TIME is found.
            staticHeaders = 3;

            // Reads the first 2048 bytes from the current position; past end of file ReadByte
            // gives -1, which is stored as 0xFF.
            for (int index = 0; index < dataBuf.Length; index++)
            {
                dataBuf[index] = (byte)fsSource.ReadByte();
            }

            // Resets every column count, because FindColumns increments these from zero.
            Array.Clear(columns, 0, columns.Length);

            // Convert the bytes received into a string.
            fileString = Encoding.ASCII.GetString(dataBuf);

            // startHeader_ is used below as an absolute file offset for the seek.
            startHeader_ = fileString.IndexOf("DATE,TIME");
            if (startHeader_ == -1)
            {
                startHeader_ = fileString.IndexOf("TIME");
                if (startHeader_ == -1)
                {
                    // -1 means neither marker was found in the first 2048 bytes.
                    return -1;
                }
                else
                {
                    staticHeaders = 1;
                    Header[0] = "";
                    Header[2] = "";
                }
            }
            // Rereads from the first header character until its LF, so dataBuf index 0 starts the
            // header and comma counts in FindColumns give zero-based column numbers.
            fsSource.Seek(startHeader_, SeekOrigin.Begin);
            for (int index = 0; index < dataBuf.Length; index++)
            {
                dataBuf[index] = (byte)fsSource.ReadByte();
                if (dataBuf[index] == 0x2C)
                {
                    numColumns_++;
                }
                if (dataBuf[index] == 0x0A)
                {
                    // Absolute position of the header's LF: a header at offset 40 whose LF sits at
                    // buffer index 120 gives 160. It stays 0 if no LF falls within 2048 bytes.
                    counter_ = index + startHeader_;
                    break;
                }
            }

            // fileString now starts at the header line; bytes after its LF are left over from the
            // first read.
            fileString = Encoding.ASCII.GetString(dataBuf);

            return counter_;
        }

        /// <summary>
        /// Copies the wanted columns of every data line from fsSource to fsDest, after a header
        /// line of the names that were found. Indexes into Header of names missing from the source
        /// header go into the caller's header array, which needs one byte per missing name. Returns
        /// the count of missing names.
        /// </summary>
        public int FindColumns(int filterType_, FileStream fsSource, FileStream fsDest, params byte[] header)
        {
            int startHeader_ = -1;
            int endHeader_ = -1;
            int counter_ = 0;
            int fileIndex_ = 0;
            int startIndex_ = 0;
            int numErrors_ = 0;

            byte[] tempBuf = new byte[2048];

            bool insertDash = false;

            // startIndex_ is the file offset of the header's LF and is later used to seek to the
            // first data line.
            startIndex_ = GetAllHeaders(fsSource);

            GetHeaders(filterType_);

            //-------------------------------------------------- find the column number for each header address
            for (fileIndex_ = 0; fileIndex_ < NbrCol; fileIndex_++)
            {
                // Example: in 'DATE,TIME,TYPE,DCV,' the name 'DCV,' is found at 15, three commas
                // come before it, so its column is 3.
                startHeader_ = fileString.IndexOf(Header[fileIndex_]);
                if (startHeader_ == -1)
                {
                    // A missing name is recorded, given column 0xFF so it sorts after all found
                    // names, and blanked so it is left out of the output header.
                    header[numErrors_++]= (byte)fileIndex_;
                    columns[fileIndex_] = 0xFF;
                    Header[fileIndex_] = "";
                }
                else
                {
                    for (int index = 0; index < startHeader_; index++)
                    {
                        if (dataBuf[index] == 0x2c)
                        {
                            columns[fileIndex_]++;
                        }
                    }
                }
            }
            // Unused slots also get 0xFF; once every wanted column is copied, the data pass
            // compares against 0xFF and so skips the rest of the line.
            for (int index = NbrCol; index < columns.Length; index++)
            {
                columns[index] = 0xFF;
            }

            //-------------------------------------------------- generate output header
            BubbleSortHeader();

            string temp = "";
            // Joins all slots; blank ones add nothing, and each name keeps its comma, so the
            // header line ends with a comma before CRLF.
            for (int index = 0; index < Header.Length; index++)
            {
                temp = temp + Header[index];
            }

            tempBuf = Encoding.ASCII.GetBytes(temp);
            for (int i = 0; i < tempBuf.Length; i++)
            {
                fsDest.WriteByte(tempBuf[i]);
            }
            fsDest.WriteByte(0x0D);
            fsDest.WriteByte(0x0A);

            //-------------------------------------------------- strip log line to specific columns
            fsSource.Seek(startIndex_ + 1, SeekOrigin.Begin);
            // Reads the first data line, which starts just after the header LF, up to and
            // including its LF.
            for (int index = 0; index < dataBuf.Length; index++)
            {
                dataBuf[index] = (byte)fsSource.ReadByte();
                if (dataBuf[index] == 0x0A)
                {
                    break;
                }
            }

            // Convert the bytes received into a string.
            fileString = Encoding.ASCII.GetString(dataBuf);

            // In the walk below, startHeader_ is the offset of the next comma in what is left of
            // the line, counter_ is the zero-based field number, and fileIndex_ is the next wanted
            // entry in the sorted columns.
            startHeader_ = fileString.IndexOf(",");
            counter_ = 0;
            fileIndex_ = 0;
            while ((startHeader_ != -1))
            {
                insertDash = false;
                // Because columns is sorted, a field is copied exactly when its number equals the
                // next wanted column; e.g. with columns 0,1,3, fields 0 and 1 are copied, field 2
                // is dropped and field 3 is copied.
                if (counter_ == columns[fileIndex_])
                {
                    endHeader_ = fileString.IndexOf("data");
                    // When the third field (counter_ 2) is reached and 'data' appears past
                    // position 1, a fixed 27 characters are copied instead of stopping at the next
                    // comma, and each comma among them is written as '-', so that field stays one
                    // output column.
                    if (counter_ == 2 && endHeader_ > 1)
                    {
                        startHeader_ = 26; // this is just in case someone messed up the log file, if it was fine, this case should'nt happen
                        insertDash = true;
                    }
                    // Writes the field and its comma one character at a time, removing each from
                    // the front so fileString always starts at the next field.
                    for (int index = 0; index < (startHeader_ + 1); index++)
                    {
                        if ((fileString[0] == ',') & (insertDash == true))
                        {
                            fileString = fileString.Remove(0, 1);
                            fileString = fileString.Insert(0, "-");
                        }
                        fsDest.WriteByte((byte)fileString[0]);
                        fileString = fileString.Remove(0, 1); ;
                    }
                    fileIndex_++;
                }
                else
                {
                    // Skips an unwanted field together with its comma.
                    fileString = fileString.Remove(0, startHeader_+1);
                }
                counter_++;
                startHeader_ = fileString.IndexOf(",");
                endHeader_ = fileString.IndexOf("\n");
                // The next comma lying past the LF, or neither being found, means the line's last
                // comma has been passed; text after it is not copied, and CRLF ends the output
                // line.
                if (startHeader_ >= endHeader_)
                {
                    fsDest.WriteByte(0x0D);
                    fsDest.WriteByte(0x0A); // We copied the last header, so we must must the LF and CR
                    // Reads the next line into dataBuf and resets the walk to field 0.
                    for (int index = 0; index < dataBuf.Length; index++)
                    {
                        dataBuf[index] = (byte)fsSource.ReadByte();
                        if (dataBuf[index] == 0x0A)
                        {
                            break;
                        }
                    }
                    // Convert the bytes received into a string.
                    fileString = Encoding.ASCII.GetString(dataBuf);
                    startHeader_ = fileString.IndexOf(",");
                    counter_ = 0;
                    fileIndex_ = 0;
                    endHeader_ = fileString.IndexOf("\n");
                    // An LF at index 1 means the line holds one character before its LF, such as a
                    // CRLF blank line, and that is taken as the end of the log.
                    if (endHeader_ == 1) // just a line feed in the fileStream
                    {
                        tempBuf = Encoding.ASCII.GetBytes("\r\nEnd Of Log\r\n");
                        for (int i = 0; i < tempBuf.Length; i++)
                        {
                            fsDest.WriteByte(tempBuf[i]);
                        }
                        return numErrors_;
                    }
                }
                // Past end of file the reads yield only 0xFF bytes, so neither comma nor LF is
                // found and the loop stops here.
                if (fsSource.Position >= fsSource.Length && endHeader_ == -1)
                {
                    break;
                }
            }

            return numErrors_;
        }
    }
}
