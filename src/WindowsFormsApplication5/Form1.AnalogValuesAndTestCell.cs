/*
 * Updates this form's analog readout text boxes, the real-time brake pressure chart, engine data
 * grids and the seven-segment display, and drives the test-cell request cycle sent through
 * nforceMsging. UpdateEvrDisplayData is the entry point for a display refresh: it fills speed,
 * wheel diameter and distance, then shows the shared Analog array either at fixed indices or, when
 * an analog signal list is loaded, through UpdateAnalogSignalValues. The test-cell start button,
 * TestCellCommTimer_Tick and SendTargetRpm fill nforceMsging.Payload before each PushIntoBuffer
 * call, so the payload must be set before the message is queued. PrintLog loads the saved log into
 * the stringToPrint field, and printPage uses it up one page at a time.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Threading;
using System.Windows.Forms;
using System.Management;
using Gigasoft.ProEssentials;
using Gigasoft.ProEssentials.Enums;
using NALYSIS;
using NALYSIS.DataAccessLayer;
using WControls.Digitals;
using System.IO;
using System.IO.Ports;
using System.Deployment.Application;

#endregion

namespace WindowsFormsApplication5
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Each Analog[i] is read with the signal description at the same index i of
        /// m_lstAnalogInputSignals, and is shown in the i-th of the fourteen text boxes. EOT values
        /// follow directly after these signals in Analog.
        /// </summary>
        public void UpdateAnalogSignalValues()
        {
           
			if(m_lstAnalogInputSignals.Count > 0)
            {
                // WriteToGraph[1] is set by the brake pipe signal and WriteToGraph[0] by the brake
                // cylinder signal. The chart is written only after both are seen in the same pass,
                // during the iteration of whichever comes second.
                bool[] WriteToGraph = new bool[2] { false, false };
                Single[] fBpBc = new Single[2];
                // Both time points use the current OLE Automation date, so the BP and BC samples
                // share one x value.
                double[] timeAxisPoints = new double[2] { DateTime.Now.ToOADate(), DateTime.Now.ToOADate() };
    
                timeAxisPoints[0] = timeAxisPoints[1] = DateTime.Now.ToOADate();

                TextBox[] AnalogInputTextBox =
                    {
                        textBoxAnalogInput1,
                        textBoxAnalogInput2,
                        textBoxAnalogInput3,
                        textBoxAnalogInput4,
                        textBoxAnalogInput5,
                        textBoxAnalogInput6,
                        textBoxAnalogInput7,
                        textBoxAnalogInput8,
                        textBoxAnalogInput9,
                        textBoxAnalogInput10,
                        textBoxAnalogInput11,
                        textBoxAnalogInput12,
                        textBoxAnalogInput13,
                        textBoxAnalogInput14
                    };

                for(int i=0; i<m_lstAnalogInputSignals.Count; i++)
                {
                    String desc = m_lstAnalogInputSignals[i].sDesc;
                    // Descriptions are lowercased and trimmed so that matching ignores case and
                    // padding, for example " Brake Pipe " matches "brake pipe".
                    desc = desc.ToLower().Trim();
                    
                    // EVR will report Brake Pipe as BP Pres and Brake Cylinder as BC Pres
                    if (desc == "brake pipe" || desc == "brake cylinder" || desc == "bp pres" || desc == "bc pres")
                    {
                        // Only the integrated EVR path records values for the chart. The other
                        // path only formats the text box, so the chart is not updated for those
                        // signals.
                        if (m_bIntegratedEVR)
                        {
                            AnalogInputTextBox[i].Text = Analog[i].ToString("0.0");

                            // The chart's y-axis label takes the unit from the signal list. The
                            // last pressure signal handled in a pass sets the label.
                            RdpRtGraph.PeString.YAxisLabel = m_lstAnalogInputSignals[i].sUnit;

                            if (desc == "brake pipe" || desc == "bp pres")
                            {
                                WriteToGraph[1] = true;
                                // fBpBc keeps the order BP then BC (index 0, then 1) for the point
                                // array written to the chart.
                                fBpBc[0] = Analog[i];
                            }
                            else
                            {
                                WriteToGraph[0] = true;
                                fBpBc[1] = Analog[i];
                            }
                        }
                        else
                        {
                            if (EvrPressUnits == 1)
                            {
                                // For example, 50 psi becomes 344.75 and is shown as "344.8".
                                AnalogInputTextBox[i].Text = (Analog[i] * 6.895).ToString("0.0"); // PSI TO kPa  Multiply By 6.895
                                RdpRtGraph.PeString.YAxisLabel = "kPa"; 
                            }
                            else // psig
                            {
                                AnalogInputTextBox[i].Text = Analog[i].ToString("0.0");
                                RdpRtGraph.PeString.YAxisLabel = "psig"; 
                            }
                        }
                    }
                    else if(desc == "throttle")
                    {
                        // Throttle goes to EventThrottleIdBox instead of its own analog box, and
                        // its index is kept in m_iThrottleIndex.
                        m_iThrottleIndex = i;
                        EventThrottleIdBox.Text = (Analog[i]/m_lstAnalogInputSignals[i].iDivisor).ToString();
                    }
                    else if(desc == "water")
                    {
                        // The Int16 cast drops the fraction before dividing. For example, 123.7
                        // with divisor 10 gives 123 / 10 = 12.3.
                        AnalogInputTextBox[i].Text = ((Single)(Int16)Analog[i] / (Single)m_lstAnalogInputSignals[i].iDivisor).ToString();
                    }
                    else if(desc.Contains("flt array"))
                    {
                        AnalogInputTextBox[i].Text = (Analog[i]/m_lstAnalogInputSignals[i].iDivisor).ToString();
                        
                        // For the second fault array, each set bit k of the 16-bit word adds fault
                        // description k from m_lstFaultArray2. For example, 0x0005 adds entries 0
                        // and 2.
                        if(desc.Contains("2"))
                        {
                            // Convert.ToUInt16 rounds to the nearest integer and throws
                            // OverflowException for values outside 0 to 65535.
                            UInt16 flags = Convert.ToUInt16(Analog[i]);
                            for(int k=0; k<16; k++)
                            {
                                if((flags>>k & 1) == 1) 
                                {
                                    EvrFaultListBox.Items.Add(m_lstFaultArray2[k].sDesc);
                                }
                            }
                        }
                    }
                    else
                    {
                        AnalogInputTextBox[i].Text = (Analog[i] / m_lstAnalogInputSignals[i].iDivisor).ToString();
                    }

                    if(WriteToGraph[0] && WriteToGraph[1])
                    {
                        // The flags are cleared so the next BP/BC pair must arrive again before
                        // another point is plotted.
                        WriteToGraph[0] = WriteToGraph[1] = false;

                        // Write BP/BC, speed and time to graph
			            Api.PEvsetW(RdpRtGraph.PeSpecial.HObject, 3276, fBpBc, 1);
                        Api.PEvsetW(RdpRtGraph.PeSpecial.HObject, 3659, timeAxisPoints, 1);

                        // Scale the early bp/bc display so it doesn't scale the x-axis at first start
                        RdpRtDataPt++;
                        // After 480 plotted points the manual x-axis scaling is turned off, so the
                        // chart can rescale its time axis from then on.
                        if(RdpRtDataPt >= 480)
                        {
                            RdpRtGraph.PeGrid.Configure.ManualScaleControlX = ManualScaleControl.None; 
                        }
			            // The chart image is rebuilt and the control repainted so the new point is
			            // visible at once.
			            RdpRtGraph.PeFunction.ReinitializeResetImage();
					    RdpRtGraph.Refresh();
                    }
                }
            }

            if(m_lstEOTAnalogInputSignals.Count > 0)
            {
                TextBox[] EOTAnalogInputTextBox =
                    {
                        EotBpPressBox,
                        textBox11
                    };

                for(int i=0; i<m_lstEOTAnalogInputSignals.Count; i++)
                {
                    // An EOT value of 65535 marks no reading and is shown as "NA". Only two EOT
                    // boxes exist, so at most two EOT signals can be displayed.
                    if (Convert.ToUInt16(Analog[m_lstAnalogInputSignals.Count + i]) == 65535)
                        EOTAnalogInputTextBox[i].Text = "NA";
                    else
                        EOTAnalogInputTextBox[i].Text = (Analog[m_lstAnalogInputSignals.Count + i] / m_lstEOTAnalogInputSignals[i].iDivisor).ToString();
                }
            }
        }
        /// <summary>
        /// metric chooses conversion only when speed is not in the database. In the database case
        /// the distance unit follows the text of labelDistance instead of this flag.
        /// </summary>
        public void UpdateEvrDisplayData(bool metric)
        {
            if(m_bSpeedExistsInDatabase)
            {
                // Wheel diameter and speed are divided by 10, so a raw speed of 455 is shown as
                // 45.5.
                EventWheelDiaBox.Text = (nforceMsging.EvrThresholds.wheelDia/10.0f).ToString();
                textBoxSpeed.Text = ((float)(nforceMsging.EventRecorder.EventRecorderData.fra[0].speed/10.0)).ToString();
                // Distance is divided by 52800 and then converted to km when the label says so.
                // For example, 105600 gives 2.00, or 3.22 after multiplying by 1.609.
                if(Convert.ToString(labelDistance.Text).ToLower().Contains("km"))
                    DistanceBox.Text = ((float)(nforceMsging.EventRecorder.EventRecorderData.fra[0].distance/52800.0)*1.609).ToString("0.00");
                else
                    DistanceBox.Text = ((float)(nforceMsging.EventRecorder.EventRecorderData.fra[0].distance/52800.0)).ToString("0.00");
            }
            else if(metric) // Convert from English units to Metric
            {
                // In the metric branch the wheel diameter is multiplied by 2.54 and is not first
                // divided by 10 as in the other branches.
                EventWheelDiaBox.Text = ((float)(nforceMsging.EvrThresholds.wheelDia)*2.54).ToString();
                textBoxSpeed.Text = ((float)(nforceMsging.EventRecorder.EventRecorderData.fra[0].speed/10.0)*1.609).ToString("0.0");
                DistanceBox.Text = ((float)(nforceMsging.EventRecorder.EventRecorderData.fra[0].distance/52800.0)*1.609).ToString("0.00");
            }
            else // English Units, no conversion needed
            {
                EventWheelDiaBox.Text = (nforceMsging.EvrThresholds.wheelDia/10.0f).ToString();
                textBoxSpeed.Text = ((float)(nforceMsging.EventRecorder.EventRecorderData.fra[0].speed/10.0)).ToString();
                DistanceBox.Text = ((float)(nforceMsging.EventRecorder.EventRecorderData.fra[0].distance/52800.0)).ToString("0.00");
            }

            // With no analog signal list loaded, the fixed legacy layout is used: each Analog
            // index is tied to a specific text box.
            if(m_lstAnalogInputSignals.Count < 1)
            {
                if (EvrPressUnits == 1)
                {
                    // Analog[0] goes to box 2 and Analog[1] to box 1. In the list-driven path the
                    // order is set by the signal list instead.
                    textBoxAnalogInput2.Text = (Analog[0] * 6.895).ToString("0.0"); // PSI TO kPa  Multiply By 6.895
                    textBoxAnalogInput1.Text = (Analog[1] * 6.895).ToString("0.0");
                    RdpRtGraph.PeString.YAxisLabel = "kPa";
                }
                else // psig
                {
                    textBoxAnalogInput2.Text = Analog[0].ToString("0.0");
                    textBoxAnalogInput1.Text = Analog[1].ToString("0.0");
                    RdpRtGraph.PeString.YAxisLabel = "psig";
                }

                textBoxAnalogInput9.Text = Analog[2].ToString();
                textBoxAnalogInput10.Text = Analog[6].ToString();
                textBoxAnalogInput11.Text = Analog[7].ToString();

                // The hitting value is shown only for NCorder version 486, divided by 60.
                if (m_iActualNCorderVersion == 486)
                    textBoxAnalogInput12.Text = (Analog[13] / (float)60).ToString("0.0"); // FGC Hitting
                textBoxAnalogInput5.Text = (Analog[3] / 1.0).ToString("0.0"); // Excitation
                textBoxAnalogInput6.Text = Analog[5].ToString("0.0"); // Speed
                textBoxAnalogInput4.Text = (Analog[15] / 1.0).ToString("0.0"); // Lift

                // While a chamber test is running, the te value from the event recorder frame is
                // replaced by "NA".
                if(!ChamberTestStart)
                {
                    textBoxAnalogInput7.Text = ((float)(nforceMsging.EventRecorder.EventRecorderData.fra[0].te/1000.0)).ToString("0.0");
                }
                else
                {
                    textBoxAnalogInput7.Text = "NA";
                }

                // A value that casts to Int16 -1 marks an EOT reading as not available.
                if(((Int16)Analog[4]) == -1)
                    EotBpPressBox.Text = "NA";
                else
                    EotBpPressBox.Text = Analog[4].ToString();

                textBoxAnalogInput8.Text = "NA";

                // Shown as hex; for example 255 appears as "0xFF". Convert.ToUInt16 throws if the
                // value is negative or above 65535.
                textBoxAnalogInput13.Text = String.Format("0x{0:X}", Convert.ToUInt16(Analog[11]));
                textBoxAnalogInput14.Text = String.Format("0x{0:X}", Convert.ToUInt16(Analog[12]));
            }
            else
            {
                UpdateAnalogSignalValues();
            }
            
        }
        //-------------------------------------------------------------------------------

        /// <summary>
        /// Verify speed, te, bp, bc start values before Start
        /// </summary>
        /// <returns></returns>
        public bool CheckInitialMarkValues()
        {
            // All four checks run even after one fails, so the user sees a warning for every
            // out-of-range value. The bounds are inclusive, so 45 and 55 both pass.
            bool RetCode = true;
            if ((BpControl < 45) || (BpControl > 55))
            {
                MessageBox.Show("Brake Pipe starting value, " + BpControl.ToString() + ", is outside the range of " + 45.ToString() + " to " + 55.ToString() + ".", "Chamber Test", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                RetCode = false;
            }
            if ((BcControl < 45) || (BcControl > 55))
            {
                MessageBox.Show("Brake Cylinder starting value, " + BcControl.ToString() + ", is outside the range of " + 45.ToString() + " to " + 55.ToString() + ".", "Chamber Test", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                RetCode = false;
            }
            if ((SpeedControl < 290) || (SpeedControl > 305))
            {
                MessageBox.Show("Speed starting value, " + SpeedControl.ToString() + ", is outside the range of " + 290.ToString() + " to " + CHAMBER_TEST_SPEED_UPPER_THRESHOLD.ToString() + ".", "Chamber Test", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                RetCode = false;
            }
            if ((TeControl < 688) || (TeControl > 813))
            {
                MessageBox.Show("Traction Effort starting value, " + TeControl.ToString() + ", is outside the range of " + CHAMBER_TEST_TE_LOWER_THRESHOLD.ToString() + " to " + CHAMBER_TEST_TE_UPPER_THRESHOLD.ToString() + ".", "Chamber Test", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                RetCode = false;
            }

            return RetCode;
        }

        public void UpdateStatusStrip(string aStr)
        {
            // Only the first item of the status strip is changed.
            NalysisStrip.Items[0].Text = aStr;
        }
        private void PrintLog()
        {

            //create a new printing object
            PrintDocument pd1 = new PrintDocument();
            // A new PrintDocument and dialog are made on each call, so the PrintPage handler below
            // is attached to a fresh document each time.
            PrintDialog printDialog = new PrintDialog();

            //this way the print document knows the name of the document that it is printing
            pd1.DocumentName = saveFileDialog1.FileName;

            //get an intial copy of the plain text in the rich text box
            //and store it in a class level string.
            //we will do this since each time the printpage event is 
            //raised it is raised in a loop until printpage.hasmorepages=false
            try
            {
                // The whole saved file is read into stringToPrint, which printPage then consumes.
                // Opening with FileMode.Open throws if the file does not exist, and the catch
                // below reports that as nothing to print.
                using (FileStream stream = new FileStream(saveFileDialog1.FileName, FileMode.Open))
                {
                    using (StreamReader reader = new StreamReader(stream))
                    {
                        stringToPrint = reader.ReadToEnd();
                    }
                }
                printDialog.Document = pd1;
                printDialog.AllowSelection = true;
                printDialog.AllowSomePages = true;
                //add an event to the printpage event
                pd1.PrintPage += new PrintPageEventHandler(printPage);

                // Show printer dialog box
                if (printDialog.ShowDialog() == DialogResult.OK)
                {

                    // Send output to printer
                    pd1.Print();
                }
            }
            catch (Exception)
            {
                // Any failure reading the file, while the dialog is open or during printing is
                // reported as nothing to print.
                MessageBox.Show("Nothing to print", "Print", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Called once per page. It prints as much of stringToPrint as fits inside the margins,
        /// then keeps only the rest for the next call.
        /// </summary>
        private void printPage(object sender1, PrintPageEventArgs e)
        {
            int charactersOnPage = 0;
            int linesPerPage = 0;

            // charactersOnPage receives the number of characters that fit inside MarginBounds with
            // the same font and format used for drawing.
            e.Graphics.MeasureString(stringToPrint, this.Font, e.MarginBounds.Size, StringFormat.GenericTypographic, out charactersOnPage, out linesPerPage);

            e.Graphics.DrawString(stringToPrint, this.Font, Brushes.Black, e.MarginBounds, StringFormat.GenericTypographic);

            // Removing the characters already printed moves the next page on. When nothing is
            // left, HasMorePages is false and printing stops.
            stringToPrint = stringToPrint.Substring(charactersOnPage);

            e.HasMorePages = stringToPrint.Length > 0;
        }

        private void button31_Click(object sender, EventArgs e)
        {
            // Fills a 528-byte payload with 0xAA in every byte and queues it as message 76.
            byte[] PayData = new byte[528];
            for (int i = 0; i < PayData.Length; i++)
            {
                PayData[i] = 0xAA;
            }

            nforceMsging.Payload = PayData;
            nforceMsging.PushIntoBuffer(76, nforceMsging.MsgBuf);
        }
        //------------------------------------------------------------------------------------
        public void SetupProgram(MdiParentForm.APPLICATION pgmSelect)
        {
            // Each application mode removes the tabs it does not use. Only TERMINAL also removes
            // DiagnosticTab, and only TEST_CELL resizes the tab control and the form.
            switch (pgmSelect)
            {
                case MdiParentForm.APPLICATION.NFORCE:
                    tabControl1.TabPages.Remove(NcompassTab);
                    tabControl1.TabPages.Remove(EventRecorderTab);
                    tabControl1.TabPages.Remove(TestCellTab);
                    break;
                case MdiParentForm.APPLICATION.NCORDER:
                    tabControl1.TabPages.Remove(NcompassTab);
                    tabControl1.TabPages.Remove(NForceTab);
                    tabControl1.TabPages.Remove(TestCellTab);
                    tabControl1.TabPages.Remove(SetupTab);
                    break;
                case MdiParentForm.APPLICATION.NCOMPASS:
                    tabControl1.TabPages.Remove(NForceTab);
                    tabControl1.TabPages.Remove(EventRecorderTab);
                    tabControl1.TabPages.Remove(TestCellTab);
                    tabControl1.TabPages.Remove(SetupTab);
                    // NCOMPASS selects the second remaining tab. The later check skips resetting
                    // it to the first tab for this mode.
                    tabControl1.SelectedIndex = 1;
                    break;
                case MdiParentForm.APPLICATION.TEST_CELL:
                    tabControl1.TabPages.Remove(NcompassTab);
                    tabControl1.TabPages.Remove(NForceTab);
                    tabControl1.TabPages.Remove(EventRecorderTab);
                    tabControl1.TabPages.Remove(SetupTab);
                    tabControl1.Width = 750;
                    tabControl1.Height = 675;
                    Width = 1000;
                    break;
                case MdiParentForm.APPLICATION.TERMINAL:

                    tabControl1.TabPages.Remove(NcompassTab);
                    tabControl1.TabPages.Remove(NForceTab);
                    tabControl1.TabPages.Remove(EventRecorderTab);
                    tabControl1.TabPages.Remove(TestCellTab);
                    tabControl1.TabPages.Remove(DiagnosticTab);
                    tabControl1.TabPages.Remove(SetupTab);

                    break;
            }
            
            if(pgmSelect != MdiParentForm.APPLICATION.NCOMPASS)
            {
                tabControl1.SelectedIndex = 0;
            }
            else
            {
                // In NCOMPASS mode the terminal list box is moved and resized to fixed pixel
                // values.
                listBoxTerminal.Width = 840;
                listBoxTerminal.Height = 165;
                listBoxTerminal.Left = 25;
                listBoxTerminal.Top = (int)515; 
            }
            // The tab control is shown only after the unused tabs are removed, and the selected
            // mode is stored last.
            tabControl1.Visible = true;
            ApplicationSelected = pgmSelect;
        }

        private void button32_Click(object sender, EventArgs e)
        {
            // An NGEN type must be chosen (a nonzero selector) before any request is sent. The
            // fault array request goes out on both start and stop.
            if (NgenSelectUpDown.Value != 0)
            {
                nforceMsging.PushIntoBuffer(60, nforceMsging.MsgBuf); // Request for NGEN Fault Array

                // The button text holds the running state: "Start" means the test cell is idle,
                // and clicking starts it and changes the text to "Stop".
                if (StartTestCellBtn.Text == "Start")
                {
                    // The message, missed and CRC counters are reset at each start so the missed
                    // count shown begins at zero.
                    MsgCount = MissedMsgCount = CrcCount = 0;
                    label86.Text = "Missed Msg: " + MissedMsgCount.ToString();

                    StartTestCellBtn.Text = "Stop";
                    timer3.Enabled = true;

                    nforceMsging.PushIntoBuffer(59, nforceMsging.MsgBuf); // Request for specified controller rpm & crank rpm
                    Thread.Sleep(100); // Pause to allow previous query to complete at 9600
                    // The target RPM is sent only after the RPM query and the pause, and the
                    // periodic comm timer is enabled last.
                    SendTargetRpm((Int32)TargetRpmUpDown.Value);

                    TestCellCommTimer.Enabled = true;
                }
                else
                {
                    // On stop the comm timer interval is reset to the real-time update interval
                    // before the timers are disabled, and the fault list and NforceLabel texts are
                    // cleared.
                    TestCellCommTimer.Interval = NCORDER_REAL_TIME_UPDATE_INTERVAL;

                    DisableCommTimers();

                    FaultListBox.Items.Clear();
                    for (int i = 0; i < NforceLabel.Length; i++)
                    {
                        NforceLabel[i].Text = "";
                    }

                    StartTestCellBtn.Text = "Start";
                }
            }
            else
            {
                MessageBox.Show("Please Select an NGEN type before proceeding", "NGEN Setup", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void button32_Click_1(object sender, EventArgs e)
        {
            // Resends the current target RPM without changing the start/stop state.
            SendTargetRpm((Int32)TargetRpmUpDown.Value);
        }

        private void TestCellCommTimer_Tick(object sender, EventArgs e)
        {
            // timer3 is enabled again on every tick.
            timer3.Enabled = true;

            byte[] PayData = new byte[CHAMBER_TEST_TMC_TARGET_DEVIATION];

            // The engine selector is 1-based and the index sent is 0-based, stored big-endian in
            // bytes 0 and 1. For example, selector 3 gives 0x00, 0x02.
            Int16 Index = (Int16)(EngSelectUpDown.Value - (Decimal)1.0);
            PayData[1] = (byte)(Index & 0x00ff); // Engine type must be set in Nalysis to request engine data
            PayData[0] = (byte)((Index & 0xff00) >> 8);

            nforceMsging.Payload = PayData;

            // Update1 counts ticks, and the five requests are queued only on even counts, so every
            // other tick sends requests.
            if (Update1++ % 2 == 0)
            {
                nforceMsging.PushIntoBuffer(60, nforceMsging.MsgBuf);  // Request for Current NGEN Controller
                nforceMsging.PushIntoBuffer(42, nforceMsging.MsgBuf); // Request for Ngen Data
                nforceMsging.PushIntoBuffer(26, nforceMsging.MsgBuf);  // Request for NGEN Real Time
                nforceMsging.PushIntoBuffer(43, nforceMsging.MsgBuf); // Request for Measured Engine Data
                nforceMsging.PushIntoBuffer(44, nforceMsging.MsgBuf); // Request for Reported Engine Data
            }
        }
        private void InitFaultCodesDataGrid()
        {
            // The grid has three columns: SPN and FMI at 35 pixels each, and Description widened
            // to 165.
            FaultCodesDataGrid.Width = CHAMBER_TEST_SPEED_UPPER_THRESHOLD;
            FaultCodesDataGrid.Height = 135;
            FaultCodesDataGrid.ColumnCount = 3;
            FaultCodesDataGrid.ColumnHeadersVisible = true;
            FaultCodesDataGrid.RowHeadersVisible = true;

            for (Int32 j = 0; j < FaultCodesDataGrid.ColumnCount; j++)
            {
                FaultCodesDataGrid.Columns[j].Width = 35;
            }
            FaultCodesDataGrid.Columns[2].Width = 165;

            // Adds ten rows, numbered 1 to 10 in their header cells below.
            for (Int32 i = 1; i < 11; i++)
            {
                FaultCodesDataGrid.Rows.Add("", "", "", "");
            }
            FaultCodesDataGrid.Columns[0].HeaderText = "SPN";
            FaultCodesDataGrid.Columns[1].HeaderText = "FMI";
            FaultCodesDataGrid.Columns[2].HeaderText = "Description";
            for (Int32 i = 0; i < FaultCodesDataGrid.RowCount; i++)
            {
                FaultCodesDataGrid.Rows[i].HeaderCell.Value = (i + 1).ToString();
            }
        }

        /// <summary>
        /// Sets up a two-column grid: column 0 holds the values and column 1 holds the unit text.
        /// Each row header names one engine reading.
        /// </summary>
        private void InitEngineDataGrid()
        {
            EngineDataGrid.Width = 295;
            EngineDataGrid.Height = PASS_THRU_TIMER_MAX;
            EngineDataGrid.Left = 30;
            EngineDataGrid.Top = 400;
            EngineDataGrid.ColumnCount = 2;
            EngineDataGrid.RowHeadersVisible = true;

            for (Int32 j = 0; j < EngineDataGrid.ColumnCount; j++)
            {
                EngineDataGrid.Columns[j].Width = 65;
            }

            // MAX_ANALOG_INPUT_WIDGETS - 1 rows are added. The eleven header and unit assignments
            // below need at least eleven rows.
            for (Int32 i = 1; i < MAX_ANALOG_INPUT_WIDGETS; i++)
            {
                EngineDataGrid.Rows.Add("", "", "", "");
            }
            EngineDataGrid.Columns[0].HeaderText = "";

            int ii = 0;
            EngineDataGrid.Rows[ii++].HeaderCell.Value = "RPM";
            EngineDataGrid.Rows[ii++].HeaderCell.Value = "Oil Pres";
            EngineDataGrid.Rows[ii++].HeaderCell.Value = "Water Temp";
            EngineDataGrid.Rows[ii++].HeaderCell.Value = "Oil Temp";
            EngineDataGrid.Rows[ii++].HeaderCell.Value = "Manifold1 Temp";
            EngineDataGrid.Rows[ii++].HeaderCell.Value = "Manifold2 Temp";
            EngineDataGrid.Rows[ii++].HeaderCell.Value = "Manifold3 Temp";
            EngineDataGrid.Rows[ii++].HeaderCell.Value = "Manifold4 Temp";
            EngineDataGrid.Rows[ii++].HeaderCell.Value = "Boost Pres";
            EngineDataGrid.Rows[ii++].HeaderCell.Value = "Air Inlet Pres";
            EngineDataGrid.Rows[ii++].HeaderCell.Value = "Exhaust Temp";

            ii = 0;
            EngineDataGrid[1, ii++].Value = "";
            EngineDataGrid[1, ii++].Value = " kPa";
            EngineDataGrid[1, ii++].Value = " deg C";
            EngineDataGrid[1, ii++].Value = " deg C";
            EngineDataGrid[1, ii++].Value = " deg C";
            EngineDataGrid[1, ii++].Value = " deg C";
            EngineDataGrid[1, ii++].Value = " deg C";
            EngineDataGrid[1, ii++].Value = " deg C";
            EngineDataGrid[1, ii++].Value = " kPa";
            EngineDataGrid[1, ii++].Value = " kPa";
            EngineDataGrid[1, ii++].Value = " deg C";
        }

        /// <summary>
        /// Shows value as up to four integer digits (Segment3 for thousands down to Segment0 for
        /// units) plus one tenths digit in DecimalSegment1. Negative values are clamped to 0.
        /// </summary>
        private void SetSevenSegemtDisplay(float value)
        {
            char val = '0';
            float mask = 0;
            int d = 0;
            int outer_loop = 0;

            if (value < 0)
                value = 0;

            mask = value;

            try
            {
                // All integer segments are hidden first, so leading digits smaller than the value
                // stay hidden. A digit is shown only when value is at least the current place d.
                d = 1000;
                Segment3.Visible = false;
                Segment2.Visible = false;
                Segment1.Visible = false;
                Segment0.Visible = false;

                do
                {
                    // The test uses the original value, not the remainder, so inner zeros are
                    // still shown. For example, 105 shows "1", "0", "5".
                    if (value >= d)
                    {
                        // The quotient truncates to the digit at this place, the remainder carries
                        // to the next place, and 0x30 turns the digit into its ASCII character.
                        val = (char)(mask / d);
                        mask -= (val * d);
                        val += (char)0x30;

                        switch (outer_loop)
                        {
                            case 0:
                                Segment3.Value = val;
                                Segment3.Visible = true;
                                break;
                            case 1:
                                Segment2.Value = val;
                                Segment2.Visible = true;
                                break;
                            case 2:
                                Segment1.Value = val;
                                Segment1.Visible = true;
                                break;
                            case 3:
                                Segment0.Value = val;
                                Segment0.Visible = true;
                                break;
                            case 4:
                                // At the fifth pass, the fraction left over times 10 gives the
                                // tenths digit. For example, 123.5 shows "1", "2", "3" and then
                                // "5".
                                mask *= 10;
                                val = (char)(mask + 0x30);
                                DecimalSegment1.Value = val;
                                break;
                        }
                    }
                    d /= 10;
                } while (outer_loop++ < 5);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Serial", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Each reading above its limit is clamped in the shared nforceMsging.EngineData and its
        /// control turns red. Later readers of EngineData therefore see the clamped value.
        /// </summary>
        private void CheckOverLimit()
        {
            // RPM is capped at 1800 and only the label's text colour changes. The other readings
            // change the box background.
            if (nforceMsging.EngineData.rpm > 1800)
            {
                nforceMsging.EngineData.rpm = 1800;
                RpmLbl.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                RpmLbl.ForeColor = System.Drawing.Color.White;
            }

            if (nforceMsging.EngineData.waterTemp > 210)
            {
                nforceMsging.EngineData.waterTemp = 210;
                EngineWaterTempBox.BackColor = System.Drawing.Color.Red;
            }
            else
            {
                EngineWaterTempBox.BackColor = System.Drawing.Color.WhiteSmoke;
            }

            if (nforceMsging.EngineData.manifoldTemp1 > 210)
            {
                nforceMsging.EngineData.manifoldTemp1 = 210;
                EngineManifoldTemp1Box.BackColor = System.Drawing.Color.Red;
            }
            else
            {
                EngineManifoldTemp1Box.BackColor = System.Drawing.Color.WhiteSmoke;
            }

            if (nforceMsging.EngineData.manifoldTemp2 > 210)
            {
                nforceMsging.EngineData.manifoldTemp2 = 210;
                EngineManifoldTemp2Box.BackColor = System.Drawing.Color.Red;
            }
            else
            {
                EngineManifoldTemp2Box.BackColor = System.Drawing.Color.WhiteSmoke;
            }

            if (nforceMsging.EngineData.manifoldTemp3 > 210)
            {
                nforceMsging.EngineData.manifoldTemp3 = 210;
                EngineManifoldTemp3Box.BackColor = System.Drawing.Color.Red;
            }
            else
            {
                EngineManifoldTemp3Box.BackColor = System.Drawing.Color.WhiteSmoke;
            }

            if (nforceMsging.EngineData.manifoldTemp4 > 210)
            {
                nforceMsging.EngineData.manifoldTemp4 = 210;
                EngineManifoldTemp4Box.BackColor = System.Drawing.Color.Red;
            }
            else
            {
                EngineManifoldTemp4Box.BackColor = System.Drawing.Color.WhiteSmoke;
            }

            // Exhaust temperature has its own limit of 1734. Water and manifold temperatures share
            // the limit of 210.
            if (nforceMsging.EngineData.exhaustTemp > 1734)
            {
                nforceMsging.EngineData.exhaustTemp = 1734;
                EngineExhaustTempBox.BackColor = System.Drawing.Color.Red;
            }
            else
            {
                EngineExhaustTempBox.BackColor = System.Drawing.Color.WhiteSmoke;
            }
        }

        private void SendTargetRpm(Int32 targetRpm)
        {
            // Builds the message 50 payload: big-endian target RPM in bytes 0 and 1, big-endian
            // NGEN type in bytes 2 and 3, and fixed bytes 4 to 9.
            byte[] PayData = new byte[CHAMBER_TEST_TMC_TARGET_DEVIATION];

            try
            {
                // Convert.ToInt16 throws OverflowException above 32767, and the catch shows the
                // message without sending. For example, 1200 gives bytes 0x04, 0xB0.
                Int16 Index = Convert.ToInt16(targetRpm);
                PayData[1] = (byte)(Index & 0x00ff);
                PayData[0] = (byte)((Index & 0xff00) >> 8);
                Index = Convert.ToInt16(NgenSelectUpDown.Value);
                PayData[3] = (byte)(Index & 0x00ff); // Engine type must be set in Nalysis to request engine data
                PayData[2] = (byte)((Index & 0xff00) >> 8);

                PayData[5] = 0x33;
                PayData[4] = 0xCC;
                PayData[7] = 0x11;
                PayData[6] = 0x22;
                PayData[9] = 0x66;
                PayData[8] = 0xDD;

                nforceMsging.Payload = PayData;
                nforceMsging.PushIntoBuffer(50, nforceMsging.MsgBuf);
            }
            catch (Exception ee)
            {
                System.Windows.Forms.MessageBox.Show(ee.Message, "Setup", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void TargetRpmUpDown_ValueChanged(object sender, EventArgs e)
        {
        }

        private void TargetRpmUpDown_Click(object sender, EventArgs e)
        {

            // Pauses the UI thread for 10 ms only while the test cell is running.
            if (StartTestCellBtn.Text == "Stop")
            {
                Thread.Sleep(10);
            }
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

        private void SetupTab_Enter(object sender, EventArgs e)
        {
			// Keypresses are blocked while the setup tab is active. Leaving the tab turns them
			// back on.
			KeypressAllowed = false;
			if (RealTimeStart)
            {
                // The two commands are sent only when real time is running, real time off first
                // and then keyboard disable.
                nforceMsging.SendNforceCommand("e"); // Turn Real Time Off
                nforceMsging.SendNforceCommand("V"); // Disable nforce keyboard
            }
        }

        private void SetupTab_Leave(object sender, EventArgs e)
        {
            KeypressAllowed = true;
        }
    }
}
