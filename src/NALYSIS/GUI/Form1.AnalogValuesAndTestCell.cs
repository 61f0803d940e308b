/*
 * Turns received analog, event-recorder and engine values into text boxes, a real-time pressure
 * graph and a seven-segment readout, and builds the test-cell messages queued through
 * nforceMsging. Display updates start at UpdateEvrDisplayData. When no analog signal list is
 * configured it fills a fixed box layout; otherwise it hands off to UpdateAnalogSignalValues,
 * which routes each signal by its description. The test-cell path starts in the start/stop button
 * handler, which queues the first target RPM and enables a timer that queues a poll burst on every
 * second tick; the button caption doubles as the running flag. Printing loads the saved log into
 * stringToPrint, which printPage consumes page by page, and SetupProgram hides the tabs that don't
 * belong to the chosen application.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Data.OleDb;
using System.IO;
using System.Threading;
using Gigasoft.ProEssentials;

namespace NALYSIS.GUI
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Fills the value boxes from Analog, whose first entries line up one-to-one with
        /// m_lstAnalogInputSignals and whose following entries hold the EOT signals. Box index
        /// equals signal index, so the main list can hold at most 14 signals and the EOT list at
        /// most 2, or the array lookup throws. Brake pipe and brake cylinder pressures are also
        /// collected as a pair and plotted once both have been seen.
        /// </summary>
        public void UpdateAnalogSignalValues(byte bytePressUnits_)
        {
            // The seen flags and pressures collect one brake pipe and one brake cylinder reading;
            // a graph point is only written once both flags are set.
            bool[] seen = new bool[2];
            float[] pressures = new float[2];
            // Both points of a pair share one timestamp, the current time as an OLE Automation
            // date.
            double[] oleDates = new double[2]{System.DateTime.Now.ToOADate(), System.DateTime.Now.ToOADate()};
            TextBox[] valueBoxes;
            // With an empty signal list the method goes straight to the EOT part.
            if (this.m_lstAnalogInputSignals.Count > 0)
            {
                seen[0] = seen[1] = false;
                oleDates[0] = oleDates[1] = System.DateTime.Now.ToOADate();
                // Box order matches the order of signals in the list.
                valueBoxes = new TextBox[14]
                {
                    this.textBoxAnalogInput1,
                    this.textBoxAnalogInput2,
                    this.textBoxAnalogInput3,
                    this.textBoxAnalogInput4,
                    this.textBoxAnalogInput5,
                    this.textBoxAnalogInput6,
                    this.textBoxAnalogInput7,
                    this.textBoxAnalogInput8,
                    this.textBoxAnalogInput9,
                    this.textBoxAnalogInput10,
                    this.textBoxAnalogInput11,
                    this.textBoxAnalogInput12,
                    this.textBoxAnalogInput13,
                    this.textBoxAnalogInput14
                };
                for (int signal = 0; signal < this.m_lstAnalogInputSignals.Count; ++signal)
                {
                    // Routing goes by the lower-cased, trimmed description, so " Brake Pipe " and
                    // "brake pipe" are treated alike.
                    string s = this.m_lstAnalogInputSignals[signal].sDesc;
                    string lower = s.ToLower().Trim();
                    if (lower == "brake pipe" || lower == "brake cylinder" || lower == "bp pres" || lower == "bc pres")
                    {
                        // With an integrated EVR the value is shown as received and the axis label
                        // takes the signal's own unit; no psi-to-kPa conversion is applied, and
                        // only this branch feeds the graph pair.
                        if (this.m_bIntegratedEVR)
                        {
                            valueBoxes[signal].Text = this.Analog[signal].ToString("0.0");
                            ((BaseGraphTextItems) this.RdpRtGraph.PeString).YAxisLabel = this.m_lstAnalogInputSignals[signal].sUnit;
                            if (lower == "brake pipe" || lower == "bp pres")
                            {
                                // seen[1] marks brake pipe and seen[0] marks brake cylinder, but
                                // the values go to pressures[0] and pressures[1] respectively. The
                                // plot sees pipe first, then cylinder.
                                seen[1] = true;
                                pressures[0] = this.Analog[signal];
                            }
                            else
                            {
                                seen[0] = true;
                                pressures[1] = this.Analog[signal];
                            }
                        }
                        else if (bytePressUnits_ == 1)
                        {
                            // Pressure unit code 1 converts psi to kPa at 6.895 kPa per psi, so
                            // 100 shows as 689.5. Any other code shows the raw value labelled
                            // psig.
                            valueBoxes[signal].Text = (this.Analog[signal] * 6.895).ToString("0.0");
                            ((BaseGraphTextItems) this.RdpRtGraph.PeString).YAxisLabel = "kPa";
                        }
                        else
                        {
                            valueBoxes[signal].Text = this.Analog[signal].ToString("0.0");
                            ((BaseGraphTextItems) this.RdpRtGraph.PeString).YAxisLabel = "psig";
                        }
                    }
                    else if (lower == "throttle")
                    {
                        // The throttle goes to EventThrottleIdBox rather than its own value box,
                        // and its position in the list is kept in m_iThrottleIndex.
                        this.m_iThrottleIndex = signal;
                        this.EventThrottleIdBox.Text = (this.Analog[signal] / this.m_lstAnalogInputSignals[signal].iDivisor).ToString();
                    }
                    else if (lower == "water")
                        valueBoxes[signal].Text = ((float)((short)this.Analog[signal]) / (float)this.m_lstAnalogInputSignals[signal].iDivisor).ToString();
                    else if (lower.Contains("flt array"))
                    {
                        // Any description containing "flt array" is shown scaled like other
                        // signals; one that also contains "2" is decoded as a 16-bit fault word as
                        // well.
                        valueBoxes[signal].Text = (this.Analog[signal] / this.m_lstAnalogInputSignals[signal].iDivisor).ToString();
                        if (lower.Contains("2"))
                        {
                            // Convert.ToUInt16 throws OverflowException for a value outside 0 to
                            // 65535. Each set bit adds the description at that bit position in
                            // m_lstFaultArray2, which therefore needs 16 entries; a word of 5
                            // (bits 0 and 2) adds entries 0 and 2.
                            ushort faultBits = System.Convert.ToUInt16(this.Analog[signal]);
                            for (int bit = 0; bit < 16; ++bit)
                            {
                                if ((faultBits >> bit & 1) == 1)
                                    this.EvrFaultListBox.Items.Add(this.m_lstFaultArray2[bit].sDesc);
                            }
                        }
                    }
                    else
                        valueBoxes[signal].Text = (this.Analog[signal] / this.m_lstAnalogInputSignals[signal].iDivisor).ToString();
                    // Checked after every signal, so the point is written as soon as the second of
                    // the pair arrives. The flags are then cleared, so a second pair later in the
                    // same list would write a second point.
                    if (seen[0] && seen[1])
                    {
                        seen[0] = seen[1] = false;
                        // Passes the two pressures and the two matching timestamps to the graph's
                        // native handle through the ProEssentials API.
                        Api.PEvsetW(((SpecialItems) this.RdpRtGraph.PeSpecial).HObject, 3276, pressures, 1);
                        Api.PEvsetW(((SpecialItems) this.RdpRtGraph.PeSpecial).HObject, 3659, oleDates, 1);
                        // RdpRtDataPt counts plotted points; from the 480th point on, manual scale
                        // control of the X axis is turned off.
                        ++this.RdpRtDataPt;
                        if (this.RdpRtDataPt >= 480)
                            this.RdpRtGraph.PeGrid.Configure.ManualScaleControlX = Gigasoft.ProEssentials.Enums.ManualScaleControl.None;
                        ((FunctionItems) this.RdpRtGraph.PeFunction).ReinitializeResetImage();
                        // Re-initialises the graph image and repaints it, so the new point shows
                        // at once.
                        this.RdpRtGraph.Refresh();
                    }
                }
            }
            // EOT values sit in Analog right after the main signals: with 5 main signals, EOT
            // signal 0 is read from Analog[5]. A raw 65535 shows as NA; any other value is divided
            // by that signal's divisor.
            if (this.m_lstEOTAnalogInputSignals.Count <= 0)
                return;
            valueBoxes = new TextBox[2]{ this.EotBpPressBox, this.textBox11 };
            for (int index = 0; index < this.m_lstEOTAnalogInputSignals.Count; ++index)
            {
                if (System.Convert.ToUInt16(this.Analog[this.m_lstAnalogInputSignals.Count + index]) == ushort.MaxValue)
                    valueBoxes[index].Text = "NA";
                else
                    valueBoxes[index].Text = (this.Analog[this.m_lstAnalogInputSignals.Count + index] / this.m_lstEOTAnalogInputSignals[index].iDivisor).ToString();
            }
        }

        /// <summary>
        /// Shows wheel diameter, speed and distance from the event recorder data, then the analog
        /// values. When speed exists in the database, label104's text picks inches or millimetres,
        /// and a WheelDiamResolution of 1000 gives more decimals; otherwise the metric argument
        /// decides.
        /// </summary>
        public void UpdateEvrDisplayData(bool metric, byte bytePressUnits_)
        {
            if (this.m_bSpeedExistsInDatabase)
            {
                // Example: wheelDia 36000 at resolution 1000 shows 36.000 in inches, or 914.4 in
                // millimetres (36000 × 25.4 / 1000).
                if (this.WheelDiamResolution == 1000)
                {
                    if (this.label104.Text.ToLower().Contains("mm"))
                        this.EventWheelDiaBox.Text = ((float) this.nforceMsging.EvrThresholds.wheelDia * 25.4f / (float) this.WheelDiamResolution).ToString("0.0");
                    else
                        this.EventWheelDiaBox.Text = ((float) this.nforceMsging.EvrThresholds.wheelDia / (float) this.WheelDiamResolution).ToString("0.000");
                }
                else if (this.label104.Text.ToLower().Contains("mm"))
                    this.EventWheelDiaBox.Text = ((float) this.nforceMsging.EvrThresholds.wheelDia * 25.4f / (float) this.WheelDiamResolution).ToString("0");
                else
                    this.EventWheelDiaBox.Text = ((float) this.nforceMsging.EvrThresholds.wheelDia / (float) this.WheelDiamResolution).ToString("0.0");
                // Speed is the first record's raw value divided by 10, and distance is the raw
                // value divided by 52800; a raw speed of 455 shows as 45.5.
                this.textBoxSpeed.Text = ((float) ((double) this.nforceMsging.EventRecorder.EventRecorderData.fra[0].speed / 10.0)).ToString();
                this.DistanceBox.Text = ((float) ((double) this.nforceMsging.EventRecorder.EventRecorderData.fra[0].distance / 52800.0)).ToString("0.00");
            }
            else if (metric)
            {
                this.EventWheelDiaBox.Text = ((double) (float) this.nforceMsging.EvrThresholds.wheelDia * 25.4 / (double) this.WheelDiamResolution).ToString("0.0");
                // The metric branch scales speed and distance by 1.609 km per mile, so the 45.5
                // example shows as 73.2.
                this.textBoxSpeed.Text = ((double) (float) ((double) this.nforceMsging.EventRecorder.EventRecorderData.fra[0].speed / 10.0) * 1.609).ToString("0.0");
                this.DistanceBox.Text = ((double) (float) ((double) this.nforceMsging.EventRecorder.EventRecorderData.fra[0].distance / 52800.0) * 1.609).ToString("0.00");
            }
            else
            {
                this.EventWheelDiaBox.Text = ((float) this.nforceMsging.EvrThresholds.wheelDia / (float) this.WheelDiamResolution).ToString();
                this.textBoxSpeed.Text = ((float) ((double) this.nforceMsging.EventRecorder.EventRecorderData.fra[0].speed / 10.0)).ToString();
                this.DistanceBox.Text = ((float) ((double) this.nforceMsging.EventRecorder.EventRecorderData.fra[0].distance / 52800.0)).ToString("0.00");
            }
            // With no analog signal list configured, a fixed mapping from Analog positions to
            // boxes is used; box 2 takes Analog[0] and box 1 takes Analog[1].
            if (this.m_lstAnalogInputSignals.Count < 1)
            {
                if (bytePressUnits_ == 1)
                {
                    this.textBoxAnalogInput2.Text = (this.Analog[0] * 6.895).ToString("0.0");
                    this.textBoxAnalogInput1.Text = (this.Analog[1] * 6.895).ToString("0.0");
                    ((BaseGraphTextItems) this.RdpRtGraph.PeString).YAxisLabel = "kPa";
                }
                else
                {
                    this.textBoxAnalogInput2.Text = this.Analog[0].ToString("0.0");
                    this.textBoxAnalogInput1.Text = this.Analog[1].ToString("0.0");
                    ((BaseGraphTextItems) this.RdpRtGraph.PeString).YAxisLabel = "psig";
                }
                this.textBoxAnalogInput9.Text = (this.Analog[2]).ToString();
                this.textBoxAnalogInput10.Text = (this.Analog[6]).ToString();
                this.textBoxAnalogInput11.Text = (this.Analog[7]).ToString();
                // Analog[13] is shown divided by 60 only for version 486; other versions leave box
                // 12 as it was.
                if (this.m_iActualNCorderVersion == 486)
                    this.textBoxAnalogInput12.Text = (this.Analog[13] / 60f).ToString("0.0");
                this.textBoxAnalogInput5.Text = (this.Analog[3] / 1.0).ToString("0.0");
                this.textBoxAnalogInput6.Text = this.Analog[5].ToString("0.0");
                this.textBoxAnalogInput4.Text = (this.Analog[15] / 1.0).ToString("0.0");
                // Box 7 shows the received tractive effort in thousands, unless a chamber test is
                // running.
                if (!this.ChamberTestStart)
                    this.textBoxAnalogInput7.Text = ((float) ((double) this.nforceMsging.EventRecorder.EventRecorderData.fra[0].te / 1000.0)).ToString("0.0");
                else
                    this.textBoxAnalogInput7.Text = "NA";
                // A raw value of -1 shows NA in the EOT pressure box; any other value is shown as
                // received.
                if ((int)(short)this.Analog[4] == -1)
                {
                    this.EotBpPressBox.Text = "NA";
                }
                else
                {
                    this.EotBpPressBox.Text = (this.Analog[4]).ToString();
                }
                this.textBoxAnalogInput8.Text = "NA";
                // Boxes 13 and 14 show Analog[11] and Analog[12] as hexadecimal words, so 255
                // becomes 0xFF; Convert.ToUInt16 throws for values outside 0 to 65535.
                this.textBoxAnalogInput13.Text = string.Format("0x{0:X}", System.Convert.ToUInt16(this.Analog[11]));
                this.textBoxAnalogInput14.Text = string.Format("0x{0:X}", System.Convert.ToUInt16(this.Analog[12]));
            }
            else
                this.UpdateAnalogSignalValues(bytePressUnits_);
        }

        /// <summary>
        /// Checks the four chamber-test starting values against fixed inclusive ranges; for the
        /// pressures, 50 passes and 44.9 fails. Every check runs, so each out-of-range value raises
        /// its own warning before false is returned.
        /// </summary>
        public bool CheckInitialMarkValues()
        {
            bool inRange = true;
            if (this.BpControl < 45.0 || this.BpControl > 55.0)
            {
                System.Windows.Forms.MessageBox.Show("Brake Pipe starting value, " + this.BpControl.ToString() + ", is outside the range of " + 45.ToString() + " to " + 55.ToString() + ".", "Chamber Test", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                inRange = false;
            }
            if (this.BcControl < 45.0 || this.BcControl > 55.0)
            {
                System.Windows.Forms.MessageBox.Show("Brake Cylinder starting value, " + this.BcControl.ToString() + ", is outside the range of " + 45.ToString() + " to " + 55.ToString() + ".", "Chamber Test", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                inRange = false;
            }
            if (this.SpeedControl < 290.0 || this.SpeedControl > 305.0)
            {
                System.Windows.Forms.MessageBox.Show("Speed starting value, " + this.SpeedControl.ToString() + ", is outside the range of " + 290.ToString() + " to " + CHAMBER_TEST_SPEED_UPPER_THRESHOLD.ToString() + ".", "Chamber Test", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                inRange = false;
            }
            if (this.TeControl < 688.0 || this.TeControl > 813.0)
            {
                System.Windows.Forms.MessageBox.Show("Traction Effort starting value, " + this.TeControl.ToString() + ", is outside the range of " + CHAMBER_TEST_TE_LOWER_THRESHOLD.ToString() + " to " + CHAMBER_TEST_TE_UPPER_THRESHOLD.ToString() + ".", "Chamber Test", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                inRange = false;
            }
            return inRange;
        }

        /// <summary>
        /// Writes to the first status strip item and repaints the form at once, so the text appears
        /// even while the UI thread stays busy.
        /// </summary>
        public void UpdateStatusStrip(string aStr)
        {
            this.NalysisStrip.Items[0].Text = aStr;
            this.Refresh();
        }

        /// <summary>
        /// Prints the log file named by saveFileDialog1. The text is loaded into stringToPrint,
        /// which printPage then consumes page by page. Any exception, from opening the file through
        /// printing, ends in the same warning.
        /// </summary>
        private void PrintLog()
        {
            PrintDocument printDocument = new PrintDocument();
            PrintDialog printDialog = new PrintDialog();
            printDocument.DocumentName = this.saveFileDialog1.FileName;
            // The whole file is read before the dialog opens; a missing or locked file is
            // reported as nothing to print.
            try
            {
                using (FileStream fileStream = new FileStream(this.saveFileDialog1.FileName, FileMode.Open))
                {
                    using (StreamReader streamReader = new StreamReader(fileStream))
                        this.stringToPrint = streamReader.ReadToEnd();
                }
                printDialog.Document = printDocument;
                printDialog.AllowSelection = true;
                printDialog.AllowSomePages = true;
                // The handler is attached to a new PrintDocument on each call, so it fires only
                // for this job. Cancelling the dialog returns without printing, and stringToPrint
                // keeps the loaded text.
                printDocument.PrintPage += new PrintPageEventHandler(this.printPage);
                if (printDialog.ShowDialog() != DialogResult.OK)
                    return;
                printDocument.Print();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Nothing to print. " + ex.Message, "Print", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Called once per page. MeasureString, using the same font, bounds and format as
        /// DrawString, counts how many characters fit. Those characters are dropped from
        /// stringToPrint, and more pages are requested while text remains; 5000 characters with
        /// 3000 fitting leaves 2000 for page two.
        /// </summary>
        private void printPage(object sender1, PrintPageEventArgs e)
        {
            int charactersFitted = 0;
            int linesFilled = 0;
            e.Graphics.MeasureString(this.stringToPrint, this.Font, e.MarginBounds.Size, StringFormat.GenericTypographic, out charactersFitted, out linesFilled);
            // DrawString gets all the remaining text; the margin rectangle limits what appears on
            // this page.
            e.Graphics.DrawString(this.stringToPrint, this.Font, Brushes.Black, (RectangleF) e.MarginBounds, StringFormat.GenericTypographic);
            this.stringToPrint = this.stringToPrint.Substring(charactersFitted);
            e.HasMorePages = this.stringToPrint.Length > 0;
        }


        /// <summary>
        /// Fills a 528-byte payload with the byte 170 throughout, then queues message 76.
        /// </summary>
        private void button31_Click(object sender, EventArgs e)
        {
            byte[] payload = new byte[528];
            for (int index = 0; index < payload.Length; ++index)
                payload[index] = (byte) 170;
            this.nforceMsging.Payload = payload;
            this.nforceMsging.PushIntoBuffer(76, this.nforceMsging.MsgBuf);
        }

        /// <summary>
        /// Removes the tabs that don't belong to the chosen application, and each case keeps a
        /// different set. A value not listed removes nothing. The choice is stored in
        /// ApplicationSelected.
        /// </summary>
        public void SetupProgram(MdiParentForm.APPLICATION pgmSelect)
        {
            switch (pgmSelect)
            {
                case MdiParentForm.APPLICATION.NFORCE:
                    this.tabControl1.TabPages.Remove(this.NcompassTab);
                    this.tabControl1.TabPages.Remove(this.EventRecorderTab);
                    this.tabControl1.TabPages.Remove(this.TestCellTab);
                    this.tabControl1.TabPages.Remove(this.WinGovRealTime);
                    this.tabControl1.TabPages.Remove(this.WinGovEngConfig);
                    break;
                case MdiParentForm.APPLICATION.NCORDER:
                    this.tabControl1.TabPages.Remove(this.NcompassTab);
                    this.tabControl1.TabPages.Remove(this.NForceTab);
                    this.tabControl1.TabPages.Remove(this.TestCellTab);
                    this.tabControl1.TabPages.Remove(this.SetupTab);
                    this.tabControl1.TabPages.Remove(this.WinGovRealTime);
                    this.tabControl1.TabPages.Remove(this.WinGovEngConfig);
                    break;
                // NCOMPASS selects index 1 here; the check below skips the reset to 0 for it and
                // repositions the terminal list box instead.
                case MdiParentForm.APPLICATION.NCOMPASS:
                    this.tabControl1.TabPages.Remove(this.NForceTab);
                    this.tabControl1.TabPages.Remove(this.EventRecorderTab);
                    this.tabControl1.TabPages.Remove(this.TestCellTab);
                    this.tabControl1.TabPages.Remove(this.SetupTab);
                    this.tabControl1.TabPages.Remove(this.WinGovRealTime);
                    this.tabControl1.TabPages.Remove(this.WinGovEngConfig);
                    this.tabControl1.SelectedIndex = 1;
                    break;
                case MdiParentForm.APPLICATION.TEST_CELL:
                    this.tabControl1.TabPages.Remove(this.NcompassTab);
                    this.tabControl1.TabPages.Remove(this.NForceTab);
                    this.tabControl1.TabPages.Remove(this.EventRecorderTab);
                    this.tabControl1.TabPages.Remove(this.SetupTab);
                    this.tabControl1.TabPages.Remove(this.WinGovRealTime);
                    this.tabControl1.TabPages.Remove(this.WinGovEngConfig);
                    // Only the test cell application resizes the tab control and widens the form.
                    this.tabControl1.Width = 750;
                    this.tabControl1.Height = 675;
                    this.Width = 1000;
                    break;
                case MdiParentForm.APPLICATION.TERMINAL:
                    this.tabControl1.TabPages.Remove(this.NcompassTab);
                    this.tabControl1.TabPages.Remove(this.NForceTab);
                    this.tabControl1.TabPages.Remove(this.EventRecorderTab);
                    this.tabControl1.TabPages.Remove(this.TestCellTab);
                    // TERMINAL is the only case that also removes DiagnosticTab.
                    this.tabControl1.TabPages.Remove(this.DiagnosticTab);
                    this.tabControl1.TabPages.Remove(this.SetupTab);
                    this.tabControl1.TabPages.Remove(this.WinGovRealTime);
                    this.tabControl1.TabPages.Remove(this.WinGovEngConfig);
                    break;
                // WINGOV keeps the two WinGov tabs, which every other listed case removes.
                case MdiParentForm.APPLICATION.WINGOV:
                    this.tabControl1.TabPages.Remove(this.NcompassTab);
                    this.tabControl1.TabPages.Remove(this.NForceTab);
                    this.tabControl1.TabPages.Remove(this.EventRecorderTab);
                    this.tabControl1.TabPages.Remove(this.TestCellTab);
                    this.tabControl1.TabPages.Remove(this.SetupTab);
                    break;
            }
            if (pgmSelect != MdiParentForm.APPLICATION.NCOMPASS)
            {
                this.tabControl1.SelectedIndex = 0;
            }
            else
            {
                this.listBoxTerminal.Width = 840;
                this.listBoxTerminal.Height = 165;
                this.listBoxTerminal.Left = 25;
                this.listBoxTerminal.Top = 515;
            }
            this.tabControl1.Visible = true;
            this.ApplicationSelected = pgmSelect;
        }

        /// <summary>
        /// Start/stop toggle for the test cell, where the button caption is the running state. A
        /// zero NGEN selection blocks both starting and stopping. Message 60 is queued on both
        /// paths before the branch.
        /// </summary>
        private void button32_Click(object sender, EventArgs e)
        {
            if (this.NgenSelectUpDown.Value == new Decimal())
            {
                System.Windows.Forms.MessageBox.Show("Please Select an NGEN type before proceeding", "NGEN Setup", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                this.nforceMsging.PushIntoBuffer(60, this.nforceMsging.MsgBuf);
                if (this.StartTestCellBtn.Text == "Start")
                {
                    // Counters and the missed-message label are reset on each start.
                    this.MsgCount = 0U;
                    this.MissedMsgCount = 0U;
                    this.CrcCount = 0U;
                    this.label86.Text = "Missed Msg: " + this.MissedMsgCount.ToString();
                    this.StartTestCellBtn.Text = "Stop";
                    this.timer3.Enabled = true;
                    this.nforceMsging.PushIntoBuffer(59, this.nforceMsging.MsgBuf);
                    // The sleep blocks the UI thread for 100 ms. It puts a gap between message 59
                    // and the first target RPM.
                    Thread.Sleep(100);
                    this.SendTargetRpm((int)this.TargetRpmUpDown.Value);
                    // The polling timer is enabled last, after the first target RPM has been
                    // queued.
                    this.TestCellCommTimer.Enabled = true;
                }
                else
                {
                    // Stopping sets the poll interval back to 500 ms, disables the timers through
                    // DisableCommTimers, and blanks the fault list and labels.
                    this.TestCellCommTimer.Interval = 500;
                    this.DisableCommTimers();
                    this.FaultListBox.Items.Clear();
                    for (int index = 0; index < this.NforceLabel.Length; ++index)
                        this.NforceLabel[index].Text = "";
                    this.StartTestCellBtn.Text = "Start";
                }
            }
        }

        /// <summary>
        /// Re-sends the current target RPM whether or not the test cell is running.
        /// </summary>
        private void button32_Click_1(object sender, EventArgs e)
        {
            this.SendTargetRpm((int)this.TargetRpmUpDown.Value);
        }


        /// <summary>
        /// Builds the engine-select payload on every tick but queues the poll burst only on every
        /// second tick. Update1 is read before it is incremented, so counts 0, 2 and 4 send while 1
        /// and 3 return early.
        /// </summary>
        private void TestCellCommTimer_Tick(object sender, EventArgs e)
        {
            // timer3 is re-enabled on every tick.
            this.timer3.Enabled = true;
            // The payload is 50 bytes long. The engine number is zero-based and stored big-endian
            // in bytes 0 and 1; for example, engine 3 becomes 00 02.
            byte[] payload = new byte[50];
            // Convert.ToInt16 throws if the selector value minus 1 is outside the 16-bit range.
            int engine = System.Convert.ToInt16(this.EngSelectUpDown.Value - 1M);
            payload[1] = (byte)(engine & byte.MaxValue);
            payload[0] = (byte)((engine & 65280) >> 8);
            this.nforceMsging.Payload = payload;
            if (this.Update1++ % 2 != 0)
                return;
            // The five messages are queued in this fixed order after the payload has been set.
            this.nforceMsging.PushIntoBuffer(60, this.nforceMsging.MsgBuf);
            this.nforceMsging.PushIntoBuffer(42, this.nforceMsging.MsgBuf);
            this.nforceMsging.PushIntoBuffer(26, this.nforceMsging.MsgBuf);
            this.nforceMsging.PushIntoBuffer(43, this.nforceMsging.MsgBuf);
            this.nforceMsging.PushIntoBuffer(44, this.nforceMsging.MsgBuf);
        }

        /// <summary>
        /// Sets up a 10-row fault table with SPN, FMI and Description columns; all three start 35
        /// pixels wide, then the description widens to 165.
        /// </summary>
        private void InitFaultCodesDataGrid()
        {
            this.FaultCodesDataGrid.Width = 305;
            this.FaultCodesDataGrid.Height = 135;
            this.FaultCodesDataGrid.ColumnCount = 3;
            this.FaultCodesDataGrid.ColumnHeadersVisible = true;
            this.FaultCodesDataGrid.RowHeadersVisible = true;
            for (int index = 0; index < this.FaultCodesDataGrid.ColumnCount; ++index)
                this.FaultCodesDataGrid.Columns[index].Width = 35;
            this.FaultCodesDataGrid.Columns[2].Width = 165;
            // Adds 10 empty rows, one cell a column.
            for (int index = 1; index < 11; ++index)
                this.FaultCodesDataGrid.Rows.Add( new object[3]{"", "", ""});
            this.FaultCodesDataGrid.Columns[0].HeaderText = "SPN";
            this.FaultCodesDataGrid.Columns[1].HeaderText = "FMI";
            this.FaultCodesDataGrid.Columns[2].HeaderText = "Description";
            // Numbers every row that RowCount reports, starting at 1, so row 0 shows 1.
            for (int index = 0; index < this.FaultCodesDataGrid.RowCount; ++index)
                this.FaultCodesDataGrid.Rows[index].HeaderCell.Value = (index + 1).ToString();
        }

        /// <summary>
        /// Lays out the engine readout grid: row headers name each quantity and column 1 holds its
        /// unit text. Column 0 values are left empty here.
        /// </summary>
        private void InitEngineDataGrid()
        {
            this.EngineDataGrid.Width = 295;
            this.EngineDataGrid.Height = 300;
            this.EngineDataGrid.Left = 30;
            this.EngineDataGrid.Top = 400;
            this.EngineDataGrid.ColumnCount = 2;
            this.EngineDataGrid.RowHeadersVisible = true;
            for (int index = 0; index < this.EngineDataGrid.ColumnCount; ++index)
                this.EngineDataGrid.Columns[index].Width = 65;
            // The rows below are labelled 0 to 10, so the 13 rows added here must be at least
            // 11 or the row access throws.
            for (int index = 1; index < 14; ++index)
                this.EngineDataGrid.Rows.Add(new object[2]{"", ""});
            this.EngineDataGrid.Columns[0].HeaderText = "";
            int headerRow;
            // Each line advances headerRow by one inside the index, so inserting or removing a
            // line shifts every label after it. The unit lines below must shift the same way to
            // stay paired, for example row 1 Oil Pres with kPa.
            this.EngineDataGrid.Rows[headerRow = 0].HeaderCell.Value = "RPM";
            this.EngineDataGrid.Rows[headerRow = headerRow + 1].HeaderCell.Value = "Oil Pres";
            this.EngineDataGrid.Rows[headerRow = headerRow + 1].HeaderCell.Value = "Water Temp";
            this.EngineDataGrid.Rows[headerRow = headerRow + 1].HeaderCell.Value = "Oil Temp";
            this.EngineDataGrid.Rows[headerRow = headerRow + 1].HeaderCell.Value = "Manifold1 Temp";
            this.EngineDataGrid.Rows[headerRow = headerRow + 1].HeaderCell.Value = "Manifold2 Temp";
            this.EngineDataGrid.Rows[headerRow = headerRow + 1].HeaderCell.Value = "Manifold3 Temp";
            this.EngineDataGrid.Rows[headerRow = headerRow + 1].HeaderCell.Value = "Manifold4 Temp";
            this.EngineDataGrid.Rows[headerRow = headerRow + 1].HeaderCell.Value = "Boost Pres";
            this.EngineDataGrid.Rows[headerRow = headerRow + 1].HeaderCell.Value = "Air Inlet Pres";
            this.EngineDataGrid.Rows[headerRow = headerRow + 1].HeaderCell.Value = "Exhaust Temp";
            int unitRow;
            // RPM in row 0 gets an empty unit.
            this.EngineDataGrid[1, unitRow = 0].Value = "";
            this.EngineDataGrid[1, unitRow = unitRow + 1].Value = " kPa";
            this.EngineDataGrid[1, unitRow = unitRow + 1].Value = " deg C";
            this.EngineDataGrid[1, unitRow = unitRow + 1].Value = " deg C";
            this.EngineDataGrid[1, unitRow = unitRow + 1].Value = " deg C";
            this.EngineDataGrid[1, unitRow = unitRow + 1].Value = " deg C";
            this.EngineDataGrid[1, unitRow = unitRow + 1].Value = " deg C";
            this.EngineDataGrid[1, unitRow = unitRow + 1].Value = " deg C";
            this.EngineDataGrid[1, unitRow = unitRow + 1].Value = " kPa";
            this.EngineDataGrid[1, unitRow = unitRow + 1].Value = " kPa";
            this.EngineDataGrid[1, unitRow = unitRow + 1].Value = " deg C";
        }

        /// <summary>
        /// Writes a non-negative value to four digit segments and one decimal segment, and shows
        /// negative input as 0. A digit segment is shown only if the whole value reaches its place
        /// value. Leading zeros therefore stay hidden while inner zeros show (1005 lights 1, 0, 0,
        /// 5), and a value below 1 hides all four digit segments.
        /// </summary>
        private void SetSevenSegemtDisplay(float value)
        {
            char ch = '0';
            float remainder = 0.0f;
            int divisor = 0;
            int index = 0;
            if ((double)value < 0.0)
                value = 0.0f;
            remainder = value;

            try
            {
                divisor = 1000;
                this.Segment3.Visible = false;
                this.Segment2.Visible = false;
                this.Segment1.Visible = false;
                this.Segment0.Visible = false;
                int previous;
                // Trace for 234.5: 1000 is skipped; 100 gives 2 (remainder 34.5), 10 gives 3, and
                // 1 gives 4 with 0.5 left. At index 4 the remainder times 10 gives the decimal
                // digit 5. The loop runs for index 0 through 5, and index 5 matches no case.
                do
                {
                    if ((double)value >= (double)divisor)
                    {
                        ch = (char)(ushort)(remainder / (float)divisor);
                        remainder -= (float)(ch * divisor);
                        // Adding 48 turns a digit 0 to 9 into the character '0' to '9'.
                        ch = (char)(ch + 48);
                        switch (index)
                        {
                            case 0:
                                this.Segment3.Value = ch;
                                this.Segment3.Visible = true;
                                break;
                            case 1:
                                this.Segment2.Value = ch;
                                this.Segment2.Visible = true;
                                break;
                            case 2:
                                this.Segment1.Value = ch;
                                this.Segment1.Visible = true;
                                break;
                            case 3:
                                this.Segment0.Value = ch;
                                this.Segment0.Visible = true;
                                break;
                            case 4:
                                remainder = remainder * 10f;
                                ch = (char)(ushort)(remainder + 48f);
                                this.DecimalSegment1.Value = ch;
                                break;
                        }
                    }
                    // Integer division steps the divisor through 1000, 100, 10 and 1, then 0 for
                    // indexes 4 and 5.
                    divisor = divisor / 10;
                    previous = index;
                    index = previous + 1;
                }
                while (previous < 5);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString(), "Serial", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Caps engine readings at fixed limits and colours their displays. The cap is written back
        /// into nforceMsging.EngineData, so later reads see the capped value rather than the
        /// received one. The limits are strict: an RPM of exactly 1800 stays white, while 1801
        /// becomes 1800 in red.
        /// </summary>
        private void CheckOverLimit()
        {
            if (this.nforceMsging.EngineData.rpm > 1800)
            {
                this.nforceMsging.EngineData.rpm = 1800;
                this.RpmLbl.ForeColor = System.Drawing.Color.Red;
            }
            else
                this.RpmLbl.ForeColor = System.Drawing.Color.White;
            if (this.nforceMsging.EngineData.waterTemp > 210)
            {
                this.nforceMsging.EngineData.waterTemp = 210;
                this.EngineWaterTempBox.BackColor = System.Drawing.Color.Red;
            }
            else
                this.EngineWaterTempBox.BackColor = System.Drawing.Color.WhiteSmoke;
            if (this.nforceMsging.EngineData.manifoldTemp1 > 210)
            {
                this.nforceMsging.EngineData.manifoldTemp1 = 210;
                this.EngineManifoldTemp1Box.BackColor = System.Drawing.Color.Red;
            }
            else
                this.EngineManifoldTemp1Box.BackColor = System.Drawing.Color.WhiteSmoke;
            if (this.nforceMsging.EngineData.manifoldTemp2 > 210)
            {
                this.nforceMsging.EngineData.manifoldTemp2 = 210;
                this.EngineManifoldTemp2Box.BackColor = System.Drawing.Color.Red;
            }
            else
                this.EngineManifoldTemp2Box.BackColor = System.Drawing.Color.WhiteSmoke;
            if (this.nforceMsging.EngineData.manifoldTemp3 > 210)
            {
                this.nforceMsging.EngineData.manifoldTemp3 = 210;
                this.EngineManifoldTemp3Box.BackColor = System.Drawing.Color.Red;
            }
            else
                this.EngineManifoldTemp3Box.BackColor = System.Drawing.Color.WhiteSmoke;
            if (this.nforceMsging.EngineData.manifoldTemp4 > 210)
            {
                this.nforceMsging.EngineData.manifoldTemp4 = 210;
                this.EngineManifoldTemp4Box.BackColor = System.Drawing.Color.Red;
            }
            else
                this.EngineManifoldTemp4Box.BackColor = System.Drawing.Color.WhiteSmoke;
            if (this.nforceMsging.EngineData.exhaustTemp > 1734)
            {
                this.nforceMsging.EngineData.exhaustTemp = 1734;
                this.EngineExhaustTempBox.BackColor = System.Drawing.Color.Red;
            }
            else
                this.EngineExhaustTempBox.BackColor = System.Drawing.Color.WhiteSmoke;
        }

        /// <summary>
        /// Queues the test-cell parameter message: target RPM big-endian in bytes 0 and 1, NGEN
        /// type in bytes 2 and 3, fixed bytes in 4 to 9, and zero in the rest. For 1200 RPM
        /// (0x04B0), byte 0 is 4 and byte 1 is 176.
        /// </summary>
        private void SendTargetRpm(int targetRpm)
        {
            byte[] payload = new byte[50];
            try
            {
                // Convert.ToInt16 throws OverflowException above 32767; the catch then shows the
                // error and nothing is queued.
                int rpm = System.Convert.ToInt16(targetRpm);
                payload[1] = (byte)((uint)rpm & (uint)byte.MaxValue);
                payload[0] = (byte)((rpm & 65280) >> 8);
                int ngenType = System.Convert.ToInt16(this.NgenSelectUpDown.Value);
                payload[3] = (byte)((uint)ngenType & (uint)byte.MaxValue);
                payload[2] = (byte)((ngenType & 65280) >> 8);
                payload[5] = (byte)51;
                payload[4] = (byte)204;
                payload[7] = (byte)17;
                payload[6] = (byte)34;
                payload[9] = (byte)102;
                payload[8] = (byte)221;
                this.nforceMsging.Payload = payload;
                // 50 is both the payload length and the message id (SET_TESTCELL_PARAM).
                this.nforceMsging.PushIntoBuffer(50, this.nforceMsging.MsgBuf);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Setup", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void TargetRpmUpDown_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Does nothing unless the caption reads Stop, and then only pauses the UI thread for 10
        /// ms.
        /// </summary>
        private void TargetRpmUpDown_Click(object sender, EventArgs e)
        {
            if (!(this.StartTestCellBtn.Text == "Stop"))
                return;
            Thread.Sleep(10);
        }

        private void button33_Click(object sender, EventArgs e)
        {
        }


        private void button33_Click_1(object sender, EventArgs e)
        {
        }

        private void button34_Click(object sender, EventArgs e)
        {
        }

        private void SetSetupBtn_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Keypresses are blocked while the Setup tab is active and allowed again when it is left.
        /// When real-time mode is on, entering the tab also sends the commands e and V, in that
        /// order.
        /// </summary>
        private void SetupTab_Enter(object sender, EventArgs e)
        {
            this.KeypressAllowed = false;
            if (!this.RealTimeStart)
                return;
            this.nforceMsging.SendNforceCommand("e");
            this.nforceMsging.SendNforceCommand("V");
        }

        private void SetupTab_Leave(object sender, EventArgs e)
        {
            this.KeypressAllowed = true;
        }
    }
}
