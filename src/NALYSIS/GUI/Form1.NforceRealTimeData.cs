/*
 * Runs the real-time data screen of a form that talks to a device through nforceMsging. Button and
 * radio handlers queue numbered requests with PushIntoBuffer, timer7 and timer8 keep polling, and
 * DisplayRtdData turns the latest decoded values into RtdItems strings and a grid of 150 labels
 * built by CreateNforceLabels. State is shared through form fields: the text of StartRtdBtn
 * ("Start" or "Stop") tells whether updates run, a disabled RecordBtn means a recording is active,
 * and GetCustomData and GetDiagnosticData choose what timer7 polls. Recording needs updates
 * stopped first, and RecordBtn_Click then starts them itself. Each view selects one bit position,
 * and only items whose show-flag word has that bit are listed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Gigasoft.ProEssentials.Enums;
using NALYSIS.FileIO;
using Timer = System.Timers.Timer;

namespace NALYSIS.GUI
{
    public partial class Form1
    {
        /// <summary>
        /// Rebuilds RtdItems and fills NforceLabel from the current rtd values. startRow returns
        /// how many labels were written, because each shown item that matches the selected column
        /// takes the next label in turn. When recording, it first appends the raw payload to
        /// RecFileName. It returns early, with RtdItems already cleared and the labels untouched,
        /// in three cases: no view radio is checked outside Main, the show flags are still null, or
        /// the payload timestamp is invalid.
        /// </summary>
        private void DisplayRtdData(out int startRow)
        {
           
            // Scratch buffer for one row of the bit-map strings. Only the first 32 positions are
            // ever written and the rest stay zero.
            var mask = new byte[100];
            var whereToPutId = 0;
            RtdItems.Clear();
            startRow = 0;
            string state;
            // A disabled RecordBtn marks an active recording. RecordBtn_Click disables it, and the
            // Stop branch of StartRtdBtn_Click_1 enables it again.
            if (RecordBtn.Enabled == false)
            {
                // Saves only when the rtd queue indices differ. When they are equal, the labels
                // show Dequed and nothing is written.
                if(nforceMsging.Nforce.rtd.queIn!=nforceMsging.Nforce.rtd.queOut)
                {
                    // The file is opened and closed around every saved payload. If the open fails,
                    // the recording ends through ShutDownRecording(2).
                    if (fhandle.Open(RecFileName, out fs, 1))
                    {
                        try
                        {
                            // The timestamp is rebuilt from two-digit fields stored one digit per
                            // even payload byte: day from bytes 0 and 2, month from 4 and 6, and
                            // year from 8 and 10 plus 2000. Hour, minute and second follow, and
                            // byte 24 times 100 gives milliseconds. For example, bytes 8=2 and
                            // 10=4 give the year 2024. An impossible date makes the DateTime
                            // constructor throw, which skips the Write below, so a record with a
                            // bad timestamp is dropped.
                            var stempTime =
                                new DateTime(nforceMsging.RtdPayload[8] * 10 + nforceMsging.RtdPayload[10] + 2000,
                                             nforceMsging.RtdPayload[4] * 10 + nforceMsging.RtdPayload[6],
                                             nforceMsging.RtdPayload[0] * 10 + nforceMsging.RtdPayload[2],
                                             nforceMsging.RtdPayload[12] * 10 + nforceMsging.RtdPayload[14],
                                             nforceMsging.RtdPayload[16] * 10 + nforceMsging.RtdPayload[18],
                                             nforceMsging.RtdPayload[20] * 10 + nforceMsging.RtdPayload[22],
                                             nforceMsging.RtdPayload[24] * 100);

                            // Writes the first RtdPayloadSize - 6 bytes of the payload.
                            fhandle.Write(fs, nforceMsging.RtdPayloadSize - 6, nforceMsging.RtdPayload);
                        }
                        catch (Exception e)
                        {
                            // Each bad timestamp is logged and counted. TimeErrCount is also
                            // incremented by the display path below, so label143 shows the total
                            // from both.
                            var logger = new CErrorLog();
                            logger.Write("WinForm::DisplayRtdData Error: " + e.Message);
                            TimeErrCount++;
                            label143.Text = "Time Err: " + TimeErrCount.ToString();
                        }
                        finally
                        {
                            // Close runs whether or not the write happened.
                            fhandle.Close(fs);
                        }
                    }
                    else
                    {
                        ShutDownRecording(2);
                    }
                    label107.Text = "qIn: " + nforceMsging.Nforce.rtd.queIn.ToString();
                    label114.Text = "qOut: " + nforceMsging.Nforce.rtd.queOut.ToString();
                    // Post-increment means the label shows the count before this save, so the
                    // first save displays 0.
                    label115.Text = "Saved: " + (SavedToFileCnt++).ToString();
                }
                else
                {
                    label107.Text = "Dequed";
                    label114.Text = "Dequed" ;
                }
            }

            // whereToPutId picks which item groups go into labels: 1 for analog values, 2 for
            // digital inputs, 3 for digital outputs and 4 for everything on the custom screens. It
            // stays 0 when Main has none of the three checked, and then no labels are filled.
            if (MainRadioBtn.Checked) //Main radio button is Checked
            {
                if (AnalogRadioBtn.Checked) //for highlighting column
                {
                    whereToPutId = 1;
                }
                else if (DigitalInRadioBtn.Checked)
                {
                    whereToPutId = 2;
                }
                else if (DigitalOutRadioBtn.Checked)
                {
                    whereToPutId = 3;
                }
                // RtdDataPageShow is the bit tested in every show-flag word below. Page 0 means
                // the bit with value 1.
                RtdDataPageShow = 0; //main ....could have multiple Main pages in the future
            }
            else
            {
                // The screens map to bits 1 to 4 in this order, with Screen5 on bit 3 and Screen6
                // on bit 4. A flag word of 0b10010 therefore shows an item on Screen1 and on
                // Screen6.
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
                else return;
                   
                // Reached only when one of the four screens is checked. If none of them is checked
                // and Main is not either, the method has already returned.
                whereToPutId = 4;
            }
            // Until the show flags exist there is nothing to test. After a 100 ms pause, request
            // 24 (the same one the start sequence sends) is queued again, and nothing is shown on
            // this pass.
            if (nforceMsging.Nforce.rtdShowFlags.dspAnaIn == null)
            {
                Thread.Sleep(100);
                nforceMsging.PushIntoBuffer(24, nforceMsging.MsgBuf);
                return;
            }

            try
            {
                // Checks the timestamp again for the display path. An invalid one is counted and
                // logged, then the refresh stops, so the labels keep their previous text.
                var stempTime =
                    new DateTime(nforceMsging.RtdPayload[8] * 10 + nforceMsging.RtdPayload[10] + 2000,
                                 nforceMsging.RtdPayload[4] * 10 + nforceMsging.RtdPayload[6],
                                 nforceMsging.RtdPayload[0] * 10 + nforceMsging.RtdPayload[2],
                                 nforceMsging.RtdPayload[12] * 10 + nforceMsging.RtdPayload[14],
                                 nforceMsging.RtdPayload[16] * 10 + nforceMsging.RtdPayload[18],
                                 nforceMsging.RtdPayload[20] * 10 + nforceMsging.RtdPayload[22],
                                 nforceMsging.RtdPayload[24] * 100);
            }
            catch (Exception e)
            {
                TimeErrCount++;
                label143.Text = "Time Err: " + TimeErrCount.ToString();
                var logger = new CErrorLog();
                logger.Write("WinForm::DisplayRtdData Error: " + e.Message);
                return;
                
            }
            
            for (var i = 0; i < nforceMsging.Nforce.rtdShowFlags.dspAnaIn.Length; i++)
            {
                // Shift binds tighter than &, and the parentheses keep == outside, so this tests
                // that the page bit is set. On Screen2 (bit 2, mask 4), a flag of 5 gives 5 & 4 =
                // 4 and the item is shown, while a flag of 3 gives 0 and it is skipped.
                if ((nforceMsging.Nforce.rtdShowFlags.dspAnaIn[i] & 1 << RtdDataPageShow) == 1 << RtdDataPageShow)
                {
                    // Analog-input list entries use a space as separator, while the other groups
                    // use a colon.
                    RtdItems.Add(nforceMsging.Nforce.rtdDesDspAnaIn[i] + " " +
                                 nforceMsging.Nforce.rtd.dspAnaIn[i].ToString());
                    // Columns 1 and 4 share these labels. startRow advances once per written
                    // label, so the order of the loops here sets the order of the labels.
                    if (whereToPutId == 1 || whereToPutId == 4)
                        NforceLabel[startRow++].Text = nforceMsging.Nforce.rtdDesDspAnaIn[i] + ": " +
                                                       nforceMsging.Nforce.rtd.dspAnaIn[i].ToString();
                }
            }
            for (var i = 0; i < nforceMsging.Nforce.rtdShowFlags.dspSpdIn.Length; i++)
            {
                if ((nforceMsging.Nforce.rtdShowFlags.dspSpdIn[i] & 1 << RtdDataPageShow) == 1 << RtdDataPageShow)
                {
                    RtdItems.Add(nforceMsging.Nforce.rtdDesDspSpdIn[i] + ": " +
                                 nforceMsging.Nforce.rtd.dspSpdIn[i].ToString());

                    // A units value of 1 selects kph and anything else selects mph. The header and
                    // SpdTextBox are rewritten for each shown speed item, so if several are shown
                    // the last one wins.
                    if (nforceMsging.Nforce.rtdShowFlags.units == 1)
                    {
                        SpeedLbl.Text = "Speed ( kph )";
                    }
                    else
                    {
                        SpeedLbl.Text = "Speed ( mph )";
                    }

                    SpdTextBox.Text = nforceMsging.Nforce.rtd.dspSpdIn[i].ToString();
                    
                    if (whereToPutId == 1 || whereToPutId == 4)
                        NforceLabel[startRow++].Text = nforceMsging.Nforce.rtdDesDspSpdIn[i] + ": " +
                                                       nforceMsging.Nforce.rtd.dspSpdIn[i].ToString();
                }
            }
            for (var i = 0; i < nforceMsging.Nforce.rtdShowFlags.dspAnaOut.Length; i++)
            {
                if ((nforceMsging.Nforce.rtdShowFlags.dspAnaOut[i] & 1 << RtdDataPageShow) == 1 << RtdDataPageShow)
                {
                    RtdItems.Add(nforceMsging.Nforce.rtdDesDspAnaOut[i] + ": " +
                                 nforceMsging.Nforce.rtd.dspAnaOut[i].ToString());
                    if (whereToPutId == 1 || whereToPutId == 4)
                        NforceLabel[startRow++].Text = nforceMsging.Nforce.rtdDesDspAnaOut[i] + ": " +
                                                       nforceMsging.Nforce.rtd.dspAnaOut[i].ToString();
                }
            }
            for (var i = 0; i < nforceMsging.Nforce.rtdShowFlags.ioAnaIn.Length; i++)
            {
                if ((nforceMsging.Nforce.rtdShowFlags.ioAnaIn[i] & 1 << RtdDataPageShow) == 1 << RtdDataPageShow)
                {
                    
                    if (whereToPutId == 1 || whereToPutId == 4)
                        NforceLabel[startRow++].Text = nforceMsging.Nforce.rtdDesIoAnaIn[i] + ": " +
                                                       nforceMsging.Nforce.rtd.ioAnaIn[i].ToString();
                }
            }
            for (var i = 0; i < nforceMsging.Nforce.rtdShowFlags.psAnaIn.Length; i++)
            {
                if ((nforceMsging.Nforce.rtdShowFlags.psAnaIn[i] & 1 << RtdDataPageShow) == 1 << RtdDataPageShow)
                {
                    RtdItems.Add(nforceMsging.Nforce.rtdDesPsAnaIn[i] + ": " +
                                 nforceMsging.Nforce.rtd.psAnaIn[i].ToString());
                    if (whereToPutId == 1 || whereToPutId == 4)
                        NforceLabel[startRow++].Text = nforceMsging.Nforce.rtdDesPsAnaIn[i] + ": " +
                                                       nforceMsging.Nforce.rtd.psAnaIn[i].ToString();
                }
            }
            for (var i = 0; i < nforceMsging.Nforce.rtdShowFlags.psAnaOut.Length; i++)
            {
                if ((nforceMsging.Nforce.rtdShowFlags.psAnaOut[i] & 1 << RtdDataPageShow) == 1 << RtdDataPageShow)
                {
                    RtdItems.Add(nforceMsging.Nforce.rtdDesPsAnaOut[i] + ": " +
                                 nforceMsging.Nforce.rtd.psAnaOut[i].ToString());
                }
            }
            for (var i = 0; i < nforceMsging.Nforce.rtdShowFlags.sysAna.Length; i++)
            {
                if ((nforceMsging.Nforce.rtdShowFlags.sysAna[i] & 1 << RtdDataPageShow) == 1 << RtdDataPageShow)
                {
                    RtdItems.Add(nforceMsging.Nforce.rtdDesSystemAna[i] + ": " +
                                 nforceMsging.Nforce.rtd.systemAna[i].ToString());
                    if (whereToPutId == 1 || whereToPutId == 4)
                        NforceLabel[startRow++].Text = nforceMsging.Nforce.rtdDesSystemAna[i] + ": " +
                                                       nforceMsging.Nforce.rtd.systemAna[i].ToString();
                }
            }
            // state carries over between loop iterations, so it is reset once before the loop
            // rather than for each message.
            state = "";
            for (var i = 0; i < nforceMsging.Nforce.rtdShowFlags.sysMsg.Length; i++)
            {
                if ((nforceMsging.Nforce.rtdShowFlags.sysMsg[i] & 1 << RtdDataPageShow) == 1 << RtdDataPageShow)
                {
                    // Indices 0 to 3 are turned into text by lookup methods that leave their
                    // result in a string property of Nforce, and indices 0 and 3 both use the
                    // throttle lookup. Index 4 and above keep the previous state, which the label
                    // code below does not use for them.
                    switch (i)
                    {
                        case 0:
                            nforceMsging.Nforce.LookUpThrottleStates(nforceMsging.Nforce.rtd.systemMessages[0]);
                            state = nforceMsging.Nforce.ThrottleStr;
                            break;
                        case 1:
                            nforceMsging.Nforce.LookUpExcitationStates(nforceMsging.Nforce.rtd.systemMessages[1]);
                            state = nforceMsging.Nforce.ExcitationStr;
                            break;
                        case 2:
                            nforceMsging.Nforce.LookUpNlimtStates(nforceMsging.Nforce.rtd.systemMessages[2]);
                            state = nforceMsging.Nforce.NlimitStr;
                            break;
                        case 3:
                            nforceMsging.Nforce.LookUpThrottleStates(nforceMsging.Nforce.rtd.systemMessages[3]);
                            state = nforceMsging.Nforce.ThrottleStr;
                            break;
                        case 4:
                            break;
                    }
                    RtdItems.Add(nforceMsging.Nforce.rtdDesSystemMsg[i] + ": " +
                                 nforceMsging.Nforce.rtd.systemMessages[i].ToString());
                    if (whereToPutId == 1 || whereToPutId == 4)
                    {
                        // Indices 0 to 3 show the looked-up text. Indices 5 and 6 show two-digit
                        // hex: 10 gives "0x0a" and 255 gives "0xff". Every other index shows the
                        // decimal value.
                        if (i < 4)
                            NforceLabel[startRow++].Text = nforceMsging.Nforce.rtdDesSystemMsg[i] + ": " + state;
                        else if (i == 5 || i == 6)
                            NforceLabel[startRow++].Text = nforceMsging.Nforce.rtdDesSystemMsg[i] + ": 0x" +
                                                           nforceMsging.Nforce.rtd.systemMessages[i].ToString("x")
                                                               .PadLeft(2, '0');
                        else
                            NforceLabel[startRow++].Text = nforceMsging.Nforce.rtdDesSystemMsg[i] + ": " +
                                                           nforceMsging.Nforce.rtd.systemMessages[i].ToString();
                    }
                }
            }


            // Twelve 32-bit input words. Flag index i + row*32 matches bit i of ioDigIn[row], so
            // bit 3 of row 1 uses flag 35. Bit 0 goes to mask[31], which puts the lowest bit
            // rightmost, as in a binary literal.
            for (var row = 0; row < 12; row++)
            {
                for (var i = 0; i < 32; i++)
                {
                    if ((nforceMsging.Nforce.rtdShowFlags.ioDigIn[i + row * 32] & 1 << RtdDataPageShow) ==
                        1 << RtdDataPageShow)
                    {
                        if ((nforceMsging.Nforce.rtd.ioDigIn[row] & (1 << i)) != 0)
                        {
                            // 49 and 48 are the ASCII codes of '1' and '0'. An item hidden on this
                            // page shows X instead.
                            mask[31 - i] = 49;
                            if (whereToPutId == 2 || whereToPutId == 4)
                                NforceLabel[startRow++].Text = nforceMsging.Nforce.rtdDesIoDigIn[i + row * 32] + ": 1";
                        }
                        else
                        {
                            mask[31 - i] = 48;
                            if (whereToPutId == 2 || whereToPutId == 4)
                                NforceLabel[startRow++].Text = nforceMsging.Nforce.rtdDesIoDigIn[i + row * 32] + ": 0";
                        }
                    }
                    else
                        mask[31 - i] = (byte)'X';
                }
                // GetString covers the whole buffer, so each row string is 100 characters long,
                // including any positions beyond 32.
                RtdItems.Add(Encoding.ASCII.GetString(mask));
            }

            //clear out data just to insure no stray data
            Array.Clear(mask, 0, mask.Length);
            // Same layout for outputs, with 16 bits per word: flag index i + row*16, and bit 0 at
            // mask[15]. Positions 16 onward are zero after the clear above, so each string is 16
            // characters followed by 84 null characters.
            for (var row = 0; row < 12; row++)
            {
                for (var i = 0; i < 16; i++)
                {
                    if ((nforceMsging.Nforce.rtdShowFlags.ioDigOut[i + row * 16] & 1 << RtdDataPageShow) ==
                        1 << RtdDataPageShow)
                    {
                        if ((nforceMsging.Nforce.rtd.ioDigOut[row] & (1 << i)) != 0)
                        {
                            mask[15 - i] = 49;
                            if (whereToPutId == 3 || whereToPutId == 4)
                                NforceLabel[startRow++].Text = nforceMsging.Nforce.rtdDesIoDigOut[i + row * 16] + ": 1";
                        }
                        else
                        {
                            mask[15 - i] = 48;
                            if (whereToPutId == 3 || whereToPutId == 4)
                                NforceLabel[startRow++].Text = nforceMsging.Nforce.rtdDesIoDigOut[i + row * 16] + ": 0";
                        }
                    }
                    else
                        mask[15 - i] = (byte)'X';
                }
                RtdItems.Add(Encoding.ASCII.GetString(mask));
            }
            // Only the Main view blanks the labels from startRow onward. On custom screens, labels
            // past startRow keep whatever text this method gave them earlier.
            if (MainRadioBtn.Checked) //clear out all lables to blanks if not in use since we use the same labels between screens
            {
                for (var i = startRow; i < NforceLabel.Length; i++)
                {
                    NforceLabel[i].Text = "";
                }
            }
        }
        /// <summary>
        /// Main polling tick. It waits until RtdDescRxCount reaches 4 and queues only request 22
        /// while recording. Otherwise it cycles through the status requests below, and the Screen
        /// and diagnostic flags decide the rest.
        /// </summary>
        private void timer7_Tick(object sender, EventArgs e)
        {
            timer3.Enabled = true;
            // RtdRxDescTimer is post-incremented, so ShutDownRecording(0) first runs on the
            // seventh tick that finds fewer than four descriptions. It then runs on every later
            // tick, because only StartRtdBtn_Click_1 resets the counter.
            if (RtdDescRxCount < 4)//wait until the RTD descriptions are populated
            {
                if (RtdRxDescTimer++ > 5)
                {
                    ShutDownRecording(0);
                }
                return;
            }
            if (RecordBtn.Enabled == false)
            {
                // After more than ten recording ticks (the twelfth tick, counting from 0), the
                // interval switches. It becomes 172 ms when NForceGeneralGroup's text contains the
                // quoted string, and otherwise the value of
                // numericUpDownTempRecordingRequestInterval. Stop puts it back to 500.
                if (RecordMsgsRx++ > 10)
                {
                    if (NForceGeneralGroup.Text.Contains("820-0330"))
                        timer7.Interval = 172;
                    else
                        timer7.Interval = (Int32)numericUpDownTempRecordingRequestInterval.Value;
                }

                // While recording, each tick queues just this one request and returns, so the
                // status and custom requests below are skipped.
                nforceMsging.PushIntoBuffer(22, nforceMsging.MsgBuf);
                return;
            }
            // Outside the custom screens, each tick queues 37, or 22 once ComFailCounter exceeds
            // 10.
            if (GetCustomData == false)
            {
                if (ComFailCounter > 10)
                {
                    nforceMsging.PushIntoBuffer(22, nforceMsging.MsgBuf);
                }
                else
                {
                   nforceMsging.PushIntoBuffer(37, nforceMsging.MsgBuf);
                }
            }

            // Update1 is tested before its increment here and after it in the next test. Starting
            // from 0, ticks 1, 3, 5 and so on queue 26, 60 and 42, and each tick that brings
            // Update1 to a multiple of ten also queues 25. The three sleeps hold this handler for
            // about 750 ms.
            if ((Update1++ % 2) == 0)
            {
                nforceMsging.PushIntoBuffer(26, nforceMsging.MsgBuf);
                Thread.Sleep(250);
                nforceMsging.PushIntoBuffer(60, nforceMsging.MsgBuf);
                Thread.Sleep(250);
                nforceMsging.PushIntoBuffer(42, nforceMsging.MsgBuf);
                Thread.Sleep(250);
                PrevNbrActiveFlts = nforceMsging.FaultInfo.nbrActiveFlts;
                PrevActiveFltChksum = nforceMsging.FaultInfo.activeFltChksum;
            }
            if ((Update1 % 10) == 0)
            {
                nforceMsging.PushIntoBuffer(25, nforceMsging.MsgBuf);
            }
            // Custom screens queue request 30 and stop here, and diagnostic views stop at the next
            // line. Only when neither flag is set does the tick hide CustomListBox and reset the
            // label colours to black.
            if (GetCustomData)
            {
                nforceMsging.PushIntoBuffer(30, nforceMsging.MsgBuf);
                return;
            }

            if (GetDiagnosticData) return;
            CustomListBox.Visible = false;
            for (var i = 0; i < NforceLabel.Length; i++)
                NforceLabel[i].ForeColor = Color.Black;
        }
        /// <summary>
        /// Builds 150 labels in five blocks of 30, and each block is six columns of five rows
        /// filled column by column. Xlocate starts at -100 and gains 124 at every index divisible
        /// by 5, so the columns sit at x = 24, 148, 272, 396, 520 and 644. Label i lands in block i
        /// / 30, column (i % 30) / 5, row i % 5. For example, label 37 is block 1, column 1, row 2,
        /// at (148, 190).
        /// </summary>
        private void CreateNforceLabels()
        {
            //i know manual creation bad for code extension
            var Xlocate = -100;
            var yLocate = 10;
            int i;
            // NforceLabel must already hold at least 150 slots, because this method only fills
            // them.
            for (i = 0; i < 30; i++)
            {
                NforceLabel[i] = new Label();
                NforceLabel[i].Text = "";
                NforceLabel[i].Visible = true;
                NforceLabel[i].AutoSize = true;
                NforceLabel[i].Font = new Font("Courier New", 10, FontStyle.Regular, GraphicsUnit.Point, 0);
                // Every fifth index starts a new column. Each block starts at a multiple of 5, so
                // this also fires on the block's first label and moves x off -100.
                if (i % 5 == 0) 
                {
                    Xlocate = Xlocate + 124; 
                    yLocate = 10; 
                }
                
                // y is raised before it is used, so the first row of a block sits 20 px below the
                // block's base.
                yLocate = yLocate + 20;
                NforceLabel[i].Location = new Point(Xlocate, yLocate);
                NforceLabel[i].Name = "";
                NforceLabel[i].Size = new Size(54, 17);
                NforceLabel[i].TabIndex = 14;
            }
            // Next block: x restarts at -100 and the base moves down 120 px. This leaves a 40 px
            // step between the last row of one block and the first row of the next.
            Xlocate = -100;
            yLocate = 130;
            for (i = 30; i < 60; i++)
            {
                NforceLabel[i] = new Label();
                NforceLabel[i].Text = "";
                NforceLabel[i].Visible = true;
                NforceLabel[i].AutoSize = true;
                NforceLabel[i].Font = new Font("Courier New", 10, FontStyle.Regular, GraphicsUnit.Point, 0);
                if (i % 5 == 0) 
                {
                    Xlocate = Xlocate + 124;
                    yLocate = 130; 
                }            
                
                yLocate = yLocate + 20;
                NforceLabel[i].Location = new Point(Xlocate, yLocate);
                NforceLabel[i].Name = "";
                NforceLabel[i].Size = new Size(54, 17);
                NforceLabel[i].TabIndex = 14;
            }
            Xlocate = -100;
            yLocate = 250;
            for (i = 60; i < 90; i++)
            {
                NforceLabel[i] = new Label();
                NforceLabel[i].Text = "";
                NforceLabel[i].Visible = true;
                NforceLabel[i].AutoSize = true;
                NforceLabel[i].Font = new Font("Courier New", 10, FontStyle.Regular, GraphicsUnit.Point, 0);
                if (i % 5 == 0) 
                {
                    Xlocate = Xlocate + 124;
                    yLocate = 250; 
                }
                
                yLocate = yLocate + 20;
                NforceLabel[i].Location = new Point(Xlocate, yLocate);
                NforceLabel[i].Name = "";
                NforceLabel[i].Size = new Size(54, 17);
                NforceLabel[i].TabIndex = 14;
            }
            Xlocate = -100;
            yLocate = 370;
            for (i = 90; i < 120; i++)
            {
                NforceLabel[i] = new Label();
                NforceLabel[i].Text = "";
                NforceLabel[i].Visible = true;
                NforceLabel[i].AutoSize = true;
                NforceLabel[i].Font = new Font("Courier New", 10, FontStyle.Regular, GraphicsUnit.Point, 0);
                if (i % 5 == 0)
                {
                    Xlocate = Xlocate + 124;
                    yLocate = 370; 
                }
                
                yLocate = yLocate + 20;
                NforceLabel[i].Location = new Point(Xlocate, yLocate);
                NforceLabel[i].Name = "";
                NforceLabel[i].Size = new Size(54, 17);
                NforceLabel[i].TabIndex = 14;
            }
            Xlocate = -100;
            yLocate = 490;
            for (i = 120; i < 150; i++)
            {
                NforceLabel[i] = new Label();
                NforceLabel[i].Text = "";
                NforceLabel[i].Visible = true;
                NforceLabel[i].AutoSize = true;
                NforceLabel[i].Font = new Font("Courier New", 10, FontStyle.Regular, GraphicsUnit.Point, 0);
                if (i % 5 == 0)
                {
                    Xlocate = Xlocate + 124;
                    yLocate = 490;
                }
                
                yLocate = yLocate + 20;
                NforceLabel[i].Location = new Point(Xlocate, yLocate);
                NforceLabel[i].Name = "";
                NforceLabel[i].Size = new Size(54, 17);
                NforceLabel[i].TabIndex = 14;
            }
            // The labels are added to MainDisplayGroupBox once and reused by every view.
            // DisplayRtdData and ClearAllLabels only change their text and colour.
            MainDisplayGroupBox.Controls.AddRange(NforceLabel);

        }
        /// <summary>
        /// Diagnostic polling tick, switched on by the CAN, IDRV and idle-limit handlers. It queues
        /// one request for whichever of these views is checked (27 or 35 for CAN, depending on
        /// CanA) and hides CustomListBox.
        /// </summary>
        private void timer8_Tick(object sender, EventArgs e)
        {
           if (CanAccessRadioBtn.Checked)
           {
               if (CanA.Checked)
               {
                   nforceMsging.PushIntoBuffer(27, nforceMsging.MsgBuf);
               }
               else
               {
                   nforceMsging.PushIntoBuffer(35, nforceMsging.MsgBuf);
               }
                
           }
           else if (IdrvRadioBtn.Checked)
           {
               nforceMsging.PushIntoBuffer(28, nforceMsging.MsgBuf);
           }
            else if (ILimitRadioBtn.Checked)
           {
               nforceMsging.PushIntoBuffer(36, nforceMsging.MsgBuf);
           }
            CustomListBox.Visible = false;
        }
        /// <summary>
        /// Checking enters the CAN monitor view: labels are cleared, GetDiagnosticData makes timer7
        /// return before its label cleanup, and timer8 starts polling. Unchecking clears the flag,
        /// stops timer8 and hides groupBox8. CheckedChanged fires both when checking and when
        /// unchecking.
        /// </summary>
        private void CanAccessRadioBtn_CheckedChanged(object sender, EventArgs e)
        {
            if (CanAccessRadioBtn.Checked)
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
        /// Same pattern as the CAN handler, for the IDRV view and without groupBox8.
        /// </summary>
        private void IdrvRadioBtn_CheckedChanged_1(object sender, EventArgs e)
        {
            if (IdrvRadioBtn.Checked)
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
        /// Selecting Main starts updates if they are stopped (the button text still reads "Start"),
        /// so choosing a view is enough to begin polling.
        /// </summary>
        private void MainRadioBtn_CheckedChanged(object sender, EventArgs e)
        {
            if (MainRadioBtn.Checked)
            {
                MainDisplayGroupBox.Text = "MAIN";
                if (StartRtdBtn.Text == "Start") StartRtdBtn_Click_1(null, null);
                groupBox5.Visible = true;
            }
            else
            {
                groupBox5.Visible = false;
            }
        }
        /// <summary>
        /// Each Screen handler starts updates if needed, queues request 32 and sets GetCustomData,
        /// which makes timer7 queue request 30 on each tick. Unchecking clears the flag.
        /// </summary>
        private void Screen1RadioBtn_CheckedChanged(object sender, EventArgs e)
        {
            if (Screen1RadioBtn.Checked)
            {
                timer3.Enabled = true;
                if (StartRtdBtn.Text == "Start") StartRtdBtn_Click_1(null, null);
                nforceMsging.PushIntoBuffer(32, nforceMsging.MsgBuf);
                GetCustomData = true;
            }
            else GetCustomData = false;
        }
        private void Screen2RadioBtn_CheckedChanged(object sender, EventArgs e)
        {
            if (Screen2RadioBtn.Checked)
            {
                timer3.Enabled = true;
                if (StartRtdBtn.Text == "Start") StartRtdBtn_Click_1(null, null);
                nforceMsging.PushIntoBuffer(32, nforceMsging.MsgBuf);
                GetCustomData = true;
            }
            else GetCustomData = false;
        }
        private void Screen5RadioBtn_CheckedChanged(object sender, EventArgs e)
        {
            if (Screen5RadioBtn.Checked)
            {
                timer3.Enabled = true;
                if (StartRtdBtn.Text == "Start") StartRtdBtn_Click_1(null, null);
                nforceMsging.PushIntoBuffer(32, nforceMsging.MsgBuf);
                GetCustomData = true;
            }
            else GetCustomData = false;
        }
        private void Screen6RadioBtn_CheckedChanged_1(object sender, EventArgs e)
        {
            if (Screen6RadioBtn.Checked)
            {
                timer3.Enabled = true;
                if (StartRtdBtn.Text == "Start") StartRtdBtn_Click_1(null, null);
                nforceMsging.PushIntoBuffer(32, nforceMsging.MsgBuf);
                GetCustomData = true;
            }
            else GetCustomData = false;
        }
        /// <summary>
        /// Reads ILimitRadioBtn, not Screen6RadioBtn, and sets up the idle-limit diagnostic view.
        /// The Screen6 setup is in Screen6RadioBtn_CheckedChanged_1.
        /// </summary>
        private void Screen6RadioBtn_CheckedChanged(object sender, EventArgs e)
        {
            if (ILimitRadioBtn.Checked)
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
        /// Maps throttle codes 0 to 10 to text. 0 is STOP, 1 is IDLE, 2 to 9 are NOTCH 1 to 8 (code
        /// minus 1), and 10 is LOW IDLE. Any other code leaves ThrottleStateTextBox unchanged.
        /// </summary>
        private void PopulateThrottleText(ushort throttle)
        {
            switch (throttle)
            {
                case 0:
                    ThrottleStateTextBox.Text = "STOP";
                    break;
                case 1:
                    ThrottleStateTextBox.Text = "IDLE";
                    break;
                case 2:
                    ThrottleStateTextBox.Text = "NOTCH 1";
                    break;
                case 3:
                    ThrottleStateTextBox.Text = "NOTCH 2";
                    break;
                case 4:
                    ThrottleStateTextBox.Text = "NOTCH 3";
                    break;
                case 5:
                    ThrottleStateTextBox.Text = "NOTCH 4";
                    break;
                case 6:
                    ThrottleStateTextBox.Text = "NOTCH 5";
                    break;
                case 7:
                    ThrottleStateTextBox.Text = "NOTCH 6";
                    break;
                case 8:
                    ThrottleStateTextBox.Text= "NOTCH 7";
                    break;
                case 9:
                    ThrottleStateTextBox.Text= "NOTCH 8";
                    break;
                case 10:
                    ThrottleStateTextBox.Text = "LOW IDLE";
                    break;

            }
            
        }
        /// <summary>
        /// Sends a key press for the current page. The command struct is converted into Payload
        /// only after all four fields are set, so the bytes carry this key and page, and then
        /// requests 48 and 34 are queued. A page of -1 (no radio checked) becomes 65535 under the
        /// default unchecked cast.
        /// </summary>
        private void SendUserInput(int keyPress)
        {
            timer3.Enabled = true;
            GetcurrentPage();
            nforceMsging.Nforce.commands.btnPress = (ushort) keyPress;
            nforceMsging.Nforce.commands.currentPage = (ushort) CurrentPage;
            nforceMsging.Nforce.commands.spare1 = 7;
            nforceMsging.Nforce.commands.spare2 = 1;
            nforceMsging.Payload = STRUCTARRAY.StructArray.StructToByteArray(nforceMsging.Nforce.commands);
            nforceMsging.PushIntoBuffer(48, nforceMsging.MsgBuf);
            nforceMsging.PushIntoBuffer(34, nforceMsging.MsgBuf);
        }
        /// <summary>
        /// Checks the radios in a fixed order and stops at the first checked one, leaving -1 if
        /// none is checked. These codes differ from RtdDataPageShow: here idle-limit is 4 and
        /// Screen6 is 7, while DisplayRtdData uses 4 for Screen6.
        /// </summary>
        private void GetcurrentPage()
        {
            CurrentPage = -1;
            if (MainRadioBtn.Checked) { CurrentPage = 0; return; }
            if (Screen1RadioBtn.Checked) { CurrentPage = 1; return; }
            if (Screen2RadioBtn.Checked) { CurrentPage = 2; return; }
            if (Screen5RadioBtn.Checked) { CurrentPage = 3; return; }
            if (ILimitRadioBtn.Checked) { CurrentPage = 4; return; }
            if (IdrvRadioBtn.Checked) { CurrentPage = 5; return; }
            if (CanAccessRadioBtn.Checked) { CurrentPage = 6; return; }
            if (Screen6RadioBtn.Checked) { CurrentPage = 7;  
            }
        }
        /// <summary>
        /// Each button sends one fixed key index. button17 sends 0 and button16 sends 1, so the
        /// numbers do not follow the button names.
        /// </summary>
        private void button17_Click_2(object sender, EventArgs e)
        {
            SendUserInput(0);
        }
        private void button16_Click_2(object sender, EventArgs e)
        {
            SendUserInput(1);
        }
        private void button18_Click_2(object sender, EventArgs e)
        {
            SendUserInput(2);
        }
        private void button19_Click_2(object sender, EventArgs e)
        {
            SendUserInput(3);
        }
        private void button20_Click_1(object sender, EventArgs e)
        {
            SendUserInput(4);
        }
        private void button21_Click_1(object sender, EventArgs e)
        {
            SendUserInput(5);
        }
        private void button22_Click(object sender, EventArgs e)
        {
            SendUserInput(6);
        }
        private void button23_Click(object sender, EventArgs e)
        {
            SendUserInput(7);
        }
        /// <summary>
        /// Toggles real-time updates using the button's own text, which other handlers read as the
        /// running state. Start queues the opening requests with about 1.6 s of pauses in total
        /// (100 ms plus six 250 ms) and only then enables timer7, so polling begins after them.
        /// Stop clears labels and faults and re-enables RecordBtn, which ends recording in
        /// DisplayRtdData.
        /// </summary>
        public void StartRtdBtn_Click_1(object sender, EventArgs e)
        {
            // These counters are the ones timer7_Tick checks, so every call makes it wait for four
            // descriptions again.
            RtdDescRxCount = 0;
            RecordMsgsRx = 0;
            RtdRxDescTimer = 0; 
            nforceMsging.PushIntoBuffer(60, nforceMsging.MsgBuf);
            if (StartRtdBtn.Text == "Start")
            {
                MsgCount = 0;
                MissedMsgCount = 0;
                CrcCount = 0;
                label62.Text = "Missed Msg: " + MissedMsgCount.ToString();
                StartRtdBtn.Text = "Stop";
                timer3.Enabled = true;
                nforceMsging.PushIntoBuffer(59, nforceMsging.MsgBuf);
                Thread.Sleep(100);
                nforceMsging.PushIntoBuffer(18, nforceMsging.MsgBuf);
                Thread.Sleep(250);
                nforceMsging.PushIntoBuffer(19, nforceMsging.MsgBuf);
                Thread.Sleep(250);
                nforceMsging.PushIntoBuffer(20, nforceMsging.MsgBuf);
                Thread.Sleep(250);
                nforceMsging.PushIntoBuffer(24, nforceMsging.MsgBuf);
                Thread.Sleep(250);
                nforceMsging.PushIntoBuffer(31, nforceMsging.MsgBuf);
                Thread.Sleep(250);
                nforceMsging.PushIntoBuffer(25, nforceMsging.MsgBuf);
                Thread.Sleep(250);
                nforceMsging.PushIntoBuffer(26, nforceMsging.MsgBuf);
                timer7.Enabled = true;
            }
            else
            {
                // Undoes the recording interval set in timer7_Tick, so the next start polls every
                // 500 ms.
                timer7.Interval = 500;
                DisableCommTimers();
                FaultListBox.Items.Clear();
                for (var j = 0; j < NforceLabel.Length; j++)
                {
                    NforceLabel[j].Text = "";
                }
                RecordBtn.Enabled = true;
                ReserverdRadioBtn.Checked = true;
                StartRtdBtn.Text = "Start";
                // A still-assigned stream is closed and the field cleared, so a later Stop does
                // not show the message or close it again.
                if (fs != null)
                {
                    MessageBox.Show("Real time recording has been stopped", "Recording", MessageBoxButtons.OK);
                    fhandle.Close(fs);
                    fs = null;
                }
            }

        }
        /// <summary>
        /// Starts a recording. It refuses while updates run, asks for a .bin name, checks that the
        /// file opens, then starts updates itself and switches to Main. StartRtdBtn_Click_1 must
        /// run before MainRadioBtn is checked. Otherwise Main's handler would start updates first,
        /// and the explicit call would then see "Stop" and stop them. If Main is already checked,
        /// no CheckedChanged fires.
        /// </summary>
        private void RecordBtn_Click(object sender, EventArgs e)
        {
            
            // GetDateTimeString only seeds the default file name after the RTD_ prefix.
            var stempTime = GetDateTimeString();
            if (StartRtdBtn.Text == "Stop")
            {
                MessageBox.Show("Please stop real time updates before starting record feature", "Real Time Log",MessageBoxButtons.OK,MessageBoxIcon.Warning);
                return;
            }
            saveFileDialog1.Filter = @"Binary Image (*.bin)|*.bin";
            saveFileDialog1.FileName = "RTD_" + stempTime;
            saveFileDialog1.Title = @"SYDENOR RTD Log File";
            if (saveFileDialog1.ShowDialog() != DialogResult.OK) return;
            RecFileName = saveFileDialog1.FileName;
            fhandle = new cFileHandle();
            // This open only tests the path and the file is closed at once. DisplayRtdData reopens
            // it for every saved payload.
            if (!fhandle.Open(RecFileName, out fs, 0))
            {
                MessageBox.Show("Cannot open file", "Real Time Log", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            fhandle.Close(fs);
            StartRtdBtn_Click_1(null, null);
            MainRadioBtn.Checked = true;
            // Locks the screen-selection group for the recording. RecordBtn stays disabled until
            // Stop, and that state is what DisplayRtdData checks before saving.
            ScrnSelectGroupBox.Enabled = false;
            CustomListBox.Visible = false;
            RecordBtn.Enabled = false;
            SavedToFileCnt = 0;
            FaultListBox.Items.Clear();
            FaultListBox.Items.Add("Fault List Updates Disabled");
            
        }
        /// <summary>
        /// Blanks every label and resets its colour to black. Used when a diagnostic view takes
        /// over the shared labels.
        /// </summary>
        private void ClearAllLabels()
        {
            for (var j = 0;j < NforceLabel.Length;j ++)
            {
                NforceLabel[j].Text = "";
                NforceLabel[j].ForeColor = Color.Black;
            }
        }
    }
}
