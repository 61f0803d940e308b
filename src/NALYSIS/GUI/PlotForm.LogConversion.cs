/*
 * Converts a binary event-recorder log into a processed binary file and two CSV files, then offers
 * to plot the result. button3_Click_1 copies the 16-byte header and the 528-byte configuration
 * block. It then looks up signal and fault-array descriptions for the recorder's firmware through
 * the data-access classes. For each packet that SetRecorderData accepts, it writes one record to
 * the processed file and one to the CSV file. Each accepted packet also becomes a cNCorderCSV
 * entry in a list, which PostProcessCSVForFRA walks twice after the loop to recompute distances
 * and write the _FRA.csv file. The handler shares form state with the rest of PlotForm, such as
 * eventRecorder, fhandle, TotalDistance and the tempLocoId, tempWheelDia and tempPpr fields that
 * hold the previous packet's values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using Gigasoft.ProEssentials.Enums;

using STRUCTARRAY;
using ERRORCHECK;
using NALYSIS.FileIO;

using NALYSIS.DataAccessLayer;

namespace NALYSIS.GUI
{
    public partial class PlotForm : Form
    {
        /// <summary>
        /// Cancelling either dialog before the loop returns without output. Once both dialogs pass,
        /// the .pro file is opened at the chosen path, while the .csv and _FRA.csv files are always
        /// created beside the source log, not beside the chosen .pro file.
        /// </summary>
        public void button3_Click_1(System.Object sender, System.EventArgs e)
        {
            System.IO.FileStream srcFile = null;
            System.IO.FileStream destFile = null;
            DateTime thisTime;
            float deltaHeader;
            // Zero means no valid packet has been seen yet, so the first valid packet gets a zero
            // time delta and adds no distance.
            long thisTimeTicks = 0;

            int EventRecorderErrorCount = 0;
            int i;
            // Stays true until the first valid packet, so the change check does not compare
            // against tempLocoId, tempWheelDia and tempPpr values left over from an earlier
            // conversion.
            bool fileStart = true;
            byte temp = 0;

            // Scratch buffer for every field written to the .pro file. Each record replaces it
            // with the array returned by StructToByteArray, so the later field writes in that
            // record use that array.
            byte[] byteArray = new byte[30];
            // Large enough for the 16-byte header and the 528-byte configuration block, which are
            // read into it in turn.
            byte[] arrayData = new byte[1100];
            cErrorCheck crcCheck = new cErrorCheck();

            //
            //	initialize data arrays
            //
            MyXData = new double[PLOT_MAX_TEMP];
            // These plot arrays are only reset here; this handler does not fill them.
            MyYData = new float[MAX_DIGITAL_INPUTS, PLOT_MAX_TEMP];
            MyDigitalYData = new UInt32[3, PLOT_MAX_TEMP];
            MyDistance = new float[PLOT_MAX_TEMP];


            /* Log File Open */
            openFileDialog1.Filter = "BLI|*.bli|BIN|*.bin";
            openFileDialog1.FileName = "";
            openFileDialog1.Title = "Log File";
            if (openFileDialog1.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            /* Open the Source File */
            if (false == fhandle.Open(openFileDialog1.FileName, out srcFile, 2))
            {
                MessageBox.Show("File " + openFileDialog1.FileName + " could not be opened", "File Process", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            string extension = System.IO.Path.GetExtension(openFileDialog1.FileName);
            //open the destination file
            string processedLogFileName = openFileDialog1.FileName.Substring(0, openFileDialog1.FileName.Length - extension.Length);
            processedLogFileName += ".pro";
            saveFileDialog1.Filter = "Processed File (*.pro)|*.pro";
            saveFileDialog1.FileName = processedLogFileName;
            saveFileDialog1.Title = "Log Processed File";
            if (saveFileDialog1.ShowDialog() != DialogResult.OK)
            {
                return;
            }


            if (false == fhandle.Open(saveFileDialog1.FileName, out destFile, 0))
            {
                MessageBox.Show("Could not open Processed File", "File Filter", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            extension = System.IO.Path.GetExtension(openFileDialog1.FileName);
            string csvLogFileName = openFileDialog1.FileName.Substring(0, openFileDialog1.FileName.Length - extension.Length);
            csvLogFileName += ".csv";

            StreamWriter csvFile;
            StreamWriter csvFilePostProcess;
            string processedFileName2 = openFileDialog1.FileName.Substring(0, openFileDialog1.FileName.Length - extension.Length);
            processedFileName2 += "_FRA.csv";
            try
            {
                csvFile = new StreamWriter(csvLogFileName);
                csvFilePostProcess = new StreamWriter(processedFileName2);
            }
            catch (Exception)
            {
                MessageBox.Show("Cannot open file\n" + csvLogFileName, "File Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            /* Clone EVR Header to new file */
            fhandle.Read(srcFile, 16, arrayData);
            // The header is copied to the .pro file before it is validated, so an invalid log
            // still leaves a 16-byte .pro file behind.
            fhandle.Write(destFile, 16, arrayData);
            // SetHeader also yields EvrPacketSize, which sizes every packet read in the loop. On
            // failure, the source, .pro and both CSV writers are closed before returning.
            if (eventRecorder.SetHeader(out EvrPacketSize, arrayData) == false)
            {
                MessageBox.Show("File Error, are you sure this is a valid log file?", "File Processed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                fhandle.Close(srcFile);
                fhandle.Close(destFile);
                csvFile.Close();
                csvFilePostProcess.Close();
                return;
            }

            /* Clone EVR Configuration to new file */
            fhandle.Read(srcFile, 528, arrayData);
            fhandle.Write(destFile, 528, arrayData);
            // The configuration block supplies the analogArray and digArray bit masks and the
            // fwVersion bytes that the code below uses.
            eventRecorder.SetConfigInfo(arrayData);
            // The spare names are looked up through the configured descriptors below.
            eventRecorder.PopulateAnalogInSpareList();
            eventRecorder.PopulateDigitalInSpareList();
            PlotParameters.nbrDigitals = 50;    // by default set to 50 digital signals so we can continue with plotting and just show no data

            //check if using database NCORDER signal & digital descriptions
            m_sFWVersion = string.Format("{0}{1}{2}{3}", (char)eventRecorder.EventRecorderConfig.fwVersion[0],
                (char)eventRecorder.EventRecorderConfig.fwVersion[1],
                (char)eventRecorder.EventRecorderConfig.fwVersion[2],
                (char)eventRecorder.EventRecorderConfig.fwVersion[3]);

            // The four fwVersion bytes are taken as characters and form the lookup key after the
            // prefix. For example, the characters '0','3','4','2' give 820-0342.
            m_sFWVersion = "820-" + m_sFWVersion;

            // m_bConvertUnits decides, further down, whether speed, distance and wheel diameter
            // are scaled when theMainForm.EvrMetric is set.
            m_bConvertUnits = IsConvertUnits();

            DataAccessLayer.cNCorderSignalDAO cNCorderSignals = new DataAccessLayer.cNCorderSignalDAO();
            // Descriptors of both analog widget groups are merged, with the analog-input group
            // first. A descriptor's list position is the index j that the record loop pairs with
            // the j-th emitted analog slot.
            List<DataAccessLayer.cNCorderSignalRecord> NCorderSignals = cNCorderSignals.GetSignals(m_sFWVersion, DataAccessLayer.WIDGET_GROUPS.WG_ANALOG_INPUT);
            List<DataAccessLayer.cNCorderSignalRecord> NCorderSignals_EOT = cNCorderSignals.GetSignals(m_sFWVersion, DataAccessLayer.WIDGET_GROUPS.WG_EOT_ANALOG_INPUT);
            for (int i_iter = 0; i_iter < NCorderSignals_EOT.Count; ++i_iter)
            {
                NCorderSignals.Add(NCorderSignals_EOT[i_iter]);
            }

            // When this list is non-empty, its count sets the number of digital columns and the
            // number of bits written per record.
            List<DataAccessLayer.cNCorderSignalRecord> NCorderDigitalSignals = cNCorderSignals.GetAllDigitalSignals(m_sFWVersion);

            int nNCorderType = cNCorderSignals.GetNCorderType(m_sFWVersion);

            DataAccessLayer.cNCorderFaultArrayDAO cNCorderFaultArray = new DataAccessLayer.cNCorderFaultArrayDAO();
            List<DataAccessLayer.cNCorderFaultArrayRecord> Indexes = new List<DataAccessLayer.cNCorderFaultArrayRecord>();
            List<DataAccessLayer.cNCorderFaultArrayRecord> Values = new List<DataAccessLayer.cNCorderFaultArrayRecord>();

            // Parses the last four characters of the key, so 820-0342 gives 342. int.Parse throws
            // on non-digit characters, and nothing here catches it. Version 342, or NCorder type
            // 303, is then treated as 303.
            int nFwVersion = int.Parse(m_sFWVersion.Substring(m_sFWVersion.Length - 4, 4));
            if (nFwVersion == 342 || nNCorderType == 303)
                nFwVersion = 303;

            bool isArb = false;

            // For these cases the fault arrays are first looked up by firmware version. isArb
            // records whether that lookup found any index rows; if it found none, both lists are
            // fetched again by NCorder type. So version 249 with no version-specific index rows
            // ends up with the lists for nNCorderType.
            if (nNCorderType == 999 || nFwVersion == 303 || nFwVersion == 249)
            {
                Indexes = cNCorderFaultArray.GetFaultArray(nFwVersion, 1);
                Values = cNCorderFaultArray.GetFaultArray(nFwVersion, 2);
                if (Indexes.Count > 0)
                    isArb = true;
            }
            if (!isArb)
            {
                Indexes = cNCorderFaultArray.GetFaultArray(nNCorderType, 1);
                Values = cNCorderFaultArray.GetFaultArray(nNCorderType, 2);
            }
            // Column counts come from the database when it has descriptors, otherwise from the
            // form's own count. Each count is written to the .pro file as one byte, directly after
            // the configuration block.
            PlotParameters.nbrAnalogs = NCorderSignals.Count > 0 ? (byte)(NCorderSignals.Count) : GetNumberAnalogSignals();
            temp = (byte)PlotParameters.nbrAnalogs;
            byteArray[0] = temp;
            fhandle.Write(destFile, 1, byteArray);

            PlotParameters.nbrDigitals = NCorderDigitalSignals.Count > 0 ? (byte)(NCorderDigitalSignals.Count) : GetNumberDigitalSignals();
            temp = (byte)PlotParameters.nbrDigitals;
            byteArray[0] = temp;
            fhandle.Write(destFile, 1, byteArray);

            TotalDistance = 0F;
            thisTimeTicks = 0;
            progressBarPanel.Top = 250;
            progressBarPanel.Left = 350;
            progressBarPanel.Width = 825;
            progressBarPanel.Visible = true;
            // Reading starts at the last PercentProcess percent of the file, rounded down to a
            // whole packet and offset by the 544 bytes of header and configuration. Example: a
            // 10,000-byte file, PercentProcess 50 and 100-byte packets give 10,000 - 5,000 =
            // 5,000, which stays 5,000 after rounding, plus 544 gives 5,544. With PercentProcess
            // 100 the start is 0 + 544, the first packet.
            UInt64 PercentPosition = (UInt64)srcFile.Length - (UInt64)(srcFile.Length * PercentProcess) / 100;
            // Expected number of packets in that range, used only for the progress percentage; it
            // is 50 in the example above.
            float EvrPackRemaining = ((srcFile.Length * PercentProcess) / 100) / (UInt16)EvrPacketSize;
            float EvrPackProcessed = 0;
            PercentPosition = (PercentPosition / (UInt16)EvrPacketSize) * (UInt16)EvrPacketSize + (UInt64)544;
            fhandle.Seek(srcFile, (long)PercentPosition);

            string headerCSV = "Date/Time,";

            // With database descriptors there is one column per descriptor, in list order. This is
            // the same order in which the loop pairs descriptors with values.
            if (NCorderSignals.Count > 0)
            {
                for (int i_iter = 1; i_iter < PlotParameters.nbrAnalogs + 1; ++i_iter)
                {
                    if (i_iter - 1 < NCorderSignals.Count)
                    {
                        headerCSV += NCorderSignals[i_iter - 1].sDesc;
                        headerCSV += ",";
                    }
                }
            }
            else
            {
                // Without descriptors, one column is added for each bit set in the two 16-bit
                // configuration words. For example, bit 3 of analogArray[1] names slot 1 × 16 + 3
                // = 19.
                for (i = 0; i < 2; i++)
                {
                    for (int j = 0; j < 16; j++)
                    {
                        if ((eventRecorder.EventRecorderConfig.analogArray[i] & (1 << j)) != 0)
                        {
                            // do comma delimited file
                            headerCSV += GetEvrAnalogSignalName((i * 16) + j);
                            headerCSV += ",";
                        }
                    }
                }
            }

            if (NCorderDigitalSignals.Count > 0)
            {
                for (int i_iter = 0; i_iter < NCorderDigitalSignals.Count; ++i_iter)
                {
                    headerCSV += NCorderDigitalSignals[i_iter].sDesc;
                    headerCSV += ",";
                }
            }
            else
            {
                // Without digital descriptors, names are looked up by index 0 to nbrDigitals - 1,
                // not by configuration bits.
                for (int i_iter = PlotParameters.nbrAnalogs + 1; i_iter < (PlotParameters.nbrAnalogs + PlotParameters.nbrDigitals + 1); ++i_iter)
                {
                    headerCSV += GetEvrDigitalSignalName(i_iter - (PlotParameters.nbrAnalogs + 1));
                    headerCSV += ",";
                }
            }

                headerCSV += "SPEED,";
                if (theMainForm != null)
                    headerCSV += "DIST,";

            // The FRA header copies the CSV header up to this point and adds two distance columns.
            // These are filled through SetFRADistance and SetOriginalDistance for each entry.
            string headerCSVPostProcess = headerCSV + "DIST (ft),OrigDist (Cnt),";

                headerCSV += "Wheel Dia,";
                headerCSVPostProcess += "Wheel Dia,";
                headerCSV += "PPR,";
                headerCSVPostProcess += "PPR,";
                headerCSV += "Loco Id,";
                headerCSVPostProcess += "Loco Id,";
                headerCSV += "\r\n";
                headerCSVPostProcess += "\r\n";

                csvFile.Write(headerCSV);
                // a list of the records as CSV to write out to the csvFilePostProcess file at the
                // end to make sure they have the correct distance and float maths appied
                // as this requires we hit records have have the same timestamps.

                List<cNCorderCSV> NCorderCSVList = new List<cNCorderCSV>();
                // The header is stored as list element 0. PostProcessCSVForFRA takes its header
                // from that element and starts both passes at index 1.
                cNCorderCSV NCorderHeaderCSV = new cNCorderCSV();
                NCorderHeaderCSV.Concatenate(true, headerCSVPostProcess);
                NCorderCSVList.Add(NCorderHeaderCSV);

            /* Perform the processing */
            int iteration = 0;


            // Each iteration reads exactly one packet of EvrPacketSize bytes into a fresh buffer.
            while (srcFile.Position < srcFile.Length)
            {
                byte[] recData = new byte[EvrPacketSize];

                fhandle.Read(srcFile, EvrPacketSize, recData);

                PercentComplete = (float)((float)(EvrPackProcessed++ / EvrPackRemaining) * 100.0);
                // The progress bar is refreshed only every 100 packets, with the percentage capped
                // at 100.
                if ((iteration++ % 100) == 0)
                {
                    if (PercentComplete > 100)
                        PercentComplete = 100;
                    updateProgressBar.Value = (int)PercentComplete;
                    updateProgressBar.Refresh();
                }

                // SetRecorderData parses the packet into EventRecorderData. A result of 1 is
                // counted as an error and shown after the loop, 2 skips the packet without
                // counting it, and any other value processes it.
                int err = eventRecorder.SetRecorderData(ref crcCheck, recData);
                if (err == 1)
                    EventRecorderErrorCount++;
                else if (err != 2)
                {
                cNCorderCSV NCorderCSV = new cNCorderCSV();

                // DateTime accepts milliseconds only from 0 to 999, so an out-of-range tenth field
                // is zeroed instead of causing a throw.
                if (eventRecorder.EventRecorderData.fra[0].rtcData.tenth >= 1000)
                {
                    eventRecorder.EventRecorderData.fra[0].rtcData.tenth = 0;
                }
                try {
                // An impossible date, such as month 0, throws. The catch then skips the packet
                // with continue, leaving thisTimeTicks, TotalDistance and the previous-packet
                // values unchanged.
                thisTime = new DateTime(eventRecorder.EventRecorderData.fra[0].rtcData.year,
                    eventRecorder.EventRecorderData.fra[0].rtcData.month,
                    eventRecorder.EventRecorderData.fra[0].rtcData.day,
                    eventRecorder.EventRecorderData.fra[0].rtcData.hour,
                    eventRecorder.EventRecorderData.fra[0].rtcData.min,
                    eventRecorder.EventRecorderData.fra[0].rtcData.sec,
                    eventRecorder.EventRecorderData.fra[0].rtcData.tenth);

                // The delta is the time since the previous valid packet, in hours. Two packets 0.5
                // s apart differ by 5,000,000 ticks, and 5,000,000 / 36,000,000,000 ticks per hour
                // is about 0.000139.
                if (thisTimeTicks == 0)
                    deltaHeader = 0;
                        else
                            deltaHeader = (float)(thisTime.Ticks - thisTimeTicks) / TimeSpan.TicksPerHour;	/* The time in hours */
					thisTimeTicks = thisTime.Ticks;

                        // Speed is stored in tenths, so a raw 600 counts as 60.0. 60.0 × 0.000139
                        // × 52800 adds about 440 to TotalDistance, which the CSV later divides by
                        // 52800 again.
                        TotalDistance += (((float)eventRecorder.EventRecorderData.fra[0].speed / 10.0f) * (float)deltaHeader) * 52800.0f;

                    }
                    catch (Exception)
                    {
                        continue;
                    }
                    //	this test detects a change in the wheel diameter or ppr
                    byte[] s = new byte[10];
                    // s becomes a zero-padded copy of the packet's loco id: the low byte of each
                    // element, stopping after the first zero byte.
                    Array.Clear(s, 0, s.Length);
                    for (int i_iter = 0; i_iter < eventRecorder.EventRecorderData.fra[0].locoId.Length; ++i_iter)
                    {
                        s[i_iter] = ((byte)(eventRecorder.EventRecorderData.fra[0].locoId[i_iter] & 0xFF));
                        if (s[i_iter] == 0x00)
                            break;
                    }

                    // From the second valid packet on, a change of loco id, wheel diameter or PPR
                    // against the previous packet shows warnings with the packet time and the
                    // previous value. The inner loop breaks after the first mismatch, so the
                    // warnings appear at most once per packet.
                    if (fileStart == false)
                    {
                        for (int i_iter = 0; i_iter < eventRecorder.EventRecorderData.fra[0].locoId.Length; ++i_iter)
                        {
                            if (Encoding.ASCII.GetString(tempLocoId) != Encoding.ASCII.GetString(s) || tempWheelDia != (eventRecorder.EventRecorderData.fra[0].wheelDia) || tempPpr != (eventRecorder.EventRecorderData.fra[0].ppr))
                            {
                                if (eventRecorder.EventRecorderData.fra[0].rtcData.tenth >= 1000)
                                {
                                    eventRecorder.EventRecorderData.fra[0].rtcData.tenth = 0;
                                }
                                try
                                {

                                thisTime = new DateTime(eventRecorder.EventRecorderData.fra[0].rtcData.year,
                                    eventRecorder.EventRecorderData.fra[0].rtcData.month,
                                    eventRecorder.EventRecorderData.fra[0].rtcData.day,
                                    eventRecorder.EventRecorderData.fra[0].rtcData.hour,
                                    eventRecorder.EventRecorderData.fra[0].rtcData.min,
                                    eventRecorder.EventRecorderData.fra[0].rtcData.sec,
                                    eventRecorder.EventRecorderData.fra[0].rtcData.tenth);
                                }
                                catch (Exception)
                                {
                                    // If the date cannot be built here, the check ends without
                                    // showing any warning.
                                    break;
                                }
                                // The previous diameter is shown divided by 10 with an "in"
                                // suffix; for example, a stored 400 displays as 40in.
                                if (tempWheelDia != (eventRecorder.EventRecorderData.fra[0].wheelDia))
                                    MessageBox.Show(String.Format("{0:d/M/yyyy  HH:mm:ss.ff}", thisTime) + "\nWheel Diameter has changed\nPrevious Diameter: " + (tempWheelDia / 10).ToString() + "in", "File Process", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                if (tempPpr != (eventRecorder.EventRecorderData.fra[0].ppr))
                                    MessageBox.Show(String.Format("{0:d/M/yyyy  HH:mm:ss.ff}", thisTime) + "\nPPR has changed\nPrevious PPR: " + tempPpr.ToString(), "File Process", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                            }
                        }
                    }
                    fileStart = false;
                    // The previous-packet values are refreshed for every valid packet, whether or
                    // not a change was reported. As a result, each change is reported only once.
                    Array.Clear(tempLocoId, 0, tempLocoId.Length);
                    for (int i_iter = 0; i_iter < eventRecorder.EventRecorderData.fra[0].locoId.Length; ++i_iter)
                    {
                        tempLocoId[i_iter] = ((byte)(eventRecorder.EventRecorderData.fra[0].locoId[i_iter] & 0xFF));
                        if (tempLocoId[i_iter] == 0x00)
                            break;
                    }
                    tempWheelDia = eventRecorder.EventRecorderData.fra[0].wheelDia;
                    tempPpr = eventRecorder.EventRecorderData.fra[0].ppr;

                    // Only frame 0 of the parsed packet is written.
                    for (int frame = 0; frame < 1; frame++)
                    {
                        // The rtcData struct is serialized, byte-swapped in 16-bit units and
                        // written as 26 bytes, which opens each .pro record. A full record is: 26
                        // bytes of time, 2 per analog, 1 per digital, then 2 speed, 4 distance, 2
                        // wheel diameter, 2 PPR, 5 loco id and 2 te bytes.
                        byteArray = StructArray.StructToByteArray(eventRecorder.EventRecorderData.fra[frame].rtcData);
                        byteArray = StructArray.SwapByteArray16(byteArray);
                        fhandle.Write(destFile, 26, byteArray);

                        // Both CSV outputs write the time in the current culture's default
                        // DateTime format, which drops the milliseconds.
                        csvFile.Write(thisTime);

                        csvFile.Write(",");
                        NCorderCSV.Concatenate(true, thisTime.ToString());

                        // divisor is declared once per record, so a value set by one slot carries
                        // over to later slots in the same record.
                        UInt16 divisor = 1;
                        // With descriptors, slots are emitted in order 0, 1, 2 and onward,
                        // regardless of the configuration mask, and the j-th descriptor converts
                        // the j-th slot. Emission stops once j reaches the descriptor count, so 20
                        // descriptors write slots 0 to 19.
                        if (NCorderSignals.Count > 0)
                        {
                            int j = 0;
                            for (i = 0; i < 2; i++)
                            {
                                for (int y = 0; y < 16; y++)
                                {
                                    // Each value goes to the .pro file big-endian and unchanged,
                                    // before 65535 is mapped to 0. So the .pro file keeps 65535
                                    // while the CSVs show 0.
                                    byteArray[0] = (byte)((eventRecorder.EventRecorderData.fra[frame].analogArray[y + (i * 16)] & 0xFF00) >> 8);
                                    byteArray[1] = (byte)(eventRecorder.EventRecorderData.fra[frame].analogArray[y + (i * 16)] & 0xFF);
                                    fhandle.Write(destFile, 2, byteArray);

                                    if (eventRecorder.EventRecorderData.fra[frame].analogArray[y + (i * 16)] == 65535)
                                        eventRecorder.EventRecorderData.fra[frame].analogArray[y + (i * 16)] = 0;

                                    // The lower-cased, trimmed descriptor picks the conversion.
                                    // throttle is written minus 1, water is read as signed, names
                                    // containing "flt array" become value/iDivisor followed by "="
                                    // and the fault text, and any other name is read as unsigned
                                    // and divided by iDivisor.
                                    string sDesc = NCorderSignals[j].sDesc.ToLower().Trim();
                                    if (sDesc == "throttle")
                                    {
                                        csvFile.Write(eventRecorder.EventRecorderData.fra[frame].analogArray[y + (i * 16)] - 1);
                                        NCorderCSV.Concatenate(true, (eventRecorder.EventRecorderData.fra[frame].analogArray[y + (i * 16)] - 1).ToString());
                                    }
                                    else if (sDesc == "water")
                                    {
                                        // Casting through Int16 turns large raw values negative:
                                        // 65,000 becomes -536, so with iDivisor 10 the CSV shows
                                        // -53.6.
                                        csvFile.Write((float)(Int16)eventRecorder.EventRecorderData.fra[frame].analogArray[y + (i * 16)] / (float)NCorderSignals[j].iDivisor);
                                        NCorderCSV.Concatenate(true, ((float)(Int16)eventRecorder.EventRecorderData.fra[frame].analogArray[y + (i * 16)] / (float)NCorderSignals[j].iDivisor).ToString());
                                    }
                                    else if (!sDesc.Contains("flt array"))
                                    {
                                        csvFile.Write((float)(UInt16)eventRecorder.EventRecorderData.fra[frame].analogArray[y + (i * 16)] / (float)NCorderSignals[j].iDivisor);
                                        NCorderCSV.Concatenate(true, ((float)(UInt16)eventRecorder.EventRecorderData.fra[frame].analogArray[y + (i * 16)] / (float)NCorderSignals[j].iDivisor).ToString());
                                    }
                                    else
                                    {
                                        string sFaultArrayDesc = GetFaultArrayDesc(sDesc,
                                            eventRecorder.EventRecorderData.fra[frame].analogArray[y + (i * 16)], Indexes, Values);

                                        csvFile.Write(((float)eventRecorder.EventRecorderData.fra[frame].analogArray[y + (i * 16)] / (float)NCorderSignals[j].iDivisor).ToString() + "=" + sFaultArrayDesc);
                                        NCorderCSV.Concatenate(true, ((float)eventRecorder.EventRecorderData.fra[frame].analogArray[y + (i * 16)] / (float)NCorderSignals[j].iDivisor).ToString() + "=" + sFaultArrayDesc);
                                    }

                                    csvFile.Write(",");

                                    ++j;
                                    // Setting y and i past their limits and then breaking leaves
                                    // both loops. i is the method-level variable, which the
                                    // following loops reset.
                                    if (j > (NCorderSignals.Count - 1))
                                    {
                                        y = 16;
                                        i = 2;
                                        break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            for (i = 0; i < 2; i++)
                            {
                                for (int j = 0; j < 16; j++)
                                {
                                    // Without descriptors, only slots whose configuration bit is
                                    // set are written, matching the header columns built earlier.
                                    if ((eventRecorder.EventRecorderConfig.analogArray[i] & (1 << j)) != 0)
                                    {
                                        byteArray[0] = (byte)((eventRecorder.EventRecorderData.fra[frame].analogArray[j + (i * 16)] & 0xFF00) >> 8);
                                        byteArray[1] = (byte)(eventRecorder.EventRecorderData.fra[frame].analogArray[j + (i * 16)] & 0xFF);
                                        fhandle.Write(destFile, 2, byteArray);

                                        if (eventRecorder.EventRecorderData.fra[frame].analogArray[j + (i * 16)] == 65535)
                                            eventRecorder.EventRecorderData.fra[frame].analogArray[j + (i * 16)] = 0;

                                        // Slots 0 and 1 of each word are divided by divisor. For
                                        // firmware 303 or 249, slot 16 uses 60 and the others use
                                        // 10; for other firmware divisor stays 1. A later slot 3,
                                        // 13 or 15 in the same record then uses whatever value the
                                        // last slot 0 or 1 set.
                                        if ((j == 0) || (j == 1))
                                        {
                                            if ((nFwVersion == 303) || (nFwVersion == 249))
                                            {
                                                if (j + i * 16 == 16)
                                                    divisor = 60;
                                                else
                                                    divisor = 10;
                                            }

                                            csvFile.Write((float)eventRecorder.EventRecorderData.fra[frame].analogArray[j + (i * 16)] / (float)divisor);
                                            NCorderCSV.Concatenate(true, ((float)eventRecorder.EventRecorderData.fra[frame].analogArray[j + (i * 16)] / (float)divisor).ToString());
                                        }
                                        else if ((j == 3) || (j == 13) || (j == 15))
                                        {
                                            csvFile.Write((float)eventRecorder.EventRecorderData.fra[frame].analogArray[j + (i * 16)] / (float)divisor);
                                            NCorderCSV.Concatenate(true, ((float)eventRecorder.EventRecorderData.fra[frame].analogArray[j + (i * 16)] / (float)divisor).ToString());
                                        }
                                        else if (j == 14)
                                        {
                                            // Slot 14 of each word is written minus 1, as an
                                            // integer.
                                            csvFile.Write(eventRecorder.EventRecorderData.fra[frame].analogArray[j + (i * 16)] - 1);
                                            NCorderCSV.Concatenate(true, (eventRecorder.EventRecorderData.fra[frame].analogArray[j + (i * 16)] - 1).ToString());
                                        }
                                        else
                                        {
                                            // Other slots are named by index. Names containing
                                            // "FaultAr" add "=" and the fault description after
                                            // the raw value; all other slots are written as plain
                                            // integers.
                                            string sDescName = GetEvrAnalogSignalName((i * 16) + j);

                                            if (sDescName.Contains("FaultAr"))
                                            {
                                                string sFaultArrayDesc = GetFaultArrayDesc(sDescName,
                                                    eventRecorder.EventRecorderData.fra[frame].analogArray[j + (i * 16)], Indexes, Values);

                                                csvFile.Write(eventRecorder.EventRecorderData.fra[frame].analogArray[j + (i * 16)].ToString() + "=" + sFaultArrayDesc);
                                                NCorderCSV.Concatenate(true, eventRecorder.EventRecorderData.fra[frame].analogArray[j + (i * 16)].ToString() + "=" + sFaultArrayDesc);
                                            }
                                            else
                                            {

                                                csvFile.Write((Int32)eventRecorder.EventRecorderData.fra[frame].analogArray[j + (i * 16)]);
                                                NCorderCSV.Concatenate(true, eventRecorder.EventRecorderData.fra[frame].analogArray[j + (i * 16)].ToString());
                                            }
                                        }

                                        csvFile.Write(",");
                                    }
                                }
                            }
                        }

                        // With descriptors, bits are taken from digArray[0] bit 0 upward, ignoring
                        // the configuration mask, until one bit per descriptor is written. With 20
                        // descriptors, that is all 16 bits of digArray[0] and bits 0 to 3 of
                        // digArray[1]. Each bit is one byte, 0 or 1, in the .pro file.
                        if (NCorderDigitalSignals.Count > 0)
                        {
                            int j = 0;
                            for (i = 0; i < 5; i++)
                            {
                                for (int y = 0; y < 16; y++)
                                {
                                    if ((eventRecorder.EventRecorderData.fra[frame].digArray[i] & (1 << y)) != 0)
                                    {
                                        byteArray[0] = 1;
                                    }
                                    else
                                    {
                                        byteArray[0] = 0;
                                    }
                                    fhandle.Write(destFile, 1, byteArray);
                                    csvFile.Write((Int32)byteArray[0]);
                                    csvFile.Write(",");
                                    NCorderCSV.Concatenate(true, byteArray[0].ToString());

                                    ++j;
                                    if (j > (NCorderDigitalSignals.Count - 1))
                                    {
                                        y = 16;
                                        i = 5;
                                        break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            for (i = 0; i < 5; i++)
                            {
                                for (int j = 0; j < 16; j++)
                                {
                                    // Without descriptors, only bits enabled in the configuration
                                    // are written.
                                    if ((eventRecorder.EventRecorderConfig.digArray[i] & (1 << j)) != 0)
                                    {
                                        if ((eventRecorder.EventRecorderData.fra[frame].digArray[i] & (1 << j)) != 0)
                                        {
                                            byteArray[0] = 1;
                                        }
                                        else
                                        {
                                            byteArray[0] = 0;
                                        }
                                        fhandle.Write(destFile, 1, byteArray);
                                        csvFile.Write((Int32)byteArray[0]);
                                        csvFile.Write(",");
                                        NCorderCSV.Concatenate(true, byteArray[0].ToString());
                                    }
                                }
                            }
                        }

                        //
                        //	CSV output speed and distance
                        //
                        int SpeedOut = 0;
                        float DistanceOut = 0;
                        int WheelDiaOut = 0;
                        // Scaling applies only when m_bConvertUnits and theMainForm.EvrMetric are
                        // both true. Speed uses integer maths, so a raw 600 becomes 600 × 1610 /
                        // 1000 = 966 and the CSV shows 96.6. A wheel diameter of 400 becomes 400 ×
                        // 254 / 100 = 1016.
                        if (m_bConvertUnits)
                        {
                            if (theMainForm.EvrMetric)
                            {
                                SpeedOut = eventRecorder.EventRecorderData.fra[frame].speed * 1610 / 1000;
                                DistanceOut = TotalDistance * 161f / 100f;
                                WheelDiaOut = eventRecorder.EventRecorderData.fra[frame].wheelDia * 254 / 100;
                            }
                            else
                            {
                                SpeedOut = eventRecorder.EventRecorderData.fra[frame].speed;
                                DistanceOut = TotalDistance;
                                WheelDiaOut = eventRecorder.EventRecorderData.fra[frame].wheelDia;
                            }
                        }
                        else
                        {
                            SpeedOut = eventRecorder.EventRecorderData.fra[frame].speed;
                            DistanceOut = TotalDistance;
                            WheelDiaOut = eventRecorder.EventRecorderData.fra[frame].wheelDia;
                        }

                        /* Speed */
                        byteArray[0] = (byte)(((UInt16)eventRecorder.EventRecorderData.fra[frame].speed & 0xFF00) >> 8);
                        byteArray[1] = (byte)((UInt16)eventRecorder.EventRecorderData.fra[frame].speed & 0xFF);
                        fhandle.Write(destFile, 2, byteArray);
                        //
                        //	csvFile speed, divide by 10 to get the 000.0
                        //
                        float ftemp = (float)(SpeedOut) / 10.0f;
                        csvFile.Write(ftemp);
                        csvFile.Write(",");
                        NCorderCSV.Concatenate(true, ftemp.ToString());

                        /* Distance */
                        byteArray[0] = (byte)(((UInt32)(eventRecorder.EventRecorderData.fra[frame].distance) & 0xFF000000) >> 24);
                        byteArray[1] = (byte)(((UInt32)(eventRecorder.EventRecorderData.fra[frame].distance) & 0x00FF0000) >> 16);
                        byteArray[2] = (byte)(((UInt32)(eventRecorder.EventRecorderData.fra[frame].distance) & 0x0000FF00) >> 8);
                        byteArray[3] = (byte)((UInt32)(eventRecorder.EventRecorderData.fra[frame].distance) & 0xFF);
                        // This stores the packet's raw distance in the FRA entry.
                        // PostProcessCSVForFRA later calls SetFRADistance again with the
                        // recomputed value.
                        NCorderCSV.SetFRADistance(eventRecorder.EventRecorderData.fra[frame].distance, m_bConvertUnits && theMainForm.EvrMetric);
                        fhandle.Write(destFile, 4, byteArray);
                        //
                        //	csvFile Distance
                        //
                        csvFile.Write((float)(DistanceOut) / 52800.0f);
                        csvFile.Write(",");
                        // PostProcessCSVForFRA uses this raw distance to find where segments end.
                        NCorderCSV.SetOriginalDistance(eventRecorder.EventRecorderData.fra[frame].distance);

                        /* Wheel Diameter */
                        byteArray[0] = (byte)(((UInt16)eventRecorder.EventRecorderData.fra[frame].wheelDia & 0xFF00) >> 8);
                        byteArray[1] = (byte)((UInt16)eventRecorder.EventRecorderData.fra[frame].wheelDia & 0xFF);
                        fhandle.Write(destFile, 2, byteArray);
                        csvFile.Write(WheelDiaOut);
                        csvFile.Write(",");
                        NCorderCSV.Concatenate(false, WheelDiaOut.ToString());


                        /* PPR */
                        byteArray[0] = (byte)(((UInt16)eventRecorder.EventRecorderData.fra[frame].ppr & 0xFF00) >> 8);
                        byteArray[1] = (byte)((UInt16)eventRecorder.EventRecorderData.fra[frame].ppr & 0xFF);
                        fhandle.Write(destFile, 2, byteArray);
                        csvFile.Write((Int32)eventRecorder.EventRecorderData.fra[frame].ppr);
                        csvFile.Write(",");
                        NCorderCSV.Concatenate(false, eventRecorder.EventRecorderData.fra[frame].ppr.ToString());

                        /* Loco Id */
                        byteArray[0] = (byte)eventRecorder.EventRecorderData.fra[frame].locoId[0];
                        byteArray[1] = (byte)eventRecorder.EventRecorderData.fra[frame].locoId[1];
                        byteArray[2] = (byte)eventRecorder.EventRecorderData.fra[frame].locoId[2];
                        byteArray[3] = (byte)eventRecorder.EventRecorderData.fra[frame].locoId[3];
                        byteArray[4] = (byte)eventRecorder.EventRecorderData.fra[frame].locoId[4];
                        byteArray[5] = (byte)0x00;
                        // The .pro file receives the five bytes of s, the zero-padded copy taken
                        // earlier.
                        fhandle.Write(destFile, 5, s);

                        string NCorderCSV_LocoId = "";
                        // For an id of '1','2','3', both outputs get 123; a letter such as 'A'
                        // (0x41) becomes 17. The loop stops after five bytes even if no zero byte
                        // is found.
                        for (int i_iter = 0; i_iter < 5 && s[i_iter] != 0x00; ++i_iter)
                        {
                            // Each id byte minus 0x30 is written as a number, up to the first NUL.
                            csvFile.Write(s[i_iter] - 0x30);
                            NCorderCSV_LocoId += (s[i_iter] - 0x30).ToString();
                        }

                        csvFile.Write(",");
                        NCorderCSV.Concatenate(false, NCorderCSV_LocoId);

                        // te goes to the .pro file only; no CSV column carries it.
                        byteArray[0] = (byte)(((UInt16)eventRecorder.EventRecorderData.fra[frame].te & 0xFF00) >> 8);
                        byteArray[1] = (byte)((UInt16)eventRecorder.EventRecorderData.fra[frame].te & 0xFF);
                        fhandle.Write(destFile, 2, byteArray);

                        csvFile.Write("\r\n");
                        // Every accepted packet's entry stays in memory until the loop ends,
                        // because the FRA distances need the whole sequence.
                        NCorderCSVList.Add(NCorderCSV);
                    }

                    updateProgressBar.Value = 100;
                    PercentCompleteLbl.Text = "100";
                    timer1.Enabled = false;
                }//	End of collecting processed data
            }		// End of complete processing

            Cursor = Cursors.Default;
            // The count covers only packets for which SetRecorderData returned 1.
            label5.Text = "Err Count: " + EventRecorderErrorCount.ToString();

            /* Close On going File */
            fhandle.Close(srcFile);
            fhandle.Close(destFile);
            //	cleanup
            csvFile.Close();
            // PostProcessCSVForFRA writes and closes the _FRA.csv writer, so it must run after the
            // loop has filled NCorderCSVList.
            PostProcessCSVForFRA(csvFilePostProcess, NCorderCSVList, m_bConvertUnits);
            NCorderCSVList.Clear();

            /* Load up graph? */
            DialogResult result = MessageBox.Show("Do you wish to plot the processed file", "File Process", MessageBoxButtons.YesNo);
            progressBarPanel.Visible = false;
            if (result == DialogResult.No)
            {
                return;
            }

            // If the user agrees, the .pro file just written is loaded for plotting.
            OpenEventRecorderLogFile(saveFileDialog1.FileName);


        }

        /// <summary>
        /// Writes the FRA CSV from the stored entries and replaces each entry's FRA distance with a
        /// value that counts down to the end of its segment. Pass 1 finds the segment end
        /// distances; pass 2 subtracts each step from the remaining total. Element 0 is the header;
        /// if it is the only element, just the header is written. The writer passed in is closed on
        /// return.
        /// </summary>
        private void PostProcessCSVForFRA(StreamWriter csvFilePostProcess_, List<cNCorderCSV> NCorderCSVList_, bool bConvert_)
        {
// set the header on the CSV file to write out
            string savedHeader = NCorderCSVList_[0].GetHeader();
            csvFilePostProcess_.Write(savedHeader);
    if (NCorderCSVList_.Count > 1)
    {
// look through the distance order records as we want to find where
// new streams of distances start and where they end
// we do this by looking at the distance de-reset markers and counters going down
                List<float> SplitStarts = new List<float>();


// pass1 identify the start/stop positions of the data and put into class data, so pass2 can do calcs.
        bool stoppedSoredeResetMarkerLastTime = false;
                // Segment ends are recorded as original distances. They are the entry before the
                // first of a run of reset entries (unless that is entry 1), and any entry whose
                // original distance is larger than the next entry's.
                for (int i = 1; i < NCorderCSVList_.Count; ++i)
                {
                    bool isStoppedSoreDeResetMarker = NCorderCSVList_[i].IsReset();

                    bool isDistDecreased = false;
                    if((i+1 < NCorderCSVList_.Count) && (NCorderCSVList_[i].GetOriginalDistance() >  NCorderCSVList_[i + 1].GetOriginalDistance()))
                    {
                        isDistDecreased = true;
                    }

                    if (isStoppedSoreDeResetMarker)
                    {
                        if (!stoppedSoredeResetMarkerLastTime && ((i-1 > 0)))
                        {

// new header
                            SplitStarts.Add(NCorderCSVList_[i - 1].GetOriginalDistance());
                        }
                    }
                  else if (isDistDecreased)
                    {
                        SplitStarts.Add(NCorderCSVList_[i].GetOriginalDistance());
                    }
                    stoppedSoredeResetMarkerLastTime = isStoppedSoreDeResetMarker;
                }
                    // The last entry's distance always closes the final segment, so SplitStarts is
                    // never empty in pass 2.
                    SplitStarts.Add(NCorderCSVList_[NCorderCSVList_.Count - 1].GetOriginalDistance());

                // totalDist starts as the sum of all segment end distances. Each time pass 2
                // crosses a marker or a drop, it is rebuilt from the remaining ones.
                float totalDist = 0.0f;
                for (int i = 0; i < SplitStarts.Count; ++i)
                {
                    totalDist += SplitStarts[i];
                }

// pass2 the actual calcs as have removed the problematic markers
                int SplitIndex = 0;
                // Example: with original distances 10, 20 and 30 and no resets, SplitStarts is
                // [30] and totalDist is 30. Entry 1 has step 10 and gets 20, entry 2 gets 10, and
                // the last entry's step is the remaining 10, so it gets 0.
                for (int i = 1; i < NCorderCSVList_.Count; ++i)
                {
                    float deltaDist = 0.0f;
                    bool isResetMarker = false;
                    bool isDistDecreased = false;
                        if ((i+1) < NCorderCSVList_.Count)
                        {
                            deltaDist = NCorderCSVList_[i + 1].GetOriginalDistance() - NCorderCSVList_[i].GetOriginalDistance();
                            // A reset marker is the last reset entry before a non-reset one. Its
                            // distance keeps the current total, with nothing subtracted.
                            if (!NCorderCSVList_[i + 1].IsReset() && NCorderCSVList_[i].IsReset())
                            {
                                isResetMarker = true;
                            }

                            if(NCorderCSVList_[i].GetOriginalDistance() > NCorderCSVList_[i + 1].GetOriginalDistance())
                            {
                                isDistDecreased = true;
                            }
                        }
                        else
                        {
                            // For the last entry the step is the whole remaining total, so a
                            // positive total yields 0.
                            deltaDist = totalDist;                            
                        }

                        float TotalDistance = 0.0f;

                        // A zero or negative step, as at a drop in original distance, leaves the
                        // total unchanged for this entry.
                        if(deltaDist > 0.0f)
                        {
                            if (isResetMarker == true)
                            {
                                TotalDistance = totalDist;
                            }
                            else
                            {
                                TotalDistance = totalDist - deltaDist;
                                totalDist -= deltaDist;
                            }
                        }
                        else if (deltaDist < 0.0f)
                        {
                            TotalDistance = totalDist;
                        }
                        else
                        {
                            TotalDistance = totalDist;
                        }
                        // The result is divided by 52800, after first being scaled by 1.61 when
                        // metric conversion applies. This matches the distance column of the live
                        // CSV.
                        if (bConvert_)
                        {
                            if (true == theMainForm.EvrMetric)
                            {
                                TotalDistance = (TotalDistance * 161f / 100f) / 52800.0f;
                            }
                            else
                            {
                                TotalDistance = TotalDistance / 52800.0f;
                            }
                        }
                        else
                        {
                            TotalDistance = TotalDistance / 52800.0f;
                        }
                        NCorderCSVList_[i].SetFRADistance(TotalDistance, bConvert_ && theMainForm.EvrMetric);

			            // After a marker or a drop, the total restarts as the sum of SplitStarts
			            // from the next index on. SplitIndex is clamped to the last element, so
			            // extra markers reuse the final segment distance.
			            if (isResetMarker || isDistDecreased)
                        {
                            ++SplitIndex;
                            // make sure don't go out of range
                            if (SplitIndex > SplitStarts.Count - 1)
                            {
                                SplitIndex = SplitStarts.Count - 1;
                            }

                            // step down to next one in queue
                            totalDist = 0.0f;
                            for (int i_iter = SplitIndex; i_iter < SplitStarts.Count; ++i_iter)
                            {
                                totalDist += SplitStarts[i_iter];
                            }
			            }

                        string csvData = NCorderCSVList_[i].GetText();
                        csvFilePostProcess_.WriteLine(csvData);

                }
            }
            // Closes the writer passed in by the caller, so the caller must not write to it
            // afterwards.
            csvFilePostProcess_.Close();
        }
    }
}
