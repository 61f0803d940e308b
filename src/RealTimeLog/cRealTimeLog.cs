/*
 * Converts a binary real-time log into a comma-separated text file. PopulateCSV first calls
 * GetRtdDescriptions, which reads the header of channel descriptions into the shared nforce object
 * section by section, marks a channel as shown when its description is not empty, and returns two
 * format flags. PopulateCSV then loads fault strings, writes a header row of shown channel names,
 * and walks the records that follow. Each record becomes one row: a fault row with its fault text,
 * or a data row with the shown channel values. Problems are reported through message boxes and the
 * method's return code.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using NALYSIS.FileIO;
using NALYSIS;
using NforceMsging;
using NALYSIS.Devices;

namespace RealTimeLog
{
    /// <summary>
    /// Keeps the descriptions, show flags and current record in one cNforce instance, so
    /// GetRtdDescriptions must run before any row is written; PopulateCSV calls it itself.
    /// </summary>
    internal class cRealTimeLog
    {
        /// <summary>
        /// Opened by PopulateCSV and closed by it on every path that writes rows; it is not reset
        /// between calls.
        /// </summary>
        private StreamWriter csvFile;
        /// <summary>
        /// Shared by both methods: GetRtdDescriptions fills its description arrays and
        /// rtdShowFlags, and PopulateCSV reads them back along with each decoded record in rtd.
        /// </summary>
        private cNforce nforce = new cNforce();

        /// <summary>
        /// Reads the description header and rebuilds the show flags from it. Returns bit 1 when the
        /// high bit of the first byte is set and bit 2 when the high bit of the second byte is set.
        /// PopulateCSV reads these as "parse file needed" and "records need sync scanning", so the
        /// result ranges from 0 to 3.
        /// </summary>
        public UInt16 GetRtdDescriptions(FileStream fsSource)
        {
            // A single scratch buffer is reused for every section, so each read must fit within
            // its 2500 bytes.
            Byte[] fileData = new Byte[2500];
            int dataTally = 0;
            UInt16 returnCode = 0;
            cFileHandle fileConvert = new cFileHandle();

            // The first read starts at the stream's current position, but every later seek is
            // absolute from the beginning. The header is therefore taken to start at offset 0,
            // which is why PopulateCSV rewinds to 0 before asking the caller to retry.
            fileConvert.Read(fsSource, nforce.rtdDesDspAnaIn.Length * 6, fileData);
            // The two format flags sit in the top bits of the first two description bytes. For
            // example, a first byte of 0xC1 sets bit 1 of the result and is parsed as 0x41.
            if ((fileData[0] & 0x80) == 0x80)
            {
                returnCode |= 1;
            }

            if ((fileData[1] & 0x80) == 0x80)
            {
                returnCode |= 2;
            }

            // clear hi-bits
            fileData[0] &= 0x7f;
            fileData[1] &= 0x7f;
            // The high bits are cleared before this call so that the flag bits are not parsed as
            // part of the first description. The returned count is added to dataTally, which
            // becomes the start offset of the next section.
            dataTally += nforce.PopulateDescriptions(nforce.rtdDesDspAnaIn, nforce.rtdDesDspAnaIn.Length, 6, fileData);

            // Each section starts where the previous one's counted bytes end, not where the read
            // buffer ended. For example, if this call returned 120, the next read starts at byte
            // 120.
            fsSource.Seek(dataTally, SeekOrigin.Begin);
            fileConvert.Read(fsSource, nforce.rtdDesDspSpdIn.Length * 6, fileData);
            dataTally += nforce.PopulateDescriptions(nforce.rtdDesDspSpdIn, nforce.rtdDesDspSpdIn.Length, 6, fileData);

            fsSource.Seek(dataTally, SeekOrigin.Begin);
            fileConvert.Read(fsSource, nforce.rtdDesDspAnaOut.Length * 6, fileData);
            dataTally += nforce.PopulateDescriptions(nforce.rtdDesDspAnaOut, nforce.rtdDesDspAnaOut.Length, 6, fileData);

            fsSource.Seek(dataTally, SeekOrigin.Begin);
            fileConvert.Read(fsSource, nforce.rtdDesIoAnaIn.Length * 6, fileData);
            dataTally += nforce.PopulateDescriptions(nforce.rtdDesIoAnaIn, nforce.rtdDesIoAnaIn.Length, 6, fileData);

            fsSource.Seek(dataTally, SeekOrigin.Begin);
            fileConvert.Read(fsSource, nforce.rtdDesPsAnaIn.Length * 6, fileData);
            dataTally += nforce.PopulateDescriptions(nforce.rtdDesPsAnaIn, nforce.rtdDesPsAnaIn.Length, 6, fileData);

            fsSource.Seek(dataTally, SeekOrigin.Begin);
            fileConvert.Read(fsSource, nforce.rtdDesPsAnaOut.Length * 6, fileData);
            dataTally += nforce.PopulateDescriptions(nforce.rtdDesPsAnaOut, nforce.rtdDesPsAnaOut.Length, 6, fileData);

            fsSource.Seek(dataTally, SeekOrigin.Begin);
            fileConvert.Read(fsSource, nforce.rtdDesSystemAna.Length * 6, fileData);
            dataTally += nforce.PopulateDescriptions(nforce.rtdDesSystemAna, nforce.rtdDesSystemAna.Length, 6, fileData);

            fsSource.Seek(dataTally, SeekOrigin.Begin);
            // Message and fault descriptions take 11 bytes per entry, while the other sections
            // take 6.
            fileConvert.Read(fsSource, nforce.rtdDesSystemMsg.Length * 11, fileData);
            dataTally += nforce.PopulateDescriptions(nforce.rtdDesSystemMsg, nforce.rtdDesSystemMsg.Length, 11, fileData);

            fsSource.Seek(dataTally, SeekOrigin.Begin);
            fileConvert.Read(fsSource, nforce.rtdDesFaults.Length * 11, fileData);
            dataTally += nforce.PopulateDescriptions(nforce.rtdDesFaults, nforce.rtdDesFaults.Length, 11, fileData);

            fsSource.Seek(dataTally, SeekOrigin.Begin);
            fileConvert.Read(fsSource, nforce.rtdDesIoDigIn.Length * 6, fileData);
            dataTally += nforce.PopulateDescriptions(nforce.rtdDesIoDigIn, nforce.rtdDesIoDigIn.Length, 6, fileData);

            fsSource.Seek(dataTally, SeekOrigin.Begin);
            fileConvert.Read(fsSource, nforce.rtdDesIoDigOut.Length * 6, fileData);
            dataTally += nforce.PopulateDescriptions(nforce.rtdDesIoDigOut, nforce.rtdDesIoDigOut.Length, 6, fileData);

            fsSource.Seek(dataTally, SeekOrigin.Begin);
            // The flag block follows the last description section, and its size is the marshalled
            // size of the flag structure.
            fileConvert.Read(fsSource, Marshal.SizeOf(nforce.rtdShowFlags), fileData);
            nforce.GetRtdShowFlags(fileData);

            // The 384 digital-input flags are zeroed first. Any input beyond the description array
            // therefore stays hidden, whatever the file said.
            for (int i = 0; i < 384; i++)
            {
                nforce.rtdShowFlags.ioDigIn[i] = 0;
            }

            // For each index covered by a description array, the flag read from the file is
            // replaced: 1 if the description has text, 0 if it is null or empty. The same rule
            // repeats for every group below.
            for (int i = 0; i < nforce.rtdDesDspAnaIn.Length; i++)
            {
                if (!String.IsNullOrEmpty(nforce.rtdDesDspAnaIn[i]))
                {
                    nforce.rtdShowFlags.dspAnaIn[i] = 1;
                }
                else
                {
                    nforce.rtdShowFlags.dspAnaIn[i] = 0;
                }
            }

            for (int i = 0; i < nforce.rtdDesDspSpdIn.Length; i++)
            {
                if (!String.IsNullOrEmpty(nforce.rtdDesDspSpdIn[i]))
                {
                    nforce.rtdShowFlags.dspSpdIn[i] = 1;
                }
                else
                {
                    nforce.rtdShowFlags.dspSpdIn[i] = 0;
                }
            }

            for (int i = 0; i < nforce.rtdDesDspAnaOut.Length; i++)
            {
                if (!String.IsNullOrEmpty(nforce.rtdDesDspAnaOut[i]))
                {
                    nforce.rtdShowFlags.dspAnaOut[i] = 1;
                }
                else
                {
                    nforce.rtdShowFlags.dspAnaOut[i] = 0;
                }
            }

            for (int i = 0; i < nforce.rtdDesIoAnaIn.Length; i++)
            {
                if (!String.IsNullOrEmpty(nforce.rtdDesIoAnaIn[i]))
                {
                    nforce.rtdShowFlags.ioAnaIn[i] = 1;
                }
                else
                {
                    nforce.rtdShowFlags.ioAnaIn[i] = 0;
                }
            }

            for (int i = 0; i < nforce.rtdDesPsAnaIn.Length; i++)
            {
                if (!String.IsNullOrEmpty(nforce.rtdDesPsAnaIn[i]))
                {
                    nforce.rtdShowFlags.psAnaIn[i] = 1;
                }
                else
                {
                    nforce.rtdShowFlags.psAnaIn[i] = 0;
                }
            }

            for (int i = 0; i < nforce.rtdDesPsAnaOut.Length; i++)
            {
                if (!String.IsNullOrEmpty(nforce.rtdDesPsAnaOut[i]))
                {
                    nforce.rtdShowFlags.psAnaOut[i] = 1;
                }
                else
                {
                    nforce.rtdShowFlags.psAnaOut[i] = 0;
                }
            }

            for (int i = 0; i < nforce.rtdDesSystemAna.Length; i++)
            {
                if (!String.IsNullOrEmpty(nforce.rtdDesSystemAna[i]))
                {
                    nforce.rtdShowFlags.sysAna[i] = 1;
                }
                else
                {
                    nforce.rtdShowFlags.sysAna[i] = 0;
                }
            }

            for (int i = 0; i < nforce.rtdDesSystemMsg.Length; i++)
            {
                if (!String.IsNullOrEmpty(nforce.rtdDesSystemMsg[i]))
                {
                    nforce.rtdShowFlags.sysMsg[i] = 1;
                }
                else
                {
                    nforce.rtdShowFlags.sysMsg[i] = 0;
                }
            }

            for (int i = 0; i < nforce.rtdDesFaults.Length; i++)
            {
                if (!String.IsNullOrEmpty(nforce.rtdDesFaults[i]))
                {
                    nforce.rtdShowFlags.sysFaults[i] = 1;
                }
                else
                {
                    nforce.rtdShowFlags.sysFaults[i] = 0;
                }
            }

            for (int i = 0; i < nforce.rtdDesIoDigIn.Length; i++)
            {
                if (!String.IsNullOrEmpty(nforce.rtdDesIoDigIn[i]))
                {
                    nforce.rtdShowFlags.ioDigIn[i] = 1;
                }
                else
                {
                    nforce.rtdShowFlags.ioDigIn[i] = 0;
                }
            }

            for (int i = 0; i < nforce.rtdDesIoDigOut.Length; i++)
            {
                if (!String.IsNullOrEmpty(nforce.rtdDesIoDigOut[i]))
                {
                    nforce.rtdShowFlags.ioDigOut[i] = 1;
                }
                else
                {
                    nforce.rtdShowFlags.ioDigOut[i] = 0;
                }
            }

            // Only the two header bits are reported. Description parsing gives no error code here.
            return returnCode;
        }


        /// <summary>
        /// Writes the converted log next to destFileName, with its extension replaced by ".txt".
        /// The value of type is passed on to PopulateRtd for each record. Returns 0 when the
        /// conversion finishes or stops. Returns 1 when a parse file is needed and the user chooses
        /// to go and find one; the source is then rewound to 0. Returns 2 when the output file
        /// cannot be created.
        /// </summary>
        public int PopulateCSV(FileStream fsSource, string destFileName, UInt16 type, string parseFileName)
        {
            // Three blank lines come before the header row. DATE, TIME and TYPE are the first
            // three columns of every row.
            string line = "\r\n\r\n\r\nDATE, TIME, TYPE, ";

            cFileHandle fileConvert = new cFileHandle();
            bool usingParseFile = false;
            bool usingOldRTDFormat = false;
            Byte[] fileData = new Byte[1024];
            Byte[] faultStr = new Byte[50];
            UInt32 i = 0;
            int pos = 0;
            int errorCnt = 0;
            bool foundData = false;
            long sourcePos;


            string convExtension = Path.GetExtension(destFileName);
            // For example, "C:\logs\run.csv" becomes "C:\logs\run.txt". A name with no extension
            // simply gets ".txt" appended, because GetExtension returns an empty string.
            string temp = destFileName.Substring(0, destFileName.Length - convExtension.Length);
            temp += ".txt";
            // This must come first, because the header row, the column filters and the format
            // choice below all depend on the descriptions and flags it loads.
            UInt16 returnCode = this.GetRtdDescriptions(fsSource);
            if ((returnCode & 1) == 1)
            {
                usingParseFile = true;
            }

            if ((returnCode & 2) == 2)
            {
                usingOldRTDFormat = true;
            }

            if (usingParseFile)
            {
                // When no parse file was given, the user may press OK to stop and browse for one,
                // or Cancel to continue. If they continue, fault rows show fault numbers instead
                // of text.
                if (parseFileName == "")
                {
                    if (MessageBox.Show("Parse file required, please use the browser to locate the file or click cancel to continue", "File conversion", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                    {
                        // The rewind lets a second call read the header again from offset 0.
                        fsSource.Seek(0, SeekOrigin.Begin);
                        return (1);
                    }
                }
                else
                {
                    // A failed parse-file load is reported, but conversion continues anyway.
                    if (!nforce.GetParsefileFaultStrings(parseFileName))
                    {
                        MessageBox.Show("Parse File Error", "File Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            else
            {
                // Without the parse-file flag, the fault strings come from GetFaultStrings with
                // argument 0.
                nforce.GetFaultStrings(0);
            }

            try
            {
                // StreamWriter replaces any existing file of this name. If creation throws,
                // nothing has been written and the method returns 2.
                csvFile = new System.IO.StreamWriter(temp);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Cannot open file\n" + temp + " " + ex.Message, "File Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return (2);
            }

            // The header row lists, in a fixed group order, every description whose flag has bit 0
            // set. The data rows below must use the same group order and flags, or values will sit
            // under the wrong names.
            csvFile.Write(line);
            for (i = 0; i < nforce.rtdShowFlags.dspAnaIn.Length; i++)
            {
                if ((nforce.rtdShowFlags.dspAnaIn[i] & 1) == 1)
                {
                    csvFile.Write(nforce.rtdDesDspAnaIn[i] + ",");
                    pos++;
                }
            }

            for (i = 0; i < nforce.rtdShowFlags.dspSpdIn.Length; i++)
            {
                if ((nforce.rtdShowFlags.dspSpdIn[i] & 1) == 1)
                {
                    csvFile.Write(nforce.rtdDesDspSpdIn[i] + ",");
                    pos++;
                }
            }

            for (i = 0; i < nforce.rtdShowFlags.dspAnaOut.Length; i++)
            {
                if ((nforce.rtdShowFlags.dspAnaOut[i] & 1) == 1)
                {
                    csvFile.Write(nforce.rtdDesDspAnaOut[i] + ",");
                    pos++;
                }
            }

            for (i = 0; i < nforce.rtdShowFlags.ioAnaIn.Length; i++)
            {
                if ((nforce.rtdShowFlags.ioAnaIn[i] & 1) == 1)
                {
                    csvFile.Write(nforce.rtdDesIoAnaIn[i] + ",");
                    pos++;
                }
            }

            for (i = 0; i < nforce.rtdShowFlags.psAnaIn.Length; i++)
            {
                if ((nforce.rtdShowFlags.psAnaIn[i] & 1) == 1)
                {
                    csvFile.Write(nforce.rtdDesPsAnaIn[i] + ",");
                    pos++;
                }
            }

            for (i = 0; i < nforce.rtdShowFlags.psAnaOut.Length; i++)
            {
                if ((nforce.rtdShowFlags.psAnaOut[i] & 1) == 1)
                {
                    csvFile.Write(nforce.rtdDesPsAnaOut[i] + ",");
                    pos++;
                }
            }

            for (i = 0; i < nforce.rtdShowFlags.sysAna.Length; i++)
            {
                if ((nforce.rtdShowFlags.sysAna[i] & 1) == 1)
                {
                    csvFile.Write(nforce.rtdDesSystemAna[i] + ",");
                    pos++;
                }
            }

            for (i = 0; i < nforce.rtdShowFlags.sysMsg.Length; i++)
            {
                if ((nforce.rtdShowFlags.sysMsg[i] & 1) == 1)
                {
                    csvFile.Write(nforce.rtdDesSystemMsg[i] + ",");
                    pos++;
                }
            }

            for (i = 0; i < nforce.rtdShowFlags.sysFaults.Length; i++)
            {
                if ((nforce.rtdShowFlags.sysFaults[i] & 1) == 1)
                {
                    csvFile.Write(nforce.rtdDesFaults[i] + ",");
                    pos++;
                }
            }

            for (i = 0; i < nforce.rtdShowFlags.ioDigIn.Length; i++)
            {
                if ((nforce.rtdShowFlags.ioDigIn[i] & 1) == 1)
                {
                    csvFile.Write(nforce.rtdDesIoDigIn[i] + ",");
                    pos++;
                }
            }

            for (i = 0; i < nforce.rtdShowFlags.ioDigOut.Length; i++)
            {
                if ((nforce.rtdShowFlags.ioDigOut[i] & 1) == 1)
                {
                    csvFile.Write(nforce.rtdDesIoDigOut[i] + ",");
                    pos++;
                }
            }

            sourcePos = 0;
            errorCnt = 0;
            foundData = false;
            cNforceMsging nfmg = new cNforceMsging();

            // The loop ends when the position recorded after the last record read reaches the
            // stream length. Reading starts from wherever GetRtdDescriptions left the stream.
            while (sourcePos < fsSource.Length)
            {
                sourcePos = fsSource.Position;

                // In the sync-scanning format, a record begins after the two-byte sequence 0x10,
                // 0x02. Bytes are read one at a time until that pair is seen.
                if (usingOldRTDFormat)    // find the start of the old RTD record
                {
                    fileData[0] = 0;
                    fileData[1] = 0;
                    foundData = false;
                    while (!foundData)
                    {
                        fileConvert.Read(fsSource, 1, fileData);
                        if (fileData[0] == 0x10)
                        {
                            fileConvert.Read(fsSource, 1, fileData);
                            if (fileData[0] == 0x02)
                            {
                                foundData = true;
                            }
                        }

                        // Reaching the end ends the whole conversion, even when the pair was found
                        // in the very last bytes. In that case the file closes with a final line
                        // break and returns 0.
                        if (fsSource.Position >= fsSource.Length)
                        {
                            csvFile.Write("\r\n");
                            fileConvert.Close(fsSource);
                            csvFile.Close();
                            return (0);
                        }
                    }
                }

                // Each record is read as the marshalled size of the record structure less 10
                // bytes.
                fileConvert.Read(fsSource, Marshal.SizeOf(nforce.rtd) - 10, fileData);
                sourcePos = fsSource.Position;
                // PopulateRtd decodes the buffer into nforce.rtd, which the data-row branch reads
                // from below.
                nforce.PopulateRtd(type, fileData);
                // The line break comes before the row, so every record starts a new line. Even a
                // record that fails its time stamp leaves its own line.
                csvFile.Write("\r\n");

                try
                {
                    // A first byte of 49 marks a fault record. It is timed from the raw buffer
                    // bytes and shown with fault text instead of channel values.
                    if (fileData[0] == 49)
                    {
                        // The fault number is little-endian in bytes 2 and 3. For example, byte 2
                        // = 0x34 and byte 3 = 0x12 give 0x1234, which is 4660.
                        Int32 j = (fileData[3] << 8) | fileData[2];
                        Array.Clear(faultStr, 0, faultStr.Length);
                        // With a parse file required but none chosen, the text is simply the
                        // decimal fault number. For 4660 that is "4660", which sits in the first
                        // four bytes with zeros after.
                        if (usingParseFile && parseFileName == "")
                        {
                            char[] faultNoAry = j.ToString().ToCharArray();
                            for (i = 0; i < 4; i++)
                            {
                                faultStr[i] = 0;
                            }

                            for (i = 0; i < faultNoAry.Length; i++)
                            {
                                faultStr[i] = (byte)faultNoAry[i];
                            }
                        }
                        else
                        {
                            // A lookup miss falls back to the decimal number, as in the branch
                            // above.
                            if (!nfmg.Nforce.GetFaultDescription((UInt16)j, faultStr))  // no match so write out fault ID number
                            {
                                char[] faultNoAry = j.ToString().ToCharArray();
                                for (i = 0; i < 4; i++)
                                {
                                    faultStr[i] = 0;
                                }

                                for (i = 0; i < faultNoAry.Length; i++)
                                {
                                    faultStr[i] = (byte)faultNoAry[i];
                                }
                            }
                        }

                        DateTime myDate;
                        cDateUtilities nfViewDateUtil = new cDateUtilities();

                        // The date and time fields are one digit per byte, at even offsets, tens
                        // digit first. For example, byte 4 = 2 and byte 6 = 5 give day 25, and
                        // bytes 12 and 14 of 2 and 4 give year 2024.
                        UInt16 year = (UInt16)(fileData[12] * 10 + fileData[14] + 2000);
                        UInt16 month = (UInt16)(fileData[8] * 10 + fileData[10]);
                        UInt16 day = (UInt16)(fileData[4] * 10 + fileData[6]);
                        UInt16 hour = (UInt16)(fileData[16] * 10 + fileData[18]);
                        UInt16 min = (UInt16)(fileData[20] * 10 + fileData[22]);
                        UInt16 sec = (UInt16)(fileData[24] * 10 + fileData[26]);
                        // Byte 28 is scaled by 100 and passed as milliseconds. A value of 7 gives
                        // 700 ms, printed as ".7".
                        int csec = fileData[28] * 100;

                        // Out-of-range digits throw ArgumentOutOfRangeException and land in the
                        // catch below. Examples are month 0, day 32, or a byte 28 value of 10 or
                        // more, which gives 1000 ms or more.
                        myDate = new DateTime(year, month, day, hour, min, sec, csec);
                        // The "/" in this custom format is replaced by the current culture's date
                        // separator. The trailing comma ends the TIME column, so the fault text
                        // that follows fills TYPE.
                        csvFile.Write("{0:dd/MM/yy, HH:mm:ss.f,}", myDate);
                    }
                    else
                    {
                        cDateUtilities nfViewDateUtil = new cDateUtilities();

                        // Data records take their digits from the decoded rtcStamp, in the order
                        // day, month, year, hour, minute, second and tenths. Two digits are used
                        // per field except tenths, which uses one.
                        UInt16 year = (UInt16)(nforce.rtd.rtcStamp[4] * 10 + nforce.rtd.rtcStamp[5] + 2000);
                        UInt16 month = (UInt16)(nforce.rtd.rtcStamp[2] * 10 + nforce.rtd.rtcStamp[3]);
                        UInt16 day = (UInt16)(nforce.rtd.rtcStamp[0] * 10 + nforce.rtd.rtcStamp[1]);
                        UInt16 hour = (UInt16)(nforce.rtd.rtcStamp[6] * 10 + nforce.rtd.rtcStamp[7]);
                        UInt16 min = (UInt16)(nforce.rtd.rtcStamp[8] * 10 + nforce.rtd.rtcStamp[9]);
                        UInt16 sec = (UInt16)(nforce.rtd.rtcStamp[10] * 10 + nforce.rtd.rtcStamp[11]);
                        int csec = nforce.rtd.rtcStamp[12] * 100;


                        DateTime myDate = new DateTime(year, month, day, hour, min, sec, csec);
                        csvFile.Write("{0:dd/MM/yy, HH:mm:ss.f,}", myDate);
                        // This text fills the TYPE column of data rows.
                        csvFile.Write(" data, ");
                    }

                    // A good time stamp resets the run of consecutive errors.
                    errorCnt = 0;
                }
                catch (Exception ex)
                {
                    // A row with a bad time stamp gets this text in place of its date.
                    csvFile.Write("Time Stamp Error");

                    // The post-increment compares the old count, so the limit trips on the 25002nd
                    // consecutive bad stamp. The first time, the method switches to sync scanning
                    // and lets the row be written. Because the count is not reset, the next bad
                    // stamp in the same run ends the conversion.
                    if (errorCnt++ > 25000)
                    {
                        if (!usingOldRTDFormat)
                        {
                            usingOldRTDFormat = true;
                        }
                        else
                        {
                            MessageBox.Show("Too many time stamps errors...terminating file conversion. " + ex.Message, "File Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            // Breaking out still reaches the normal close and the return of 0
                            // after the loop.
                            break;
                        }
                    }
                    else
                    {
                        // An ordinary error skips the row's values, leaving only the error text on
                        // that line.
                        continue;
                    }
                }

                if (fileData[0] == 49)
                {
                    // The text up to the first NUL is this one field.
                    csvFile.Write(ASCIIEncoding.ASCII.GetString(faultStr).Split('\0')[0] + ",");
                }
                else
                {
                    // Values are written in the same group order and under the same flags as the
                    // header.
                    for (i = 0; i < nforce.rtd.dspAnaIn.Length; i++)
                    {
                        if ((nforce.rtdShowFlags.dspAnaIn[i] & 1) == 1)
                        {
                            csvFile.Write(nforce.rtd.dspAnaIn[i].ToString() + ",");
                        }
                    }

                    sourcePos = fsSource.Position;
                    for (i = 0; i < nforce.rtd.dspSpdIn.Length; i++)
                    {
                        if ((nforce.rtdShowFlags.dspSpdIn[i] & 1) == 1)
                        {
                            csvFile.Write(nforce.rtd.dspSpdIn[i].ToString() + ",");
                        }
                    }

                    sourcePos = fsSource.Position;
                    for (i = 0; i < nforce.rtd.dspAnaOut.Length; i++)
                    {
                        if ((nforce.rtdShowFlags.dspAnaOut[i] & 1) == 1)
                        {
                            csvFile.Write(nforce.rtd.dspAnaOut[i].ToString() + ",");
                        }
                    }

                    sourcePos = fsSource.Position;
                    for (i = 0; i < nforce.rtd.ioAnaIn.Length; i++)
                    {
                        if ((nforce.rtdShowFlags.ioAnaIn[i] & 1) == 1)
                        {
                            csvFile.Write(nforce.rtd.ioAnaIn[i].ToString() + ",");
                        }
                    }

                    sourcePos = fsSource.Position;
                    for (i = 0; i < nforce.rtd.psAnaIn.Length; i++)
                    {
                        if ((nforce.rtdShowFlags.psAnaIn[i] & 1) == 1)
                        {
                            csvFile.Write(nforce.rtd.psAnaIn[i].ToString() + ",");
                        }
                    }

                    sourcePos = fsSource.Position;
                    for (i = 0; i < nforce.rtd.psAnaOut.Length; i++)
                    {
                        if ((nforce.rtdShowFlags.psAnaOut[i] & 1) == 1)
                        {
                            csvFile.Write(nforce.rtd.psAnaOut[i].ToString() + ",");
                        }
                    }

                    sourcePos = fsSource.Position;
                    for (i = 0; i < nforce.rtd.systemAna.Length; i++)
                    {
                        if ((nforce.rtdShowFlags.sysAna[i] & 1) == 1)
                        {
                            csvFile.Write(nforce.rtd.systemAna[i].ToString() + ",");
                        }
                    }

                    sourcePos = fsSource.Position;
                    for (i = 0; i < nforce.rtd.systemMessages.Length; i++)
                    {
                        if ((nforce.rtdShowFlags.sysMsg[i] & 1) == 1)
                        {
                            string strOut = "";
                            switch (i)
                            {
                                // Indices 0 and 3 use the same throttle lookup, index 1 the
                                // excitation lookup, and index 2 the limit lookup. Each lookup
                                // leaves its text in a property of nforce.
                                case 0:
                                    nforce.LookUpThrottleStates(nforce.rtd.systemMessages[0]);
                                    strOut = nforce.ThrottleStr;
                                    break;

                                case 1:
                                    nforce.LookUpExcitationStates(nforce.rtd.systemMessages[1]);
                                    // With a parse file in use, the raw excitation number is
                                    // written even though the lookup still runs.
                                    if (usingParseFile)
                                    {
                                        strOut = nforce.rtd.systemMessages[1].ToString();
                                    }
                                    else
                                    {
                                        strOut = nforce.ExcitationStr;
                                    }
                                    break;

                                case 2:
                                    nforce.LookUpNlimtStates(nforce.rtd.systemMessages[2]);
                                    strOut = nforce.NlimitStr;
                                    break;

                                case 3:
                                    nforce.LookUpThrottleStates(nforce.rtd.systemMessages[3]);
                                    strOut = nforce.ThrottleStr;
                                    break;
                            }


                            // Indices 0 to 3 print looked-up text. Indices 5 and 6 print as hex,
                            // and index 4 and any index from 7 up print in decimal.
                            if (i < 4)
                            {
                                csvFile.Write(strOut + ",");
                            }
                            else if ((i == 5) || (i == 6))
                            {
                                // Hex is lower case and padded to at least two digits. For
                                // example, 10 prints as "0x0a".
                                csvFile.Write("0x" + nforce.rtd.systemMessages[i].ToString("x").PadLeft(2, '0') + ",");
                            }
                            else
                            {
                                csvFile.Write(nforce.rtd.systemMessages[i].ToString() + ",");
                            }
                        }
                    }

                    sourcePos = fsSource.Position;
                    for (i = 0; i < nforce.rtd.activeFaults.Length; i++)
                    {
                        if ((nforce.rtdShowFlags.sysFaults[i] & 1) == 1)
                        {
                            csvFile.Write(nforce.rtd.activeFaults[i].ToString() + ",");
                        }
                    }

                    sourcePos = fsSource.Position;
                    // Each digital-input word carries 32 inputs, so flag index i + j*32 maps to
                    // bit i of word j. Flag 37, for example, is bit 5 of word 1.
                    for (int j = 0; j < nforce.rtd.ioDigIn.Length; j++)
                    {
                        for (i = 0; i < 32; i++)
                        {
                            if ((nforce.rtdShowFlags.ioDigIn[i + (j * 32)] & 1) == 1)
                            {
                                // A set bit prints "1" and a clear bit prints "0". Only inputs
                                // whose flag has bit 0 set get a column.
                                if ((nforce.rtd.ioDigIn[j] & (0x00000001 << (int)i)) != 0)
                                {
                                    csvFile.Write("1,");
                                }
                                else
                                {
                                    csvFile.Write("0,");
                                }
                            }
                        }
                    }

                    sourcePos = fsSource.Position;
                    // Digital-output words carry 16 outputs each, so flag 37 is bit 5 of word 2.
                    for (int j = 0; j < nforce.rtd.ioDigOut.Length; j++)
                    {
                        for (i = 0; i < 16; i++)
                        {
                            if ((nforce.rtdShowFlags.ioDigOut[i + (j * 16)] & 1) == 1)
                            {
                                if ((nforce.rtd.ioDigOut[j] & (UInt16)(0x00000001 << (int)i)) != 0)
                                {
                                    csvFile.Write("1,");
                                }
                                else
                                {
                                    csvFile.Write("0,");
                                }
                            }
                        }
                    }

                    sourcePos = fsSource.Position;
                }
            }

            // Reached when the loop condition ends the records or after a break. The last row gets
            // its line break here.
            csvFile.Write("\r\n");

            // The source stream is closed as well as the output, so the caller cannot reuse it
            // after a return of 0.
            fileConvert.Close(fsSource);
            csvFile.Close();
            return (0);
        }


    }
}
