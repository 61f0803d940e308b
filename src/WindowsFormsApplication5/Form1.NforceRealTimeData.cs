/*
 * Runs the real-time data screens of Form1. Timer and button handlers queue request messages
 * through PushIntoBuffer, and DisplayRtdData turns the values in Nforce.rtd into RtdItems entries
 * and NforceLabel text. StartRtdBtn_Click_1 starts or stops a session and requests the
 * descriptions that timer7_Tick waits for (RtdDescRxCount reaching 4) before it polls each tick. A
 * disabled RecordBtn marks a recording session: DisplayRtdData then appends each received payload
 * to RecFileName, and timer7_Tick asks only for RTD. The page radio buttons set the shared
 * GetCustomData and GetDiagnosticData flags, which route polling between timer7 and timer8.
 * CreateNforceLabels must run before any method here that indexes NforceLabel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using Net;
using nforceMsging;
using STRUCTARRAY;
using FileHandling;

using System.Deployment.Application;



namespace WindowsFormsApplication5
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Rebuilds RtdItems and fills NforceLabel from the latest Nforce.rtd values for the page
        /// chosen by the radio buttons; startRow returns how many labels were written. An item is
        /// shown only if its show flag has the bit for the current page. For example, page 2 gives
        /// mask 1 &lt;&lt; 2 = 4, so a flag of 5 (binary 101) shows the item on pages 0 and 2.
        /// While recording, it first appends the raw payload to the log file.
        /// </summary>
        private void DisplayRtdData(out int startRow)
        {
            // Scratch buffer for the bit-string rows. Only the first 32 bytes are ever written,
            // but Encoding.ASCII.GetString later converts all 100 bytes.
            byte[] value = new byte[100];
            int labelSelected = 0;
            // Cleared and zeroed first, so every early return below leaves an empty list and a
            // startRow of 0.
            RtdItems.Clear();
            startRow = 0;

            // RecordBtn_Click disables RecordBtn when recording starts and StartRtdBtn_Click_1
            // re-enables it on stop, so this branch runs during a recording session.
            if (RecordBtn.Enabled == false)
            {
                //do not dequeue rtd data here during recording session
                if (Nforce.rtd.queIn != Nforce.rtd.queOut)
                {
                    // Reached only when queIn and queOut differ. The log is opened with mode 1 and
                    // closed in the finally, so it is reopened for every saved record rather than
                    // held open.
                    if (fhandle.Open(RecFileName, out fs, 1))
                    {
                        try
                        {
                            // The timestamp is rebuilt from digit bytes at even offsets, tens
                            // digit first: bytes 4 and 6 holding 1 and 2 give month 12, and byte
                            // 24 times 100 gives milliseconds. An out-of-range field makes the
                            // DateTime constructor throw, which skips the Write below, so a record
                            // with a bad time is not saved.
                            DateTime ParsedRetTime = new DateTime(RtdPayload[8] * 10 + RtdPayload[10] + 2000,
                                                          RtdPayload[4] * 10 + RtdPayload[6],
                                                          RtdPayload[0] * 10 + RtdPayload[2],
                                                          RtdPayload[12] * 10 + RtdPayload[14],
                                                          RtdPayload[16] * 10 + RtdPayload[18],
                                                          RtdPayload[20] * 10 + RtdPayload[22],
                                                          RtdPayload[24] * 100);

                            fhandle.Write(fs, RtdPayloadSize - 6,            //do not include time stamp
                                          RtdPayload);
                        }
                        catch (Exception)
                        {
                            // Pre-increment, so the first failure shows "Time Err: 1".
                            label143.Text = "Time Err: " + (++TimeErrCount).ToString();
                        }
                        finally
                        {
                            // Runs on both paths, so the file is closed even when the timestamp
                            // throws.
                            fhandle.Close(fs);
                        }
                    }
                    else
                    {
                        // If the log cannot be reopened, recording is shut down, and the queue
                        // labels below are still updated for this call.
                        ShutDownRecording(2);
                    }

                    label107.Text = "qIn: " + Nforce.rtd.queIn.ToString();
                    label114.Text = "qOut: " + Nforce.rtd.queOut.ToString();
                    // Post-increment, so the first pass reads "Saved: 0". It counts every pass
                    // with queued data, including passes where the write was skipped.
                    label115.Text = "Saved: " + (SavedToFileCnt++).ToString();
                }
                else
                {
                    // When the queue indices are equal, nothing is written and both labels show
                    // the dequeued state.
                    label107.Text = "Dequed";
                    label114.Text = "Dequed";
                }
            }

            // labelSelected decides which categories go to NforceLabel: 1 analog, 2 digital
            // inputs, 3 digital outputs, 4 every category on a custom screen. A value of 0 (main
            // page with no category button checked) writes no labels but still fills RtdItems.
            if (MainRadioBtn.Checked)
            {
                if (AnalogRadioBtn.Checked)
                {
                    labelSelected = 1;
                }
                else if (DigitalInRadioBtn.Checked)
                {
                    labelSelected = 2;
                }
                else if (DigitalOutRadioBtn.Checked)
                {
                    labelSelected = 3;
                }
                // Page 0 is the main page; the custom screens use bits 1 to 4 of each show flag.
                RtdDataPageShow = 0;
            }
            else
            {
                if (Screen1RadioBtn.Checked)
                {
                    RtdDataPageShow = 1;
                }
                else if (Screen2RadioBtn.Checked)
                {
                    RtdDataPageShow = 2;
                }
                else if (Screen5RadioBtn.Checked)
                {
                    RtdDataPageShow = 3;
                }
                else if (Screen6RadioBtn.Checked)
                {
                    RtdDataPageShow = 4;
                }
                else
                {
                    // With no page selected, the method leaves with RtdItems empty and no label
                    // changed.
                    return;
                }
                labelSelected = 4;
            }


            // The show flags have not arrived yet, so a CHECKSUM request is queued and nothing is
            // displayed. Thread.Sleep blocks the calling thread for 100 ms before the request.
            if (Nforce.rtdShowFlags.dspAnaIn == null)
            {
                Thread.Sleep(100);
                PushIntoBuffer((int)Nforce.eDataTypes.CHECKSUM, MsgBuf);
                return;
            }

            try
            {
                // Same timestamp check as in the recording branch. On failure nothing is displayed
                // this pass, and the labels keep their previous text.
                DateTime ParsedRetTime = new DateTime(RtdPayload[8] * 10 + RtdPayload[10] + 2000,
                                                          RtdPayload[4] * 10 + RtdPayload[6],
                                                          RtdPayload[0] * 10 + RtdPayload[2],
                                                          RtdPayload[12] * 10 + RtdPayload[14],
                                                          RtdPayload[16] * 10 + RtdPayload[18],
                                                          RtdPayload[20] * 10 + RtdPayload[22],
                                                          RtdPayload[24] * 100);
            }
            catch (Exception)
            {
                label143.Text = "Time Err: " + (++TimeErrCount).ToString();
                return;
            }

            //*************************   ANALOG INPUT    *************************

            for (int i = 0; i < Nforce.rtdShowFlags.dspAnaIn.Length; i++)
            {

                // Each category below follows this pattern: every shown item goes into RtdItems,
                // and a label is written only when the category matches labelSelected, each label
                // taking the next row through startRow++.
                if ((Nforce.rtdShowFlags.dspAnaIn[i] & (1 << RtdDataPageShow)) == (1 << RtdDataPageShow))
                {
                    // Analog input entries in RtdItems use a space, not ": ", between description
                    // and value.
                    RtdItems.Add(Nforce.rtdDesDspAnaIn[i] + " " + Nforce.rtd.dspAnaIn[i].ToString());

                    if ((labelSelected == 1) || (labelSelected == 4))
                    {
                        NforceLabel[startRow++].Text = Nforce.rtdDesDspAnaIn[i] + ": " + Nforce.rtd.dspAnaIn[i].ToString();
                    }
                }
            }

            //*************************   SPEED    *************************
            for (int i = 0; i < Nforce.rtdShowFlags.dspSpdIn.Length; i++)
            {
                if ((Nforce.rtdShowFlags.dspSpdIn[i] & (1 << RtdDataPageShow)) == (1 << RtdDataPageShow))
                {                    
                        // SpeedLbl and SpdTextBox are updated for every shown speed item whatever
                        // labelSelected is. If several speed items are shown, the last one wins.
                        RtdItems.Add(Nforce.rtdDesDspSpdIn[i] + ": " + Nforce.rtd.dspSpdIn[i].ToString());
                        // A units value of 1 selects kph; any other value shows mph.
                        if (Nforce.rtdShowFlags.units == 1)
                        {
                            SpeedLbl.Text = "Speed ( kph )";
                        }
                        else
                        {
                            SpeedLbl.Text = "Speed ( mph )";
                        }
                        SpdTextBox.Text = Nforce.rtd.dspSpdIn[i].ToString();
                        if ((labelSelected == 1) || (labelSelected == 4))
                        {
                                NforceLabel[startRow++].Text = Nforce.rtdDesDspSpdIn[i] + ": " + Nforce.rtd.dspSpdIn[i].ToString();
                        }
                }
            }
            //*************************   ANALOG OUTPUT    *************************
            for (int i = 0; i < Nforce.rtdShowFlags.dspAnaOut.Length; i++)
            {
                if ((Nforce.rtdShowFlags.dspAnaOut[i] & (1 << RtdDataPageShow)) == (1 << RtdDataPageShow))
                {                    
                    RtdItems.Add(Nforce.rtdDesDspAnaOut[i] + ": " + Nforce.rtd.dspAnaOut[i].ToString());

                    if ((labelSelected == 1) || (labelSelected == 4))
                    {
                        NforceLabel[startRow++].Text = Nforce.rtdDesDspAnaOut[i] + ": " + Nforce.rtd.dspAnaOut[i].ToString();
                    }
                }
            }
            //*************************   I/O ANALOG INPUT    *************************
            for (int i = 0; i < Nforce.rtdShowFlags.ioAnaIn.Length; i++)
            {
                // I/O analog inputs go only to labels; they are not added to RtdItems.
                if ((Nforce.rtdShowFlags.ioAnaIn[i] & (1 << RtdDataPageShow)) == (1 << RtdDataPageShow))
                {
                    if ((labelSelected == 1) || (labelSelected == 4))
                    {
                            NforceLabel[startRow++].Text = Nforce.rtdDesIoAnaIn[i] + ": " + Nforce.rtd.ioAnaIn[i].ToString();
                    }
                }
            }
            //*************************   POSITION SPEED INPUT    *************************
            for (int i = 0; i < Nforce.rtdShowFlags.psAnaIn.Length; i++)
            {
                if ((Nforce.rtdShowFlags.psAnaIn[i] & (1 << RtdDataPageShow)) == (1 << RtdDataPageShow))
                {
                    RtdItems.Add(Nforce.rtdDesPsAnaIn[i] + ": " + Nforce.rtd.psAnaIn[i].ToString());

                    if ((labelSelected == 1) || (labelSelected == 4))
                    {
                        NforceLabel[startRow++].Text = Nforce.rtdDesPsAnaIn[i] + ": " + Nforce.rtd.psAnaIn[i].ToString();
                    }
                }
            }
            //*************************   POSITION SPEED OUTPUT   *************************
            for (int i = 0; i < Nforce.rtdShowFlags.psAnaOut.Length; i++)
            {
                // Position speed outputs go only to RtdItems, never to labels.
                if ((Nforce.rtdShowFlags.psAnaOut[i] & (1 << RtdDataPageShow)) == (1 << RtdDataPageShow))
                {
                    RtdItems.Add(Nforce.rtdDesPsAnaOut[i] + ": " + Nforce.rtd.psAnaOut[i].ToString());
                }
            }

            //*************************   SYSTEM ANALYSIS    *************************
            for (int i = 0; i < Nforce.rtdShowFlags.sysAna.Length; i++)
            {
                if ((Nforce.rtdShowFlags.sysAna[i] & (1 << RtdDataPageShow)) == (1 << RtdDataPageShow))
                {
                    RtdItems.Add(Nforce.rtdDesSystemAna[i] + ": " + Nforce.rtd.systemAna[i].ToString());

                    if ((labelSelected == 1) || (labelSelected == 4))
                    {
                        NforceLabel[startRow++].Text = Nforce.rtdDesSystemAna[i] + ": " + Nforce.rtd.systemAna[i].ToString();
                    }
                }
            }


            //*************************   SYSTEM MESSAGES    *************************
            string string1 = "";
            for (int i = 0; i < Nforce.rtdShowFlags.sysMsg.Length; i++)
            {
                if ((Nforce.rtdShowFlags.sysMsg[i] & (1 << RtdDataPageShow)) == (1 << RtdDataPageShow))
                {
                    // Entries 0 to 3 are translated through Nforce lookups that leave their text
                    // in ThrottleStr, ExcitationStr or NlimitStr. Entries 0 and 3 both use the
                    // throttle table.
                    switch (i)
                    {
                        case 0:
                            Nforce.LookUpThrottleStates(Nforce.rtd.systemMessages[0]);
                            string1 = Nforce.ThrottleStr;
                            break;
                        case 1:
                            Nforce.LookUpExcitationStates(Nforce.rtd.systemMessages[1]);
                            string1 = Nforce.ExcitationStr;
                            break;
                        case 2:
                            Nforce.LookUpNlimtStates(Nforce.rtd.systemMessages[2]);
                            string1 = Nforce.NlimitStr;
                            break;
                        case 3:
                            Nforce.LookUpThrottleStates(Nforce.rtd.systemMessages[3]);
                            string1 = Nforce.ThrottleStr;
                            break;
                        case 4:
                            break;
                    }
                    // RtdItems always gets the raw decimal value, whatever the label shows.
                    RtdItems.Add(Nforce.rtdDesSystemMsg[i] + ": " + Nforce.rtd.systemMessages[i].ToString());

                    if ((labelSelected == 1) || (labelSelected == 4))
                    {
                        // string1 is read only for entries 0 to 3, so a value carried over from an
                        // earlier pass never reaches entry 4 or above.
                        if (i < 4)
                        {
                            NforceLabel[startRow++].Text = Nforce.rtdDesSystemMsg[i] + ": " + string1;
                        }
                        else if ((i == 5) || (i == 6))
                        {
                            // Entries 5 and 6 are shown as hex padded to two digits: 10 gives 0x0a
                            // and 255 gives 0xff. 256 gives 0x100 because PadLeft only pads and
                            // never trims.
                            NforceLabel[startRow++].Text = Nforce.rtdDesSystemMsg[i] + ": 0x" + Nforce.rtd.systemMessages[i].ToString("x").PadLeft(2, '0');
                        }
                        else
                        {
                            // Entry 4 and entries from 7 on are shown in decimal.
                            NforceLabel[startRow++].Text = Nforce.rtdDesSystemMsg[i] + ": " + Nforce.rtd.systemMessages[i].ToString();
                        }
                    }
                }
            }


            //*************************   IO DIGITAL INPUT    *************************

            for (int i = 0; i < 12; i++)
            {
                // Each of the 12 words holds 32 inputs. Input j of word i uses show flag j + i*32,
                // so flags 0 to 383 are read.
                for (int j = 0; j < 32; j++)
                {
                    if ((Nforce.rtdShowFlags.ioDigIn[j + (i * 32)] & (1 << RtdDataPageShow)) == (1 << RtdDataPageShow))
                    {
                        // Bit j lands at character 31 - j, so a row reads most significant bit
                        // first: a word of 5 with all flags set ends in "101". Inputs not shown on
                        // this page print as X.
                        if ((Nforce.rtd.ioDigIn[i] & (1 << j)) != 0)
                        {
                            value[31 - j] = 0x31;        //ASCII '1'

                            if ((labelSelected == 2) || (labelSelected == 4))
                            {
                                NforceLabel[startRow++].Text = Nforce.rtdDesIoDigIn[j + (i * 32)] + ": 1";
                            }
                        }
                        else
                        {
                            value[31 - j] = 0x30;        //ASCII '0'

                            if ((labelSelected == 2) || (labelSelected == 4))
                            {
                                NforceLabel[startRow++].Text = Nforce.rtdDesIoDigIn[j + (i * 32)] + ": 0";
                            }
                        }
                    }
                    else
                    {
                        value[31 - j] = (byte)'X';
                    }
                }
                // One 32-character row per word. GetString also converts bytes 32 to 99 of the
                // buffer, which stay zero.
                RtdItems.Add(Encoding.ASCII.GetString(value));
            }

            //*************************   IO DIGITAL OUTPUT    *************************
            Array.Clear(value, 0, value.Length);
            // value is cleared just before this loop because output rows write only characters 0
            // to 15. Without the clear, each output row would still carry characters 16 to 31 of
            // the last input row.
            for (int i = 0; i < 12; i++)
            {
                for (int j = 0; j < 16; j++)
                {
                    // Output words hold 16 bits, so the flag index is j + i*16, covering flags 0
                    // to 191.
                    if ((Nforce.rtdShowFlags.ioDigOut[j + (i * 16)] & (1 << RtdDataPageShow)) == (1 << RtdDataPageShow))
                    {
                        if ((Nforce.rtd.ioDigOut[i] & (1 << j)) != 0)
                        {
                            value[15 - j] = 0x31;        //ASCII '1'

                            if ((labelSelected == 3) || (labelSelected == 4))
                            {
                                NforceLabel[startRow++].Text = Nforce.rtdDesIoDigOut[j + (i * 16)] + ": 1";
                            }
                        }
                        else
                        {
                            value[15 - j] = 0x30;        //ASCII '0'

                            if ((labelSelected == 3) || (labelSelected == 4))
                            {
                                NforceLabel[startRow++].Text = Nforce.rtdDesIoDigOut[j + (i * 16)] + ": 0";
                            }
                        }
                    }
                    else
                    {
                        value[15 - j] = (byte)'X';
                    }
                }
                RtdItems.Add(Encoding.ASCII.GetString(value));
            }
            

            // Only the main page blanks labels past startRow; custom screens leave labels beyond
            // the written rows untouched.
            if (MainRadioBtn.Checked)
            {
                //clear extra labels if this page is nonempty
                for (int i = startRow; i < NforceLabel.Length; i++)
                {
                    NforceLabel[i].Text = "";
                }
            }
        }
        /// <summary>
        /// Periodic poller for a running session. It waits for the descriptions requested by
        /// StartRtdBtn_Click_1, then queues requests each tick according to the recording state and
        /// the GetCustomData and GetDiagnosticData flags.
        /// </summary>
        private void timer7_Tick(object sender, EventArgs e)
        {
            timer3.Enabled = true;          //keepalive

            //wait until we receive descriptions from nres first
            if (RtdDescRxCount < 4)
            {
                // RtdRxDescTimer is post-incremented, so the shutdown first happens on the seventh
                // tick without descriptions. It then repeats every tick until RtdDescRxCount
                // reaches 4.
                if (RtdRxDescTimer++ > 5)
                {
                    ShutDownRecording(0);           //if descr not received within 10 seconds, shut down recording.
                }
                return;
            }

            // While recording, only RTD is requested; the status, custom and label-reset steps
            // below are skipped.
            if (RecordBtn.Enabled == false)
            {
                //30 second estimate to sync up with first packet of first record
                if(RecordMsgsRx++ > 10)
                {
                    // RecordMsgsRx is post-incremented, so from the twelfth recording tick the
                    // timer runs every 90 ms. StartRtdBtn_Click_1 restores the normal interval on
                    // stop.
                    timer7.Interval = 90;
                }
                PushIntoBuffer((int)Nforce.eDataTypes.RTD, MsgBuf);
                return;
            }
            else {
                if (GetCustomData == false)
                {
                    // Off the custom screens, FAULTS is requested while ComFailCounter is 10 or
                    // less, and RTD once it exceeds 10.
                    if (ComFailCounter > 10)
                    {      
                        PushIntoBuffer((int)Nforce.eDataTypes.RTD, MsgBuf);
                    }
                    else
                    {
                        PushIntoBuffer((int)Nforce.eDataTypes.FAULTS, MsgBuf);
                    }
                }
            }

            // Every two cycles, request status information from the SYDENOR
            if ((Update1++ % 2) == 0)
            {
                // Update1 is tested before it is incremented, so these three requests go out on
                // every other tick. The three 250 ms sleeps block this handler for 750 ms.
                PushIntoBuffer((int)Nforce.eDataTypes.PROJECT_NAME, MsgBuf);
                Thread.Sleep(250);
                PushIntoBuffer((int)Nforce.eDataTypes.RM_RTD, MsgBuf);
                Thread.Sleep(250);
                PushIntoBuffer((int)Nforce.eDataTypes.VEH_COMM_STATUS, MsgBuf);
                Thread.Sleep(250);

                // The current fault count and checksum are saved as the previous values at the
                // same cadence.
                PrevNbrActiveFlts = Nforce.FaultInfo.nbrActiveFlts;
                PrevActiveFltChksum = Nforce.FaultInfo.activeFltChksum;
            }
         
            //Get build info occasionally
            if ((Update1 % 10) == 0)
            {
                // Update1 has already been incremented here, so this fires when the new value is a
                // multiple of 10. The old value was then odd, so the status requests did not run
                // on this tick: for example, 9 becomes 10.
                PushIntoBuffer((int)Nforce.eDataTypes.VEHICLE_ASSETS, MsgBuf);
            }

            if (GetCustomData == true)
            {
                // Custom screens poll CUSTOM_CONFIG every tick and skip the reset below.
                PushIntoBuffer((int)Nforce.eDataTypes.CUSTOM_CONFIG, MsgBuf);
                return;
            }
            // Diagnostic pages are polled by timer8_Tick instead.
            if (GetDiagnosticData == true)
            {
                //updates are done in another time
                return;
            }

            //otherwise, normal RTD:
            CustomListBox.Visible = false;
            // On normal data pages, every label colour goes back to black and the custom list is
            // hidden.
            for (int i = 0; i < NforceLabel.Length; i++)
            {
                NforceLabel[i].ForeColor = Color.Black;
            }
        }
        /// <summary>
        /// Creates 150 labels in five bands of 30, each band a grid of six columns by five rows,
        /// then adds them all to MainDisplayGroupBox. Columns are 124 apart, starting at x = 24.
        /// For example, label 7 sits in column 2 at x = 148 and in row 3 at y = 70.
        /// </summary>
        private void CreateNforceLabels()
        {
            int x = -100;
            int y = 10;
            int i;

            for (i = 0; i < 30; i++)
            {
                NforceLabel[i] = new Label();
                NforceLabel[i].Text = "";
                NforceLabel[i].Visible = true;
                NforceLabel[i].AutoSize = true;
                NforceLabel[i].Font = new System.Drawing.Font("Courier New", 10, FontStyle.Regular, GraphicsUnit.Point, 0);
                // Every band starts at an index divisible by 5, so its first label always steps x
                // from -100 to 24. Each fifth label starts a new column and resets y to the band's
                // base; y then grows by 20, so rows sit at base + 20 through base + 100.
                if ((i % 5) == 0)
                {
                    x += 124;
                    y = 10;
                }
                y += 20;
                NforceLabel[i].Location = new System.Drawing.Point(x, y);
                NforceLabel[i].Name = "";
                NforceLabel[i].Size = new System.Drawing.Size(54, 17);
                NforceLabel[i].TabIndex = 14;
                
            }
            // Each later band repeats the pattern with x reset and a base y 120 higher: 130, 250,
            // 370, then 490.
            x = -100;
            y = 130;
            for (i = 30; i < 60; i++)
            {
                NforceLabel[i] = new Label();
                NforceLabel[i].Text = "";
                NforceLabel[i].Visible = true;
                NforceLabel[i].AutoSize = true;
                NforceLabel[i].Font = new System.Drawing.Font("Courier New", 10, FontStyle.Regular, GraphicsUnit.Point, 0);
                if ((i % 5) == 0)
                {
                    x += 124;
                    y = 130;
                }
                y += 20;
                NforceLabel[i].Location = new System.Drawing.Point(x, y);
                NforceLabel[i].Name = "";
                NforceLabel[i].Size = new System.Drawing.Size(54, 17);
                NforceLabel[i].TabIndex = 14;
            }

            x = -100;
            y = 250;
            for (i = 60; i < 90; i++)
            {
                NforceLabel[i] = new Label();
                NforceLabel[i].Text = "";
                NforceLabel[i].Visible = true;
                NforceLabel[i].AutoSize = true;
                NforceLabel[i].Font = new System.Drawing.Font("Courier New", 10, FontStyle.Regular, GraphicsUnit.Point, 0);
                if ((i % 5) == 0)
                {
                    x += 124;
                    y = 250;
                }
                y += 20;
                NforceLabel[i].Location = new System.Drawing.Point(x, y);
                NforceLabel[i].Name = "";
                NforceLabel[i].Size = new System.Drawing.Size(54, 17);
                NforceLabel[i].TabIndex = 14;
            }


            x = -100;
            y = 370;
            for (i = 90; i < 120; i++)
            {
                NforceLabel[i] = new Label();
                NforceLabel[i].Text = "";
                NforceLabel[i].Visible = true;
                NforceLabel[i].AutoSize = true;
                NforceLabel[i].Font = new System.Drawing.Font("Courier New", 10, FontStyle.Regular, GraphicsUnit.Point, 0);
                if ((i % 5) == 0)
                {
                    x += 124;
                    y = 370;
                }
                y += 20;
                NforceLabel[i].Location = new System.Drawing.Point(x, y);
                NforceLabel[i].Name = "";
                NforceLabel[i].Size = new System.Drawing.Size(54, 17);
                NforceLabel[i].TabIndex = 14;
            }


            x = -100;
            y = 490;
            for (i = 120; i < 150; i++)
            {
                NforceLabel[i] = new Label();
                NforceLabel[i].Text = "";
                NforceLabel[i].Visible = true;
                NforceLabel[i].AutoSize = true;
                NforceLabel[i].Font = new System.Drawing.Font("Courier New", 10, FontStyle.Regular, GraphicsUnit.Point, 0);
                if ((i % 5) == 0)
                {
                    x += 124;
                    y = 490;
                }
                y += 20;
                NforceLabel[i].Location = new System.Drawing.Point(x, y);
                NforceLabel[i].Name = "";
                NforceLabel[i].Size = new System.Drawing.Size(54, 17);
                NforceLabel[i].TabIndex = 14;
            }
            MainDisplayGroupBox.Controls.AddRange(NforceLabel);
        }
		
		

        /// <summary>
        /// Polls the selected diagnostic page; timer8 is enabled by the CAN, IDRV and idle-limit
        /// handlers. If none of those buttons is checked, nothing is queued and only CustomListBox
        /// is hidden.
        /// </summary>
        private void timer8_Tick(object sender, EventArgs e)
        {
            //NForce CAN Diagnostic Page updates
            if (CanAccessRadioBtn.Checked == true)
            {
                // CanA picks channel A; otherwise channel B is requested.
                if (CanA.Checked == true)
                {
                    PushIntoBuffer((int)Nforce.eDataTypes.CAN_DIAG_A, MsgBuf);
                }
                else
                {
                    PushIntoBuffer((int)Nforce.eDataTypes.CAN_DIAG_B, MsgBuf);
                }
            }
            // Idrv Diagnostic updates
            else if (IdrvRadioBtn.Checked == true)
            {
                PushIntoBuffer((int)Nforce.eDataTypes.IDRV_DE_DIAG, MsgBuf);
            }
            
            //** Added 11/3/2011 ** Added IdleLimiting page.
            else if (ILimitRadioBtn.Checked == true)
            {
                PushIntoBuffer((int)Nforce.eDataTypes.IDLELIMIT, MsgBuf);
            }

            CustomListBox.Visible = false;
        }
         /// <summary>
         /// Checking the CAN monitor clears the labels and sets GetDiagnosticData, which makes
         /// timer7_Tick stop after its status requests. It also starts timer8 for the CAN requests.
         /// Unchecking clears the flag, stops timer8 and hides groupBox8.
         /// </summary>
         private void CanAccessRadioBtn_CheckedChanged(object sender, EventArgs e)
        {
            // Start 150ms can update, if it is not already running
            if (CanAccessRadioBtn.Checked == true)
            {
                ClearAllLabels();
                GetDiagnosticData = true;
                MainDisplayGroupBox.Text = "MASTER CAN MONITOR";
                timer3.Enabled = true;
                timer8.Enabled = true;
                groupBox8.Visible = true;
            }
            else
            {
                GetDiagnosticData = false;
                timer8.Enabled = false;
                groupBox8.Visible = false;
            }
        }
        /// <summary>
        /// Same switch as the CAN monitor handler, but for the IDRV page and without groupBox8.
        /// </summary>
        private void IdrvRadioBtn_CheckedChanged_1(object sender, EventArgs e)
        {
            // Start 150ms idrv update, if it is not already running
            if (IdrvRadioBtn.Checked == true)
            {
                ClearAllLabels();
                GetDiagnosticData = true;
                MainDisplayGroupBox.Text = "IDRV 1-22 DATA MONITOR";
                timer3.Enabled = true;
                timer8.Enabled = true;
            }
            else
            {
                GetDiagnosticData = false;
                timer8.Enabled = false;
            }
        }
        /// <summary>
        /// Selecting the main page starts a session through StartRtdBtn_Click_1 if none is running,
        /// so choosing the page is enough to begin polling.
        /// </summary>
        private void MainRadioBtn_CheckedChanged(object sender, EventArgs e)
        {
            if (MainRadioBtn.Checked == true)
            {
                MainDisplayGroupBox.Text = "MAIN";
                if (StartRtdBtn.Text == "Start")
                {
                    StartRtdBtn_Click_1(null, null);
                }
                groupBox5.Visible = true;
            }
            else
            {
                groupBox5.Visible = false;
            }
        }
        /// <summary>
        /// Each custom-screen handler starts a session if needed, requests CUSTOMCONFIGDESC once,
        /// and sets GetCustomData so that timer7_Tick polls CUSTOM_CONFIG. Unchecking clears the
        /// flag.
        /// </summary>
        private void Screen1RadioBtn_CheckedChanged(object sender, EventArgs e)
        {
            if (Screen1RadioBtn.Checked == true)
            {
                timer3.Enabled = true;          //watchdog for connection
                if (StartRtdBtn.Text == "Start")
                {
                    StartRtdBtn_Click_1(null, null);
                }
                PushIntoBuffer((int)Nforce.eDataTypes.CUSTOMCONFIGDESC, MsgBuf);
                GetCustomData = true;
            }
            else
            {
                GetCustomData = false;
            }
        }
        /// <summary>
        /// Same as Screen1RadioBtn_CheckedChanged, for Screen2RadioBtn.
        /// </summary>
        private void Screen2RadioBtn_CheckedChanged(object sender, EventArgs e)
        {
            if (Screen2RadioBtn.Checked == true)
            {
                timer3.Enabled = true;          //watchdog for connection
                if (StartRtdBtn.Text == "Start")
                {
                    StartRtdBtn_Click_1(null, null);
                }
                PushIntoBuffer((int)Nforce.eDataTypes.CUSTOMCONFIGDESC, MsgBuf);
                GetCustomData = true;
            }
            else
            {
                GetCustomData = false;
            }
        }
        /// <summary>
        /// Same as Screen1RadioBtn_CheckedChanged, for Screen5RadioBtn.
        /// </summary>
        private void Screen5RadioBtn_CheckedChanged(object sender, EventArgs e)
        {
            if (Screen5RadioBtn.Checked == true)
            {
                timer3.Enabled = true;          //watchdog for connection
                if (StartRtdBtn.Text == "Start")
                {
                    StartRtdBtn_Click_1(null, null);
                }
                PushIntoBuffer((int)Nforce.eDataTypes.CUSTOMCONFIGDESC, MsgBuf);
                GetCustomData = true;
            }
            else
            {
                GetCustomData = false;
            }
        }
        /// <summary>
        /// Same as Screen1RadioBtn_CheckedChanged, for Screen6RadioBtn.
        /// </summary>
        private void Screen6RadioBtn_CheckedChanged_1(object sender, EventArgs e)
        {
            if (Screen6RadioBtn.Checked == true)
            {
                timer3.Enabled = true;          //watchdog for connection
                if (StartRtdBtn.Text == "Start")
                {
                    StartRtdBtn_Click_1(null, null);
                }
                PushIntoBuffer((int)Nforce.eDataTypes.CUSTOMCONFIGDESC, MsgBuf);
                GetCustomData = true;
            }
            else
            {
                GetCustomData = false;
            }
        }
        /// <summary>
        /// Acts on ILimitRadioBtn's state. Checking it clears the labels, sets GetDiagnosticData
        /// and starts timer8, so that timer8_Tick requests IDLELIMIT. Unchecking reverses the flag
        /// and the timer.
        /// </summary>
        private void Screen6RadioBtn_CheckedChanged(object sender, EventArgs e)
        {
            // Start 150ms Idle Limiting update, if it is not already running
            if (ILimitRadioBtn.Checked == true)
            {
                ClearAllLabels();
                GetDiagnosticData = true;
                MainDisplayGroupBox.Text = "Idle Limiting";
                timer3.Enabled = true;
                timer8.Enabled = true;
            }
            else
            {
                GetDiagnosticData = false;
                timer8.Enabled = false;
            }
        }


        
        /// <summary>
        /// Maps a throttle code to its display text. A code matching no case leaves
        /// ThrottleStateTextBox unchanged.
        /// </summary>
        private void PopulateThrottleText(ushort throttle)
        {
            switch (throttle)
            {
                case (ushort)Nforce.eThrottle.ST:
                    ThrottleStateTextBox.Text = "STOP";
                    break;
                case (ushort)Nforce.eThrottle.ID:
                    ThrottleStateTextBox.Text = "IDLE";
                    break;
                case (ushort)Nforce.eThrottle.N1:
                    ThrottleStateTextBox.Text = "NOTCH 1";
                    break;
                case (ushort)Nforce.eThrottle.N2:
                    ThrottleStateTextBox.Text = "NOTCH 2";
                    break;                
                case (ushort)Nforce.eThrottle.N3:
                    ThrottleStateTextBox.Text = "NOTCH 3";
                    break;
                case (ushort)Nforce.eThrottle.N4:
                    ThrottleStateTextBox.Text = "NOTCH 4";
                    break;
                case (ushort)Nforce.eThrottle.N5:
                    ThrottleStateTextBox.Text = "NOTCH 5";
                    break;
                case (ushort)Nforce.eThrottle.N6:
                    ThrottleStateTextBox.Text = "NOTCH 6";
                    break;
                case (ushort)Nforce.eThrottle.N7:
                    ThrottleStateTextBox.Text = "NOTCH 7";
                    break;
                case (ushort)Nforce.eThrottle.N8:
                    ThrottleStateTextBox.Text = "NOTCH 8";
                    break;
                case (ushort)Nforce.eThrottle.L_IDLE:
                    ThrottleStateTextBox.Text = "LOW IDLE";
                    break;
            }
        }
        /// <summary>
        /// Sends one keypad press. It records the current page, fills Nforce.commands, serialises
        /// them into Payload, and queues USER_IO followed by KEEP_ALIVE. A page of -1 from
        /// GetcurrentPage becomes 65535 after the ushort cast.
        /// </summary>
        private void SendUserInput(int keyPress)
        {
            timer3.Enabled = true;          //watchdog for connection
            GetcurrentPage();
            Nforce.commands.btnPress = (ushort)keyPress;
            Nforce.commands.currentPage = (ushort)CurrentPage;
            Nforce.commands.spare1 = 7;                       //KEYPAD
            Nforce.commands.spare2 = 1;
            Payload = StructArray.StructToByteArray(Nforce.commands);
            PushIntoBuffer((int)Nforce.eDataTypes.USER_IO, MsgBuf);
            PushIntoBuffer((int)Nforce.eDataTypes.KEEP_ALIVE, MsgBuf);
        }

        /// <summary>
        /// Sets CurrentPage from the first checked button in the order below, or -1 when none of
        /// them is checked. Screen5RadioBtn maps to B_CONF_A and Screen6RadioBtn to B_CONF_B.
        /// </summary>
        private void GetcurrentPage()
        {
            CurrentPage = -1;
            if (MainRadioBtn.Checked == true)
            {
                CurrentPage = (int)Nforce.eScreens.MAIN_SCREEN;
            }
            else if(Screen1RadioBtn.Checked == true)
            {
                CurrentPage = (int)Nforce.eScreens.SCREEN1;
            }
            else if (Screen2RadioBtn.Checked == true)
            {
                CurrentPage = (int)Nforce.eScreens.SCREEN2;
            }
            else if (Screen5RadioBtn.Checked == true)
            {
                CurrentPage = (int)Nforce.eScreens.B_CONF_A;
            }
            else if ((ILimitRadioBtn.Checked == true))
            {
                CurrentPage = (int)Nforce.eScreens.IDL_LMT;

            }
            else if (IdrvRadioBtn.Checked == true)
            {
                CurrentPage = (int)Nforce.eScreens.IDRV_DIAG;
            }
            else if (CanAccessRadioBtn.Checked == true)
            {
                CurrentPage = (int)Nforce.eScreens.CAN_DIAG;
            }
            else if (Screen6RadioBtn.Checked == true)
            {
                CurrentPage = (int)Nforce.eScreens.B_CONF_B;
            }
        }
        /// <summary>
        /// Each keypad button handler sends one command through SendUserInput.
        /// </summary>
        private void button17_Click_2(object sender, EventArgs e)
        {
            SendUserInput((int)Nforce.eUserCommands.STOP);
        }
        private void button16_Click_2(object sender, EventArgs e)
        {
            SendUserInput((int)Nforce.eUserCommands.IDLE);
        }
        private void button18_Click_2(object sender, EventArgs e)
        {
            SendUserInput((int)Nforce.eUserCommands.UP);
        }
        private void button19_Click_2(object sender, EventArgs e)
        {
            SendUserInput((int)Nforce.eUserCommands.DOWN);
        }
        private void button20_Click_1(object sender, EventArgs e)
        {
            SendUserInput((int)Nforce.eUserCommands.ENTER);
        }
        private void button21_Click_1(object sender, EventArgs e)
        {
            SendUserInput((int)Nforce.eUserCommands.CLEAR);
        }
        private void button22_Click(object sender, EventArgs e)
        {
            SendUserInput((int)Nforce.eUserCommands.SCREEN_UP);
        }
        private void button23_Click(object sender, EventArgs e)
        {
            SendUserInput((int)Nforce.eUserCommands.SCREEN_DOWN);
        }
        /// <summary>
        /// Toggles on the button text: "Start" begins a session and "Stop" ends one. Other handlers
        /// call it with null arguments, which it never reads. The counter resets and the RM_RTD
        /// request run on both paths.
        /// </summary>
        public void StartRtdBtn_Click_1(object sender, EventArgs e)
        {
            // Resetting RtdDescRxCount makes timer7_Tick wait again for the descriptions requested
            // below.
            RtdDescRxCount = 0;
            RecordMsgsRx = 0;
            RtdRxDescTimer = 0;
            PushIntoBuffer((int)Nforce.eDataTypes.RM_RTD, MsgBuf);
            if (StartRtdBtn.Text == "Start")
            {
                MsgCount = 0;
                MissedMsgCount = 0;
                CrcCount = 0;
                label62.Text = "Missed Msg: " + MissedMsgCount.ToString();
                StartRtdBtn.Text = "Stop";
                timer3.Enabled = true;          //watchdog for connection
                // The description and info requests are spaced by sleeps that block this handler
                // for 1.6 s in all: 100 ms plus six of 250 ms.
                PushIntoBuffer((int)Nforce.eDataTypes.RTD_DESC_SHOW, MsgBuf);
                
                Thread.Sleep(100);
                PushIntoBuffer((int)Nforce.eDataTypes.RTD_DESC_ANAIN, MsgBuf);
                Thread.Sleep(250);
                PushIntoBuffer((int)Nforce.eDataTypes.RTD_DESC_SPDIN, MsgBuf);
                Thread.Sleep(250);
                PushIntoBuffer((int)Nforce.eDataTypes.RTD_DESC_ANAOUT, MsgBuf);
                Thread.Sleep(250);
                PushIntoBuffer((int)Nforce.eDataTypes.CHECKSUM, MsgBuf);
                Thread.Sleep(250);
                PushIntoBuffer((int)Nforce.eDataTypes.RTD_DESC_PSANAIN, MsgBuf);
                Thread.Sleep(250);
                PushIntoBuffer((int)Nforce.eDataTypes.VEHICLE_ASSETS, MsgBuf);
                Thread.Sleep(250);
                PushIntoBuffer((int)Nforce.eDataTypes.PROJECT_NAME, MsgBuf);

                timer7.Enabled = true;          //update one realtime data
            }
            else
            {
                // Restores the normal interval, undoing the 90 ms used while recording.
                timer7.Interval = NCORDER_REAL_TIME_UPDATE_INTERVAL;
                DisableCommTimers();
                FaultListBox.Items.Clear();                 //clear the fault list

                for (int i = 0; i < NforceLabel.Length; i++)
                {
                    NforceLabel[i].Text = "";
                }
                // Re-enabling RecordBtn ends the recording state read by DisplayRtdData and
                // timer7_Tick.
                RecordBtn.Enabled = true;
                ReserverdRadioBtn.Checked = true;
                StartRtdBtn.Text = "Start";

                // fs is set to null only here, so after any recording it is still set and the stop
                // message appears.
                if (fs != null)
                {
                    MessageBox.Show("Real time recording has been stopped", "Recording", MessageBoxButtons.OK);
                    fhandle.Close(fs);                              //close current log
                    fs = null;
                }
            }
        }
        /// <summary>
        /// Starts a recording session. It asks for a .bin file, checks that the file opens with
        /// mode 0, then starts a session and locks the screen selection. The request is refused
        /// while a session runs, so StartRtdBtn_Click_1 always takes its start branch here.
        /// </summary>
        private void RecordBtn_Click(object sender, EventArgs e)
        {
            string TimeNow = GetDateTimeString();

            //stop rtd if in progress
            if (StartRtdBtn.Text == "Stop")
            {
                MessageBox.Show("Please stop real time updates before starting record feature", "Real Time Log", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            saveFileDialog1.Filter = "Binary Image (*.bin)|*.bin";
            saveFileDialog1.FileName = "RTD_" + TimeNow;
            saveFileDialog1.Title = "SYDENOR RTD Log File";
            if (saveFileDialog1.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            RecFileName = saveFileDialog1.FileName;
            fhandle = new cFileHandle();
            // The file is opened and closed straight away; DisplayRtdData reopens it with mode 1
            // for each saved record.
            if (!fhandle.Open(RecFileName, out fs, 0))
            {
                MessageBox.Show("Cannot open file", "Real Time Log", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            fhandle.Close(fs);

            StartRtdBtn_Click_1(null, null);
            // Recording forces the main page and disables ScrnSelectGroupBox. Disabling RecordBtn
            // is what marks the session as recording.
            MainRadioBtn.Checked = true;
            ScrnSelectGroupBox.Enabled = false;
            CustomListBox.Visible = false;
            RecordBtn.Enabled = false;
            SavedToFileCnt = 0;
            FaultListBox.Items.Clear();
            // The fault list shows a placeholder because timer7_Tick requests only RTD while
            // recording.
            FaultListBox.Items.Add("Fault List Updates Disabled");
        }


        //------------------------------------------
        // Method : ClearAllLabels
        // Desc   : Clear all existing text labels
        //------------------------------------------
        private void ClearAllLabels()
        {
            // Also resets every colour to black, unlike the stop path in StartRtdBtn_Click_1,
            // which clears text only.
            for (int i = 0; i < NforceLabel.Length; i++)
            {
                NforceLabel[i].Text = "";
                NforceLabel[i].ForeColor = Color.Black;
            }
        }
        //------------------------------------------
        // Method : SetLabelColor
        // Desc   : Set a label to the specify color
        //------------------------------------------
        private void SetLabelColor(ushort color, int row)
        {
            // Set a label to the specify color
            switch (color)
            {
                // Unknown colour codes leave the label as it was; row must be a valid NforceLabel
                // index.
                case (ushort)Nforce.eColorCode.COLOR_BLACK:
                    NforceLabel[row].ForeColor = Color.Black;
                    break;
                case (ushort)Nforce.eColorCode.COLOR_YELLOW:
                    NforceLabel[row].ForeColor = Color.Yellow;
                    break;
                case (ushort)Nforce.eColorCode.COLOR_GREEN:
                    NforceLabel[row].ForeColor = Color.Green;
                    break;
                case (ushort)Nforce.eColorCode.COLOR_RED:
                    NforceLabel[row].ForeColor = Color.Red;
                    break;
            }
        }

        //------------------------------------------------------------
        // Method : GetRtdBtnState
        // Desc   : Get status of the RTD start button
        // Output : Status of the RTD start button - TRUE or FALSE
        //------------------------------------------------------------
        public bool GetRtdBtnState()
        {
           
            // Disables timer8 on every call, whatever the result. A return of true means no
            // session is running.
            timer8.Enabled = false;
            if (StartRtdBtn.Text == "Stop") return false;

            return true;
        }


    }
}
