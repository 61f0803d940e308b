/*
 * Converts a recorder log into a processed binary file and CSV outputs, and drives the plot
 * markers, value labels, data table and backward search of the plot form. Process reads and copies
 * the 16-byte header and 528-byte configuration, builds the firmware string and signal lists, and
 * writes the analog and digital counts. It then hands the data section to ProcessPartialPackets
 * when the flash page version is 3, or to ProcessFullPackets otherwise. ProcessPartialPackets
 * finds and rebuilds packets, decodes them through eventRecorder into CSV rows and processed
 * binary, and collects rows that PostProcessCSVForFRA rewrites with distance-remaining values.
 * SetMarkers, reached from graph clicks and from FindAnalogEventReverse, shares MilePost,
 * DistanceStr, SpeedStr and PressureStr with the unit and distance routines.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NALYSIS.Devices;
using Microsoft.Win32;

using System.IO;
using System.Management;
using System.Collections.Generic;
using NALYSIS.DataAccessLayer;
using NALYSIS.FileIO;
using ERRORCHECK;


namespace NALYSIS.GUI
{
    public partial class PlotForm : System.Windows.Forms.Form
    {
        #region Process NCorder Files Partial Packet Processing

        /// <summary>
        /// Scans the data section one byte at a time and treats one of 0xCA, 0xE6 or 0xF0 followed
        /// by one of 0x0D, 0x65 or 0xFE as a packet start, choosing FULL, PARTIAL or REPEAT from
        /// the first byte alone. Each recognised packet is rebuilt in a buffer, CRC-checked and
        /// decoded by eventRecorder. Rows go to split CSV fragments and to an in-memory list, good
        /// packets also go to the processed stream, and the list is finally passed to
        /// PostProcessCSVForFRA.
        /// </summary>
        public void ProcessPartialPackets(ref FileStream     fsBinarySource_,
                                          ref FileStream     fsProcessedDest_,
                                          ref cFileHandle    fileHandleIO_,
                                          ref FormProgress   frmProgress_,
                                          List<cNCorderSignalRecord> lstAnalogInputSignals_,
                                          List<cNCorderSignalRecord> lstDigitalSignals_,
                                          List<cNCorderSignalRecord> lstAnalogSpeedSignal_,
                                          int                        NcorderMajorVersion_)
        {
            //fsBinarySource is set to the start of the NCORDER_DATA section by the caller
            //fsProcessedDest is set to the start of NCORDER_DATA section - calling code 
            //copies the header prior to calling this routine

            Constants.SERIAL_SETTINGS theSetting = theMainForm.GetSetupInfo();
            // Holds the single byte consumed on each pass of the scan loop, so the parse advances
            // one byte at a time until a packet is recognised.
            byte[]                   readBuffer         = new byte[1];
            // Receives the two big-endian length bytes that follow a PARTIAL header; they are also
            // copied back into the rebuilt partial packet.
            byte[]                   commandByteBuffer  = new byte[2];
            // Circular buffer for bytes read outside any recognised header, where a repeat packet
            // whose header was lost is reassembled; its index wraps to zero at 32.
            byte[]                   prevTenthsBuffer   = new byte[32];
            int                      nBufferOffset        = 0;
            // Counts handled packets rather than bytes: it is incremented only when a packet is
            // about to be read, so the split and progress thresholds below are measured in
            // packets.
            int                      totalBytesRead       = 0;
            // Holds the last byte seen while a command byte is pending; the second header byte is
            // matched against it to choose the packet type.
            byte                     inputSignal          = 0;
            // Set when a command byte is read and cleared only once a complete header is
            // recognised, so after a stray command byte every following byte is diverted into
            // inputSignal until a valid pair appears.
            bool                     bCmdByteSet          = false;
            // True only when a header's second byte follows a known command byte; together with
            // bCmdByteSet it gates the packet-size step.
            bool                     bValidCommand        = false;
            Int32                    packetFullSize;
            Int64                    packetPosSaved;
            byte[]                   testBytes            = new byte[8];
            // Interval between the last two good-CRC timestamps; it is reused to advance timePrev
            // when a packet cannot be decoded.
            TimeSpan                 timeTaken            = new TimeSpan(0);
            System.DateTime          timePrev             = new DateTime(0);
            float                    timeElapsed                        ;
            // Zero means no packet has been timed yet, which makes the first elapsed time 0.
            long                     ticksPrev            = 0           ;
            // Running distance sum, passed to Convert for every row so each row carries the total
            // so far.
            float                    totalWeightedDistance= 0.0f        ;
            // Incremented as a char at each split, so fragments get the suffixes '1', '2', '3' and
            // so on.
            char                     chCSVFileNameSuffix  = '1';
            // Remembers the count at which the last split happened; the counter does not advance
            // on skipped bytes, and without this the modulo test would reopen a fragment on every
            // pass.
            int                      nLastSplitCount      = 0;

            // One checker instance is reused for every packet through CheckCRC.
            cErrorCheck cCRC = new cErrorCheck();

            // Reused for every packet and overwritten by each GetRecorderData call.
            cEventRecorder.EVENT_RECORDER_DATA eventRecorderData = default(cEventRecorder.EVENT_RECORDER_DATA);
            // Persists across loop passes; it is set when a header pair is tested, or to
            // REPEAT_CORRUPT by the ring buffer check.
            Constants.PARTIAL_PACKET_TYPE      packetType        = Constants.PARTIAL_PACKET_TYPE.UNKNOWN;

            // Used for fault arrays now
            cNCorderSignalDAO cSig = new cNCorderSignalDAO();
            // Recorder type from the firmware string, used to select the fault arrays.
            int OpMode = cSig.GetNCorderType(m_sFWVersion);

            // Fault arrays for fault log decoding, now from DB
            List <cNCorderFaultArrayRecord> NCFaultName = new List<cNCorderFaultArrayRecord>();
            List <cNCorderFaultArrayRecord> NCDriverName = new List<cNCorderFaultArrayRecord>();
            // Takes the last four characters of the firmware string, which Process builds as
            // "820-" plus four configuration characters, and parses them for the fault array
            // lookup; int.Parse throws if they are not digits.
            int temp = int.Parse(m_sFWVersion.Substring(m_sFWVersion.Length-4,4));
            // Fills NCFaultName and NCDriverName, which Convert uses to decode fault log entries.
            GetFaultArrays(temp, ref NCFaultName, ref NCDriverName, OpMode);

            // Stays false until the first good-CRC FULL packet has been checked against the
            // expected start offset.
            bool bUnknownFirstCmd = false;

            StreamWriter csvFragment = null;
            // The first fragment uses suffix '1'; if it cannot be opened the scan is skipped, but
            // PostProcessCSVForFRA below still runs on the header-only list.
            bool bOk = OpenCSVFilesForOutput(ref csvFragment,
                                             chCSVFileNameSuffix,
                                             (int)FILE_PAGE_TYPE.NCORDER);

            string strCSVHeader,
                   strCSVHeaderNoTime;
            // The header with time goes into every fragment, and the one without time becomes the
            // list's header chunk.
            BuildCSVHeader(lstAnalogInputSignals_, lstDigitalSignals_, out strCSVHeader, out strCSVHeaderNoTime);
            if (bOk)
                csvFragment.Write(strCSVHeader);
            List<cNCorderCSV> gcConvertedCSVdata = new List<cNCorderCSV>();
            cNCorderCSV ncChunk = new cNCorderCSV();
            // Element 0 of the list is this header chunk: PostProcessCSVForFRA reads its header
            // from element 0 and treats the elements from index 1 on as rows.
            ncChunk.Concatenate(true, strCSVHeaderNoTime);
            gcConvertedCSVdata.Add(ncChunk);


            if (bOk)
            {
                // The loop runs to the end of the stream, but many branches below continue early
                // without handling a packet.
                while(fsBinarySource_.Position < fsBinarySource_.Length)
                {
                    // Starts a new fragment every 750000 handled packets: when the counter reaches
                    // 750000 the current file is closed and one with the next suffix is opened,
                    // once per threshold.
                    if (0 == (totalBytesRead % 750000) && 0 != totalBytesRead && nLastSplitCount != totalBytesRead)
                    {
                        nLastSplitCount = totalBytesRead;
                        csvFragment.Close();
                        chCSVFileNameSuffix++;
                        if (false == OpenCSVFilesForOutput(ref csvFragment,
                                                           chCSVFileNameSuffix,
                                                           (int)FILE_PAGE_TYPE.NCORDER))
                        {
                            // If the next fragment cannot be opened the method returns at once,
                            // without running PostProcessCSVForFRA.
                            return; 
                        }
                        csvFragment.Write(strCSVHeader);
                        // The same header chunk object is appended to the list again at each
                        // split.
                        gcConvertedCSVdata.Add(ncChunk);
                    }
                    // If the file at this point does not have a valid packet
                    // header we sync the pointer to the packet header start
                    fileHandleIO_.Read(fsBinarySource_, 1, readBuffer);
                    byte commandByte = readBuffer[0];
                    switch(commandByte)
                    {
                        case 0xCA:
                        case 0xE6:
                        case 0xF0:
                        {
                            // The PASS, PASS WITH TENTH and REPEAT command bytes are
                            // collected here. If the following bytes are outside the
                            // known packet type the packet needs to be handled as corrupt.
                            bCmdByteSet = true;
                            bValidCommand = false;
                        }
                        break;

                        // A second header byte counts only when the byte before it, held in
                        // inputSignal by the else branch below, was a command byte: 0xE6 then 0x65
                        // gives PARTIAL, and 0xCA then 0xFE gives FULL just as 0xCA then 0x0D
                        // does.
                        case 0x0D:
                        case 0x65:
                        case 0xFE:
                        {
                            // if the previous command byte was a known packet type
                            // the packet header is valid.
                            if (inputSignal == 0xCA)
                                packetType = Constants.PARTIAL_PACKET_TYPE.FULL;
                            else if (inputSignal == 0xE6)
                                packetType = Constants.PARTIAL_PACKET_TYPE.PARTIAL;
                            else if (inputSignal == 0xF0)
                                packetType = Constants.PARTIAL_PACKET_TYPE.REPEAT;
                            else
                                packetType = Constants.PARTIAL_PACKET_TYPE.UNKNOWN;

                            // An UNKNOWN result leaves bValidCommand false, so the byte falls to
                            // the else branch and is either kept as inputSignal or stored in the
                            // ring buffer.
                            if (packetType != Constants.PARTIAL_PACKET_TYPE.UNKNOWN)
                                bValidCommand = true;

                            break;
                        }
                    }

                    // if the collected bytes and header bytes were valid we work out
                    // the size of the data packet 
                    packetFullSize = 0;
                    // Reached on the pass that read the second header byte, so the stream position
                    // is two bytes past the packet start.
                    if (bCmdByteSet && bValidCommand)
                    {
                        // Clearing both flags and the ring index starts a fresh search after this
                        // packet.
                        bCmdByteSet = bValidCommand = false;
                        nBufferOffset = 0;

                        // Inside this switch, continue restarts the outer while loop and abandons
                        // the packet, while break goes on to read and convert it.
                        switch (packetType)
                        {
                            case Constants.PARTIAL_PACKET_TYPE.FULL:
                            {
                                // Full packets are 136 bytes for fileVersion 1 or lower and 108
                                // bytes otherwise.
                                if (eventRecorder.EvHeader.fileVersion <= 1)
                                    packetFullSize = 136;
                                else
                                    packetFullSize = 108;

                                // Check that the packet ends with a 0x60 0x0d sequence
                                fsBinarySource_.Position -= 2;  // back to the start of the packet
                                packetPosSaved = fsBinarySource_.Position;
                                // The end marker 0x60 0x0D sits four bytes before the packet end:
                                // for a 108-byte packet starting at P, the two bytes read are at
                                // P+104 and P+105.
                                fsBinarySource_.Position += packetFullSize - 4;
                                byte[] endBytes = new byte[2];
                                int bytesRead = fileHandleIO_.Read(fsBinarySource_, 2, endBytes);

                                // If fewer than two bytes could be read, the position is not
                                // restored before the switch is left.
                                if (bytesRead >= endBytes.Length)
                                {
                                    if (endBytes[0] == 0x60 && endBytes[1] == 0x0d)
                                    {
                                        // A matching marker rewinds to the packet start, so the
                                        // whole packet, header included, is read below.
                                        fsBinarySource_.Position = packetPosSaved;
                                    }
                                    else
                                    {
                                        // On a mismatch the scan resumes just after the two header
                                        // bytes, so the false header is skipped and the bytes
                                        // after it are scanned again.
                                        fsBinarySource_.Position = packetPosSaved + 2;
                                        continue;
                                    }
                                }
                                break;
                            }

                            case Constants.PARTIAL_PACKET_TYPE.PARTIAL:
                            {
                                // At least three bytes must remain after the header, or scanning
                                // simply continues toward the end of the file.
                                if (fsBinarySource_.Position + 2 >= fsBinarySource_.Length)
                                    continue;

                                fileHandleIO_.Read(fsBinarySource_, commandByteBuffer.Length, commandByteBuffer);
                                // The big-endian length counts the whole packet, including the two
                                // header and two length bytes: bytes 0x00 0x2A give 42, so 38 more
                                // bytes are read below.
                                packetFullSize = (commandByteBuffer[0] << 8) | commandByteBuffer[1];

                                // A size under four cannot even cover the header and length, so
                                // the packet is dropped and scanning continues after the length
                                // bytes.
                                if (packetFullSize >= 4)
                                {
                                    break;
                                }

                                // Previous Tenths is 0x0000 or shorter than the packet header therefore invalid packet. Wind to next found packet
                                continue;
                            }

                            case Constants.PARTIAL_PACKET_TYPE.REPEAT:
                            {
                                // Repeat packets are 32 bytes for fileVersion 1 or lower and 16
                                // bytes otherwise.
                                if (eventRecorder.EvHeader.fileVersion <= 1)
                                    packetFullSize = 32;
                                else
                                    packetFullSize = 16;

                                // Back up two bytes. They are a part of the digital inputs
                                fsBinarySource_.Position -= 2;
                                break;
                            }

                            case Constants.PARTIAL_PACKET_TYPE.UNKNOWN:
                            default:
                                break;
                        }
                    }
                    else
                    {
                        // check for the packet header(s) and EOP bytes.
                        if (bCmdByteSet)
                        {
                            // While a command byte is pending, each byte becomes the candidate
                            // first byte for the next header test instead of going into the ring
                            // buffer; a later command byte therefore replaces an earlier one.
                            inputSignal = readBuffer[0];
                            continue;
                        }

                        bCmdByteSet = false;
                        bool packetRepeatCorrupt = false;
                        //read in the digital input signal bytes 
                        prevTenthsBuffer[nBufferOffset] = readBuffer[0];
                        nBufferOffset++;
                        // The index wraps from 32 back to 0, so the buffer holds at most the last
                        // 32 bytes.
                        if (nBufferOffset >= prevTenthsBuffer.Length)
                            nBufferOffset = 0;
                        // Handle repeat corruption; the prev tenth +0x60+0x0d is a valid repeat packet. 
                        if (eventRecorder.EvHeader.fileVersion <= 1)
                        {
                            if (nBufferOffset>31)
                            {
                                // For fileVersion 1 or lower the test looks for the end marker at
                                // positions 28 and 29, four bytes before the end of a 32-byte
                                // repeat packet.
                                if (prevTenthsBuffer[28]==0x60)
                                {
                                    if(prevTenthsBuffer[29]==0x0d)
                                    {
                                        prevTenthsBuffer[0] = 0xf0;
                                        prevTenthsBuffer[1] = 0x0d;
                                        packetFullSize = 32;
                                        packetType = Constants.PARTIAL_PACKET_TYPE.REPEAT_CORRUPT;
                                        packetRepeatCorrupt = true;
                                    }
                                }
                            }
                        }
                        else if (nBufferOffset>15)
                        {
                            // Once at least 16 bytes have been gathered since the index was reset,
                            // a marker 0x60 0x0D at positions 12 and 13 (16 minus 4, the same
                            // offset as for full packets) marks the first 16 bytes as a repeat
                            // packet that lost its header. That header is rewritten as 0xF0 0x0D
                            // and the packet is handled as REPEAT_CORRUPT.
                            if (prevTenthsBuffer[12]==0x60)
                            {
                                if(prevTenthsBuffer[13]==0x0d)
                                {
                                    prevTenthsBuffer[0] = 0xf0;
                                    prevTenthsBuffer[1] = 0x0d;
                                    packetFullSize = 16;
                                    packetType = Constants.PARTIAL_PACKET_TYPE.REPEAT_CORRUPT;
                                    packetRepeatCorrupt = true;
                                }
                            }
                        }

                        // Carry on until the next valid packet header is found
                        if (!packetRepeatCorrupt)
                            continue;
                    }

                    // Reached only when a packet will be read, REPEAT_CORRUPT ones included.
                    totalBytesRead++;

                    if (0 == (totalBytesRead % 100))
                    {
                        // Progress is the stream position as a share of its length, refreshed
                        // every 100 packets: position 250000 of 1000000 gives 25, and the value is
                        // capped at 100.
                        PercentComplete = ((float)fsBinarySource_.Position / (float)fsBinarySource_.Length) * 100;
                        if(PercentComplete > 100)
                            PercentComplete =100;
                        frmProgress_.SetProgress((int)PercentComplete);
                    }
                    // If less than packetSize bytes remain then exit out of the file conversion
                    if ((fsBinarySource_.Position + packetFullSize) >= fsBinarySource_.Length)
                        break;

                    // A partial packet carries the previous tenths count, so copy it to the output packet buffer.
                    byte[] packetBuffer = new byte[packetFullSize];
                    // Partial packets are rebuilt with a fixed 0xE6 0x65 header, whatever second
                    // header byte was read, then the length bytes, then packetFullSize minus four
                    // bytes from the stream.
                    if (packetType == Constants.PARTIAL_PACKET_TYPE.PARTIAL)
                    {
                        packetBuffer[0] = 0xE6;
                        packetBuffer[1] = 0x65;
                        packetBuffer[2] = commandByteBuffer[0];
                        packetBuffer[3] = commandByteBuffer[1];

                        byte[] localByteBuffer = new byte[packetFullSize - 4];
                        fileHandleIO_.Read(fsBinarySource_, packetFullSize - 4, localByteBuffer);
                        Array.Copy(localByteBuffer, 0, packetBuffer, 4, packetFullSize - 4);
                    }
                    else if (packetType == Constants.PARTIAL_PACKET_TYPE.REPEAT_CORRUPT)
                    {
                        // REPEAT_CORRUPT becomes REPEAT before the CRC check and decoding, so
                        // later steps and the row label treat it as an ordinary repeat; its bytes
                        // come from the ring buffer, not the stream.
                        packetType = Constants.PARTIAL_PACKET_TYPE.REPEAT;
                        if (eventRecorder.EvHeader.fileVersion <= 1)
                            packetFullSize = 32;
                        else
                            packetFullSize = 16;

                        Array.Copy(prevTenthsBuffer, 0, packetBuffer, 0, packetFullSize);
                    }
                    else
                        fileHandleIO_.Read(fsBinarySource_, packetFullSize, packetBuffer);

                    // A failed CRC does not drop the packet: it is still decoded and written to
                    // the CSV flagged as corrupt, but it is kept out of the processed binary and
                    // does not update timePrev.
                    bool bCRCgood = CheckCRC(ref cCRC, ref packetBuffer, packetFullSize);
                    if (bCRCgood)
                    {
                        Array.Copy(packetBuffer, 2, testBytes, 0, 8);
                    }

                    // The decoded payload skips the two header bytes, and also the two length
                    // bytes for PARTIAL, and leaves out the last two bytes: a 108-byte FULL packet
                    // yields bytes 2 to 105, and a 42-byte PARTIAL yields bytes 4 to 39.
                    int buffLength = packetFullSize - 4;
                    if (packetType == Constants.PARTIAL_PACKET_TYPE.PARTIAL)
                        buffLength -= 2;

                    // Partial packets of 4 or 5 bytes give no payload and produce no row.
                    if (buffLength > 0)
                    {
                        byte[] localByteBuffer = new byte[buffLength];
                        int nAnalogOffset = 2;                
                        if (packetType == Constants.PARTIAL_PACKET_TYPE.PARTIAL)
                            nAnalogOffset += 2;
                        Array.Copy(packetBuffer, nAnalogOffset, localByteBuffer, 0, buffLength);

                        // GetRecorderData decodes the payload into eventRecorderData; when it
                        // fails, timePrev is advanced by the last interval instead and no row is
                        // written.
                        if(eventRecorder.GetRecorderData(ref eventRecorderData, packetType, bCRCgood, localByteBuffer))
                        {
                            try
                            {
                                // The DateTime constructor throws on out-of-range fields; the
                                // catch below then skips the time and distance update, but the row
                                // is still converted and written.
                                DateTime timeStamp = new DateTime((int)eventRecorderData.fra[0].rtcData.year,
                                                                  (int)eventRecorderData.fra[0].rtcData.month,
                                                                  (int)eventRecorderData.fra[0].rtcData.day,
                                                                  (int)eventRecorderData.fra[0].rtcData.hour,
                                                                  (int)eventRecorderData.fra[0].rtcData.min,
                                                                  (int)eventRecorderData.fra[0].rtcData.sec,
                                                                  (int)eventRecorderData.fra[0].rtcData.tenth);

                                if (bCRCgood)
                                {
                                    if (packetType == Constants.PARTIAL_PACKET_TYPE.FULL)
                                    {
                                        if (bUnknownFirstCmd == false)
                                        {
                                            bUnknownFirstCmd = true;  // just once will be enough to correct width

                                            // this is the first command, so correct the event recorder size
                                            // if it was wrong
                                            if(eventRecorder.EvHeader.fileVersion <= 1)
                                            {
                                                // Only the first good-CRC FULL packet is checked. If
                                                // the stream is more than one full packet past
                                                // offset 548 (548 + 136 = 684, 548 + 108 = 656),
                                                // scanning restarts at 548 and this packet is not
                                                // written; the flag is set first, so this restart
                                                // happens at most once.
                                                if(fsBinarySource_.Position > 684)
                                                {
                                                    fsBinarySource_.Position=548;
                                                    continue; //WE ARE WAY OFF somehow,
                                                }
                                            }
                                            else
                                            {
                                                if(fsBinarySource_.Position > 656)
                                                {
                                                    fsBinarySource_.Position=548;
                                                    continue; //WE ARE WAY OFF somehow,
                                                }
                                            }
                                        }
                                    }
                                    // The interval and previous time come only from good-CRC
                                    // packets, and the interval is reused when a later packet
                                    // fails to decode.
                                    timeTaken = timeStamp - timePrev;
                                    timePrev = timeStamp;
                                }

                                // elapsed time in hours
                                if (ticksPrev == 0)
                                    timeElapsed = 0f;
                                else
                                    timeElapsed = (timeStamp.Ticks - ticksPrev) / 3.6e10f;

                                // ticksPrev updates for every decoded packet whatever its CRC; the
                                // elapsed hours above are the tick difference divided by 3.6e10,
                                // the number of 100-nanosecond ticks in an hour.
                                ticksPrev = timeStamp.Ticks;

                                // Speed is divided by 10, multiplied by the elapsed hours and by
                                // 52800. A raw speed of 600 over one second (1e7 ticks, about
                                // 0.000278 h) adds 60 × 0.000278 × 52800 ≈ 880.
                                totalWeightedDistance += (float)(eventRecorderData.fra[0].speed / 10f * timeElapsed * 52800f);
                            }
                            catch (Exception e)
                            {
                                // Exceptions here are only written to the console.
                                System.Console.WriteLine(e.Message);
                            }
                            byte[] buffer = new byte[1];
                            int buffLen=0;
                            cNCorderCSV cNData = new cNCorderCSV();
                            // Rows from CRC-failed packets are marked corrupt in the list that
                            // PostProcessCSVForFRA rewrites.
                            if (!bCRCgood)
                                cNData.SetCorrupt();

                            // Convert returns the CSV row text, fills cNData for the list and
                            // supplies the processed binary bytes in buffer and buffLen; units are
                            // converted only when m_bConvertUnits and the metric setting are both
                            // on.
                            string sRow = eventRecorder.Convert(eventRecorderData,
                                                                out buffer,
                                                                out buffLen,
                                                                ref cNData,
                                                                lstAnalogInputSignals_,
                                                                lstDigitalSignals_,
                                                                NCFaultName,
                                                                NCDriverName,
                                                                totalWeightedDistance,
                                                                m_bConvertUnits && theSetting.evrMetric);

                            // Each row ends with the packet type name, with "Corruption " in front
                            // when the CRC failed, giving ",FULL" or ",Corruption PARTIAL".
                            csvFragment.WriteLine(sRow + (bCRCgood? "," + packetType.ToString() : (",Corruption " + packetType.ToString())));

                            gcConvertedCSVdata.Add(cNData);

                            // Only good-CRC packets reach the processed binary.
                            if (bCRCgood)
                                fsProcessedDest_.Write(buffer, 0, buffLen);
                        }
                        else
                        {
                            timePrev = timePrev + timeTaken;
                        }
                    }

                    // After this close, the split test at the top of the next pass opens the next
                    // fragment.
                    if (0 == (totalBytesRead % 750000) && 0 != totalBytesRead)
                    {
                        csvFragment.Close();
                    }
                }
            }

            // The units flag is read again before the stored rows are rewritten with
            // distance-remaining values and the list is released.
            m_bConvertUnits = IsConvertUnits();
            PostProcessCSVForFRA(gcConvertedCSVdata, m_bConvertUnits);
            gcConvertedCSVdata.Clear();
            if (null != csvFragment)
                csvFragment.Close();
        }



        #endregion Process NCorder Files Partial Packet Processing 


        #region Process File Variables and Methods

        #region standard packet handling routines
        /// <summary>
        /// Reads the 16-byte log header and the 528-byte configuration, copies both unchanged to
        /// the output, and appends the analog and digital signal counts before handing the data
        /// section to one of the packet converters.
        /// </summary>
        public void Process()
        {
            byte[] localBuffer    = new Byte[30];
            // Sized to hold the 528-byte configuration block as well as the header.
            byte[] dataBaseBuffer = new Byte[1100];

            // The plot arrays are reallocated on every call, so any previously loaded plot data is
            // replaced.
            MyXData                          = new double    [PLOT_MAX_TEMP               ];
            MyYData                          = new float     [MAX_DIGITAL_INPUTS , PLOT_MAX_TEMP];
            MyDigitalYData                   = new uint      [3, PLOT_MAX_TEMP            ];
            MyDistance                       = new float     [PLOT_MAX_TEMP               ];

            FileStream   opStream            = null              ;
            FileStream   logStream           = null              ;
            cFileHandle    fileHandleIO        = new cFileHandle() ;

            // Nothing runs unless both streams open, and the header bytes are mirrored to the
            // output in the order they are read.
            if (OpenFilesForProcessing(ref fileHandleIO, ref logStream, ref opStream))
            {
                fileHandleIO.Read(logStream, 16, dataBaseBuffer);
                fileHandleIO.Write(opStream, 16, dataBaseBuffer);
                

                // SetHeader checks the header and outputs EvrPacketSize; if it fails the user is
                // told, and both streams are still closed below.
                if (eventRecorder.SetHeader(out EvrPacketSize, dataBaseBuffer))  //packet size passed out
                {
                    fileHandleIO.Read(logStream, 528, dataBaseBuffer);//write config from logstream
                    fileHandleIO.Write(opStream, 528, dataBaseBuffer);
                    eventRecorder.SetConfigInfo(dataBaseBuffer);
                    // The firmware string is "820-" plus the first four configuration version
                    // characters; the database lookups use it, and its last four characters are
                    // parsed as a number.
                    m_sFWVersion = string.Format("820-{0}{1}{2}{3}",
                     (char)eventRecorder.EventRecorderConfig.fwVersion[0],
                    (char)eventRecorder.EventRecorderConfig.fwVersion[1],
                    (char)eventRecorder.EventRecorderConfig.fwVersion[2],
                    (char)eventRecorder.EventRecorderConfig.fwVersion[3]);
                    eventRecorder.SetFWVersion(m_sFWVersion);
                    eventRecorder.SetFWVersion(m_sFWVersion);

                    cNCorderSignalDAO cSig = new cNCorderSignalDAO();
                    // The analog list is the ANALOG_INPUT group followed by the EOT_ANALOG_INPUT
                    // records; the LOOKUP_ONLY group is kept separate and passed to the
                    // converters.
                    List <cNCorderSignalRecord> lstAnalogInputSignals = 
                        cSig.GetSignals(m_sFWVersion, WIDGET_GROUPS.WG_ANALOG_INPUT);
                    List <cNCorderSignalRecord> lstAnalogInputRecords = 
                        cSig.GetSignals(m_sFWVersion, WIDGET_GROUPS.WG_EOT_ANALOG_INPUT);
                    
                    List <cNCorderSignalRecord> lstAnalogRecords = 
                        cSig.GetSignals(m_sFWVersion, WIDGET_GROUPS.WG_LOOKUP_ONLY);

                    for (int iRecord = 0; iRecord<lstAnalogInputRecords.Count; iRecord++)
                        lstAnalogInputSignals.Add(lstAnalogInputRecords[iRecord]);

                    List <cNCorderSignalRecord> lstDigitalSignals = cSig.GetAllDigitalSignals(m_sFWVersion);

                    // The major version comes from the firmware string and the second version
                    // character, and eventRecorder is given the same value.
                    NcorderMajorVersion = GetNCorderMajorVersion(m_sFWVersion, 
                                                                 eventRecorder.EventRecorderConfig.fwVersion[1]);
                    eventRecorder.SetMajorVersion((int)NcorderMajorVersion);
                    // Used for fault arrays now
                    int OpMode = cSig.GetNCorderType(m_sFWVersion);

                    // Fault arrays for fault log decoding, now from DB
                    List <cNCorderFaultArrayRecord> NCFaultName = new List<cNCorderFaultArrayRecord>();
                    List <cNCorderFaultArrayRecord> NCDriverName = new List<cNCorderFaultArrayRecord>();
                    // The same four-digit parse as in ProcessPartialPackets; the result goes to
                    // ProcessFullPackets.
                    int temp = int.Parse(m_sFWVersion.Substring(m_sFWVersion.Length-4,4));
                    GetFaultArrays(temp, ref NCFaultName, ref NCDriverName, OpMode);




                    byte value = 0;
                    // Each count is written as one byte after the configuration block; when the
                    // database lists no signals, GetNumberAnalogSignals or GetNumberDigitalSignals
                    // supplies the count, which also goes into PlotParameters.
                    value =  (lstAnalogInputSignals.Count > 0) ? (byte)lstAnalogInputSignals.Count : GetNumberAnalogSignals()  ;
                    PlotParameters.nbrAnalogs   = value;
                    localBuffer[0]               =  value;
                    fileHandleIO.Write(opStream, 1, localBuffer);
                    value =  (lstDigitalSignals.Count > 0) ? (byte)lstDigitalSignals.Count : GetNumberDigitalSignals();
                    PlotParameters.nbrDigitals  = value;
                    localBuffer[0]               = value;
                    fileHandleIO.Write(opStream, 1, localBuffer);
                    //Show Progress

                    FormProgress frmProgress = new FormProgress();
                    frmProgress.SetInfo("Convert", "Converting BLI to PRO and CSV output files...");
                    frmProgress.Show(this);
                    frmProgress.ShowFlashWidgets(true);
                    frmProgress.SetThresholds(0,100);
                    // Sets the input to byte 544, the end of the 16-byte header plus the 528-byte
                    // configuration, where the data section starts.
                    ulong  position        = (ulong)(logStream.Length - logStream.Length); //0
                           position       += 544;
                    fileHandleIO.Seek(logStream, (long)position);
                
                    // The page version defaults to 1 when the database has no entry, and only
                    // version 3 selects partial packet processing.
                    int m_iPageVerson = 1;
                    // Configuration version characters 6 and 7 form the number used for the flash
                    // page and wheel resolution lookups; Convert.ToInt16 throws if they are not
                    // numeric.
                    string s2 = String.Format("{0}{1}", (char)eventRecorder.EventRecorderConfig.fwVersion[6], (char)eventRecorder.EventRecorderConfig.fwVersion[7]);
                    uint flashPageSize=0;
                    if (s2.Length > 0)
                    {
                        List <cNCorderFlashPageVersionRecord> lstPageVersion = 
                            m_DAO.GetFlashPageVersion(m_sFWVersion, Convert.ToInt16(s2));


                        if (lstPageVersion.Count > 0)
                        {
                            m_iPageVerson = lstPageVersion[0].iFlashVersion;
                            flashPageSize = lstPageVersion[0].iFlashPageSize;
                            frmProgress.SetFlashRange(flashPageSize.ToString() + "\r\n" + "NA" + "\r\n" + "NA" + "\r\n" + "NA");
                        }

                        WheelDiamResolution = WhatWheelResolution(m_sFWVersion,
                                                                  Convert.ToInt16(s2));
                    }
                    
                     
                    if (3 == m_iPageVerson)
                    {
                        ProcessPartialPackets(ref logStream, ref opStream, ref fileHandleIO, ref frmProgress, 
                        lstAnalogInputSignals, lstDigitalSignals, lstAnalogRecords, NcorderMajorVersion);
                    }
                    else
                    {
                    // The full packet path takes the fault arrays, recorder type, parsed version
                    // number and wheel resolution computed above.
                    ProcessFullPackets(ref logStream, 
                                       ref opStream, 
                                       lstAnalogInputSignals, 
                                       lstDigitalSignals, 
                                       NCFaultName, 
                                       NCDriverName,
                                       ref fileHandleIO,
                                       ref frmProgress,
                                       m_iPageVerson,
                                       OpMode,
                                       temp,
                                       WheelDiamResolution,
                                       lstAnalogRecords,
                                       NcorderMajorVersion);
                    }
                    this.Cursor = Cursors.Default;

                    frmProgress.Close();
                }
                else
                {
                    MessageBox.Show("Invalid log file. Header is wrong.",
                                    "File Processed",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Hand);
                }

                // Both streams are closed whether or not the header was valid.
                fileHandleIO.Close(logStream);
                fileHandleIO.Close(opStream);

                // The offer to plot is made even after a header failure, and it loads the file
                // named by saveFileDialog1.
                if (MessageBox.Show("Do you wish to plot the processed file?", "File Process", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    OpenEventRecorderLogFile(saveFileDialog1.FileName);
                }
            }
        }
        #endregion standard packet handling routines
        #region partial packet and CSV handling
        /// <summary>
        /// Rewrites the stored rows into a separate AR page CSV, replacing each row's distance with
        /// the distance left to the last row: if the last row holds 12.5 and a row holds 3.0, that
        /// row gets 9.5. Element 0 supplies the header and is not written as a row.
        /// </summary>
        private void PostProcessCSVForFRA(List<cNCorderCSV> NCorderCSVList_, 
                                          bool              bConvert_)
        {
            float                 fra1;
            StreamWriter csvFragment = null;

            char chNameSuffix     = '1';
            if (OpenCSVFilesForOutput(ref csvFragment, 
                                      chNameSuffix, 
                                      (int)FILE_PAGE_TYPE.AR))
            {
                string strHeader = NCorderCSVList_[0].GetHeader();
                csvFragment.Write(strHeader);

                Constants.SERIAL_SETTINGS theSetting;
                theSetting = theMainForm.GetSetupInfo();

                // The total is the distance of the last element, which is the header chunk itself
                // when there are no rows.
                float totalFra = NCorderCSVList_[NCorderCSVList_.Count-1].GetFRADistance();

                // With only the header chunk in the list, the file gets just the header.
                if (0 != NCorderCSVList_.Count - 1)
                {
                    for (int iPoint = 1;
                         iPoint < NCorderCSVList_.Count;
                         iPoint ++)
                    {
                        // A new AR fragment, with the same header, starts every 750000 rows by
                        // list index.
                        if (0 == (iPoint % 750000) && 0 != iPoint)
                        {
                            
                            csvFragment.Close();
                            chNameSuffix++;
                            if (false == OpenCSVFilesForOutput(ref csvFragment, 
                                                               chNameSuffix, 
                                                               (int)FILE_PAGE_TYPE.AR))
                            {
                                return;
                            }

                            // write the header out to the new file
                            csvFragment.Write(strHeader);

                        }

                        fra1 = totalFra - NCorderCSVList_[iPoint].GetFRADistance();
                        if (bConvert_)
                        {
                            // With conversion on and the metric setting set, the value is
                            // multiplied by 1.61 and stored as metric, so 9.5 becomes 15.295.
                            if (theSetting.evrMetric)
                            {
                                fra1 *= 1.61f;
                            }
                            NCorderCSVList_[iPoint].SetFRADistance(fra1, theSetting.evrMetric);
                        }
                        else
                        {
                            // Without conversion, the unit flag follows the current distance label
                            // set by GetUnitStrings.
                            if("km" == DistanceStr[0])
                                NCorderCSVList_[iPoint].SetFRADistance(fra1, true);
                            else
                                NCorderCSVList_[iPoint].SetFRADistance(fra1, false);
                        }

                        // write new row out with the FRA value reset
                        string strRow = NCorderCSVList_[iPoint].GetText();
                        csvFragment.WriteLine(strRow);
                    }
                }

                csvFragment.Close();
            }
        }
        #endregion partial packet and CSV handling
        /// <summary>
        /// Returns the plotted distance at the point last chosen by SetMarkers.
        /// </summary>
        public float GetDistanceselected()
        {
            return DistanceY1[MilePost.dataPointSelected];
        }

        /// <summary>
        /// These values make AdjustDistance return its input unchanged: direction 1, zero offsets
        /// and a rescale of 1.
        /// </summary>
        private void InitMilePostData()
        {
            MilePost.diameterRescale    = 1.0f;
            MilePost.plotWheelDiameter  = 0.0f;
            MilePost.distance           = 0.0f;
            MilePost.distanceSelected   = 0.0f;
            MilePost.dataPointSelected  = 0;
            MilePost.direction          = 1;
        }

        #region event handlers and their support routines

        /// <summary>
        /// Finds the first plotted point whose subset 0 X value is not below the clicked X,
        /// scanning from the start and stopping at RECORDS_PER_PLOT - 1, then marks that point and
        /// rebuilds the table.
        /// </summary>
        private void PESGraph_PeGraphHotSpot(object sender, Gigasoft.ProEssentials.EventArg.GraphHotSpotEventArgs e)
        {
            int temp=0;
            while (PESGraph.PeData.Xii[0, temp] < e.X)
            {
                temp++;
                if (temp >= RECORDS_PER_PLOT-1) 
                {
                    break;
                }
            }
            SetMarkers(temp, true);
        }

        /// <summary>
        /// Draws two dashed annotation lines at the point's X position, one labelled with distance
        /// and one with time, fills the value labels for the checked signals and, when asked,
        /// rebuilds the data table from that point.
        /// </summary>
        private void SetMarkers(int dataPt, bool adjustTableView)
        {
            // With the second marker enabled, annotation slots 1 and 4 are used instead of 0 and
            // 3.
            Int32 anIndex1 = Marker2Enabled ? 1 : 0;

            // Points outside the plotted range are ignored and nothing changes.
            if (dataPt >= RECORDS_PER_PLOT || dataPt < 0)
            {
               return;
            }

            Color myColour = Color.DarkOrange;

            MilePost.dataPointSelected = dataPt;
            PESGraph.PeAnnotation.Show = true;

            double dataSelectPtX    = PESGraph.PeData.Xii[0, dataPt];
            // The X values are OLE Automation dates and are converted to DateTime for the time
            // labels.
            DateTime dataSelectPtTime = DateTime.FromOADate(dataSelectPtX);
            
            PESGraph.PeAnnotation.Line.XAxis[anIndex1]         = dataSelectPtX;
            PESGraph.PeAnnotation.Line.XAxisType[anIndex1]     = Gigasoft.ProEssentials.Enums.LineAnnotationType.Dash;
            PESGraph.PeAnnotation.Line.XAxisColor[anIndex1]    = myColour;

            PESGraph.PeAnnotation.Line.XAxis[anIndex1+3]       = dataSelectPtX;
            PESGraph.PeAnnotation.Line.XAxisType[anIndex1+3]   = Gigasoft.ProEssentials.Enums.LineAnnotationType.Dash;
            PESGraph.PeAnnotation.Line.XAxisColor[anIndex1+3]  = Color.Blue;

            // The distance label uses two decimals and the distance unit, and the other slot
            // carries the time of day.
            PESGraph.PeAnnotation.Line.XAxisText[anIndex1]      = "|H" + DistanceY1[dataPt].ToString("0.00") + DistanceStr[0];
            PESGraph.PeAnnotation.Line.XAxisText[anIndex1+3]   = "|h \n" + dataSelectPtTime.ToString("HH:mm:ss");
            PESGraph.PeAnnotation.Line.XAxisColor[anIndex1+3]  = myColour;

            PESGraph.PeAnnotation.Line.XAxisInFront[anIndex1]  = Gigasoft.ProEssentials.Enums.AnnotationInFront.InFrontOnFourObjects;
            PESGraph.PeAnnotation.Line.XAxisInFront[1]        = Gigasoft.ProEssentials.Enums.AnnotationInFront.InFrontOnFourObjects;
            PESGraph.PeFunction.ReinitializeResetImage();


            string strPrev;

            if (adjustTableView)
            {
                // The table is rebuilt from the selected point onward, with at most 52 rows and
                // never past RECORDS_PER_PLOT.
                InitTableView();
            
                for (long i = 0; i < 52; i++)
                {
                    if ((dataPt + i) >= RECORDS_PER_PLOT)
                        break;
                    PopulateDataTable((int)i, PESGraph.PeData.Xii[0, (int)(dataPt + i)], dataPt);
                }

                RefreshDataGrid();
                
            }
            TableRowSelected = dataPt;

            CurrentDataNameLbl.Visible = true;
            CurrentDataValueLbl.Visible = true;

            CurrentDataNameLbl.Text  = "Date" + "\n" +
                                       "Time" + "\n" +
                                       "Speed (" + SpeedStr[0] + ")\n" +
                                       "Distance (" + DistanceStr[0] + ")\n"
                                       ;
            // Subset 0 is shown as speed, next to the selected point's date, time and distance.
            CurrentDataValueLbl.Text = string.Format("{0:d/M/yyyy}\n", dataSelectPtTime)  +                    
                                       string.Format("{0:HH:mm:ss.ff}\n",dataSelectPtTime) +
                                       PESGraph.PeData.Y[0, dataPt].ToString() + "\n" +
                                       DistanceY1[dataPt].ToString("0.00") + "\n"
                                       ;
            float temp = 0f;      
            strPrev="";
            // The loop starts at checked item 1 and reads the subset with the same index; the
            // check at the end stops it after index 15.
            for (int iChecked = 1; iChecked < PlotItemCheckedListBox.CheckedItems.Count; iChecked++)
            {

                // Values within ±0.001 of zero are shown as exactly 0.
                if(PESGraph.PeData.Y[iChecked, dataPt]< 0.001 && PESGraph.PeData.Y[iChecked, dataPt] > -0.001)
                {
                    temp = 0f;
                }
                else
                {
                    temp = PESGraph.PeData.Y[iChecked, dataPt];
                }
                // Subsets before FirstDigSubset are shown with one decimal, and later ones with
                // the default format.
                if(iChecked < FirstDigSubset)
                    strPrev = "0.0";
                else
                    strPrev = "";

                if("Throttle" ==PESGraph.PeString.SubsetLabels[iChecked])
                {
                    CurrentDataNameLbl.Text += PESGraph.PeString.SubsetLabels[iChecked] + "\n";
                    // The throttle text is looked up with the plotted value plus one.
                    CurrentDataValueLbl.Text += GetThrottleText((ushort)(temp+1)) + "\n";
                }
                else if("Brake Pipe" == PESGraph.PeString.SubsetLabels[iChecked] ||
                        "Brake Cylinder" == PESGraph.PeString.SubsetLabels[iChecked])
                {
                    CurrentDataNameLbl.Text += PESGraph.PeString.SubsetLabels[iChecked] + " (" + PressureStr[0] + ")\n";
                    CurrentDataValueLbl.Text += temp.ToString(strPrev) + "\n";
                }
                else
                {

                    CurrentDataNameLbl.Text += PESGraph.PeString.SubsetLabels[iChecked] + "\n";
                    CurrentDataValueLbl.Text += temp.ToString(strPrev) + "\n";
                }
                if(iChecked > 14)
                    break;
            }
            this.Refresh();
        }

        /// <summary>
        /// Each DataList entry becomes one grid row, with cells separated by ';'.
        /// </summary>
        private void RefreshDataGrid()
        {
            dataGridView.Rows.Clear();

            for (int i = 0; i < DataList.Count; i++)
            {
                string[] temp = DataList[i].Split(';');
                dataGridView.Rows.Add(temp);
            }        
        }

        #endregion event handlers and their support routines

        #endregion processing file variables and methods

        private long GetDataPointRange(int bytesToRead)
        {
            return 0;
        }

        private float CalcDistance()
        {
            return TotalDistance;
        }     
		
        #region routines exposed to the <FindForm> class
        /// <summary>
        /// These wrappers let the find form check, clear and read PlotItemCheckedListBox entries by
        /// index; the checked state comes back as 0 for unchecked, 1 for checked and 2 for
        /// indeterminate.
        /// </summary>
        public void SetPlotSignals (int sig)
        {
            PlotItemCheckedListBox.SetItemChecked(sig, true);
        }

        public void ClearPlotSignals (int sig)
        {
            PlotItemCheckedListBox.SetItemChecked (sig,false);
        }

        public string GetPlotStrings(int item)
        {
            return PlotItemCheckedListBox.Items[item].ToString();
        }

        public int GetNumberPlotSignals()
        {
            return PlotItemCheckedListBox.Items.Count;
        }

        public int GetPlotSignalCheckedState(int item)
        {
            return (int)PlotItemCheckedListBox.GetItemCheckState(item);
        }

        #endregion  routines exposed to the <FindForm> class
        /// <summary>
        /// Sets the distance, speed and pressure label strings used by the marker display and by
        /// PostProcessCSVForFRA.
        /// </summary>
        private void GetUnitStrings(bool metric, byte pressUnits, int iNCorderMajorVerson_, List <cNCorderSignalRecord> lstSignalAnalog_, List <cNCorderSignalRecord> lstSignalLookup_)
        {
            // For major version 4, the pressure unit comes from the brake pipe signal
            // and the distance and speed units from the speed signal.
            // Otherwise the configuration dictates the units
            #region signal based unit detection
            if (4 == iNCorderMajorVerson_)
            {
               
                // find and merely get the pressure unit from the widget
                for (int iCount = 0; iCount < lstSignalAnalog_.Count; iCount ++)
                {
                    // The description is matched case-insensitively; the first "brake pipe" signal
                    // supplies the pressure unit, and if there is none PressureStr keeps its
                    // value.
                    if ("brake pipe" == lstSignalAnalog_[iCount].sDesc.ToLower())
                    {
                        PressureStr[0] = lstSignalAnalog_[iCount].sUnit;
                        break;
                    }
                }

                // find the speed unit for the distance and speed units
                for (int iCount = 0; iCount < lstSignalLookup_.Count; iCount ++)
                {
                    // Every "speed" lookup signal is applied with no early exit, so the last one
                    // wins: "mph" gives miles and inches, and any other unit gives km and mm. With
                    // no speed signal the distance and speed strings keep their values.
                    if ("speed" == lstSignalLookup_[iCount].sDesc.ToLower())
                    {
                        if ("mph" == lstSignalLookup_[iCount].sUnit.ToLower())
                        {
                            DistanceStr[0] = "mi";
                            DistanceStr[1] = "in";
                            SpeedStr[0] = "mi/hr";

                        }
                        else
                        {
                            DistanceStr[0] = "km";
                            DistanceStr[1] = "mm";
                            SpeedStr[0] = "km/hr";
                        }
                    }
                }
                // For major version 4 the metric and pressUnits arguments are not used.
                return;
            }
            #endregion END signal based unit detection

            #region configuration based unit detection
            if (metric)
            {
                DistanceStr[0] = "km";
                DistanceStr[1] = "mm";
                SpeedStr[0]    = "km/hr";
            }
            else
            {
                DistanceStr[0] = "mi";
                DistanceStr[1] = "in";
                SpeedStr[0]    = "mi/hr";
            }

            // Only the KPA setting gives kPa; any other value gives psi.
            if (pressUnits == (byte)CONFIG_PRESSURE_UNITS.KPA)
                PressureStr[0] = "kPa";
            else
                PressureStr[0] = "psi";

            #endregion END configuration based unit detection

        }



        #region find methods 

        /// <summary>
        /// Maps a raw distance to milepost distance: direction -1, distanceSelected 10, distance
        /// 100 and rescale 1 turn 12 into -1 × (12 - 10) + 100 = 98.
        /// </summary>
        private float AdjustDistance(float distance)
        {
            distance = MilePost.direction * (distance - MilePost.distanceSelected) + MilePost.distance;
            distance *= (float)MilePost.diameterRescale;
            return distance;
        }

        /// <summary>
        /// Searches backward from the point before iDataPoint_ for the first point where the first
        /// criterion's signal meets its threshold and CheckNextEventCondition accepts the rest; on
        /// success the marker moves there and true is returned.
        /// </summary>
        public bool FindAnalogEventReverse(Constants.FIND_PARAMETERS[] findParameter_, ref Int32 iDataPoint_)
        {
            bool bFound = false;
            Int32 iOriginalIndex = iDataPoint_;
            // The start is clamped at 0, so from point 0 only point 0 itself is tested.
            iDataPoint_--;
            if (iDataPoint_ < 0)
                iDataPoint_ = 0;

            // With null criteria or a first signal of -1, false is returned and iDataPoint_ keeps
            // its moved-back value.
            if (null == findParameter_)
            {
                MessageBox.Show("No search criteria.",
                                "Find",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
            }
            else if (-1 != findParameter_[0].item.signal)
            {
                // ABOVE matches values greater than or equal to the threshold, and any other
                // threshold matches values less than or equal to it.
                if ((int)FIND_THRESHOLD.ABOVE == findParameter_[0].item.threshold)
                {
                    while (iDataPoint_ > -1)
                    {
                        if (MyYData[findParameter_[0].item.signal, iDataPoint_] >= findParameter_[0].item.value)
                        {
                                if (CheckNextEventCondition(findParameter_, iDataPoint_))
                                {
                                    bFound = true;
                                    break;
                                }

                            iDataPoint_--;
                            continue;
                        }
                        iDataPoint_--;
                    }
                }
                else
                {
                    while (iDataPoint_ > -1)
                    {
                        if (MyYData[findParameter_[0].item.signal, iDataPoint_] <= findParameter_[0].item.value)
                        {
                            if (CheckNextEventCondition(findParameter_, iDataPoint_))
                            {
                                bFound = true;
                                break;
                            }
                            else
                                iDataPoint_--;

                        }
                        else
                        {
                            iDataPoint_--;
                        }
                    }
                }

                // Running past point 0 reports that no more events match and restores the caller's
                // index.
                if (iDataPoint_ < 0)
                {
                    MessageBox.Show("No more events that match search criteria.",
                                    "Find",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Exclamation);
                    iDataPoint_ = iOriginalIndex;
                    bFound = false;
                }
                else if (bFound)
                {
                    // A found point is marked without rebuilding the table.
                    SetMarkers(iDataPoint_, false);
                }
                else
                {
                    MessageBox.Show("No events match all the search criteria.",
                                    "Find",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Exclamation);
                    iDataPoint_ = iOriginalIndex;
                }
            }
            return bFound;
        }
        #endregion find methods

        #region button1_7_Click
        /// <summary>
        /// Restores the file pointer saved in EventRecorderPrevFilePointer, runs button1_Click_1,
        /// and then redraws annotation slot 0 with the selected point's distance.
        /// </summary>
        public void button7_Click(object sender, System.EventArgs e)
        {
            EventRecorderFilePointer = EventRecorderPrevFilePointer;
            button1_Click_1(null, null);
            PESGraph.PeAnnotation.Show = true;
            PESGraph.PeAnnotation.Line.XAxisText[0] = "|H" + DistanceY1[MilePost.dataPointSelected].ToString("0.00") + DistanceStr[0];
            PESGraph.PeFunction.ReinitializeResetImage();
            this.Refresh();
        }
        #endregion button1_7_Click
    }
}
