/*
 * Loads an event-recorder log file and then plots its samples in a ProEssentials graph and lists
 * them as text rows. OpenEventRecorderLogFile reads the file's header, configuration block and
 * channel counts into the form's state and saves the stream position that follows them. It then
 * rebuilds the plot list, table and data listing and calls the button1 handler. PopulateGraph
 * copies one sampled point per call into the graph's subsets: milepost in subset 0, the checked
 * analogs next and the checked digitals after them. It records in FirstDigSubset where the
 * digitals begin. PopulateDataTable reads those same graph Y values back into a text row, so it
 * depends on that subset layout; ExportRealtimeLogFile separately converts a real-time log to CSV.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using Gigasoft.ProEssentials;
using Gigasoft.ProEssentials.Enums;
using Microsoft.Win32;
using RealTimeLog;
using NALYSIS.FileIO;
using System.IO;
using NALYSIS.Devices;

namespace NALYSIS.GUI
{
    public partial class PlotForm : Form
    {
        /// <summary>
        /// Reads the file in a fixed order: a 16-byte header, a 528-byte config block, then 2 bytes
        /// of channel counts. An empty fileName shows the open dialog. Cancelling the dialog, a
        /// failed open or a rejected header returns before anything is loaded.
        /// </summary>
        public void OpenEventRecorderLogFile(string fileName)
        {
            int i;
            // temp is reused for the header, the config block, the counts and both ID strings; its
            // 528 bytes match the largest read, the config block.
            byte[] temp = new byte[528];
            string sFwVer;
            short sGuideVer;
            // The copy loop below writes every fwVersion character into buff, so fwVersion must
            // have at most 25 characters; unused bytes stay zero and decode as NUL characters.
            byte[] buff = new byte[25];

            // The dialog is set up even when a name is passed, because openFileDialog1.FileName is
            // the path used for opening and for the file name label.
            openFileDialog1.Filter = "Binary File (*.pro)|*.pro";
            openFileDialog1.FileName = fileName;
            openFileDialog1.Title = "Log File";
                
            if (fileName == "")
            {
                if (openFileDialog1.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
            }

            if (!fhandle.Open(openFileDialog1.FileName,out this.EventRecorderSourceFs, (ushort)FHANDLE.OPEN_READ))
            {
                MessageBox.Show("File Open Error", "File Processed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            CurrentDataNameLbl.Visible = false;
            CurrentDataValueLbl.Visible = false;
            MaxSpeedTxt.Visible = false;
            MaxSpeedDataLbl.Visible = false;
            label6.Visible = false;
            label8.Visible = false;

            //Get the header
            fhandle.Read(this.EventRecorderSourceFs, 16, temp);

            // SetHeader checks the 16 header bytes and outputs EvrPacketSize; the wait cursor is
            // set only after this check passes.
            if (!eventRecorder.SetHeader(out EvrPacketSize, temp))
            {
                MessageBox.Show("File Error, are you sure this is a valid log file", "File Processed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            this.Cursor = Cursors.WaitCursor;
            //Get Config info
            fhandle.Read(this.EventRecorderSourceFs, 528, temp);
            // SetConfigInfo fills EventRecorderConfig, which the firmware, customer and loco steps
            // below all read.
            eventRecorder.SetConfigInfo(temp);

            for (int cnt = 0; cnt < eventRecorder.EventRecorderConfig.fwVersion.Length; cnt++)
            {
                buff[cnt] = (byte)eventRecorder.EventRecorderConfig.fwVersion[cnt];
            }
            // The 4-character "820-" prefix shifts indices, so Substring(10, 2) takes fwVersion
            // characters 6 and 7. The 8 characters kept afterwards are the prefix plus fwVersion
            // characters 0 to 3.
            sFwVer = "820-" + Encoding.ASCII.GetString(buff);

            // Two characters starting at index 10 are parsed as the guide version. This
            // throws if they are not numeric.
            sGuideVer = Convert.ToInt16(sFwVer.Substring(10, 2));
            sFwVer = sFwVer.Substring(0,8);

            WheelDiamResolution = WhatWheelResolution(sFwVer, sGuideVer);

            // temp still holds the config bytes here, and PopulateLogHeader must run before
            // GetFirmwareVersion, whose result keys the signal lookups below.
            NcorderPanel.PopulateLogHeader(WheelDiamResolution,temp);
            m_sFWVersion = NcorderPanel.GetFirmwareVersion();
            m_bConvertUnits = IsConvertUnits();
            // ShowDialog is modal, so loading waits here until the user closes the panel.
            NcorderPanel.ShowDialog();

            // These two bytes set how many analog and digital list items PopulateGraph walks.
            fhandle.Read(this.EventRecorderSourceFs, 2, temp);
            PlotParameters.nbrAnalogs = temp[0];
            PlotParameters.nbrDigitals = temp[1];

            int nNcorderMajorVer = GetNCorderMajorVersion(m_sFWVersion, eventRecorder.EventRecorderConfig.fwVersion[1]);

            DataAccessLayer.cNCorderSignalDAO iconDAO = new DataAccessLayer.cNCorderSignalDAO();
            // All three signal lists use the same firmware key. The EOT analog records are
            // appended after the analog ones, and the lookup-only list is passed separately to
            // GetUnitStrings with the setup's unit choices.
            List<DataAccessLayer.cNCorderSignalRecord> m_SignalRecordList = iconDAO.GetSignals(m_sFWVersion, DataAccessLayer.WIDGET_GROUPS.WG_ANALOG_INPUT);
            List<DataAccessLayer.cNCorderSignalRecord> m_SignalRecordEOTList = iconDAO.GetSignals(m_sFWVersion, DataAccessLayer.WIDGET_GROUPS.WG_EOT_ANALOG_INPUT);
            List<DataAccessLayer.cNCorderSignalRecord> m_SignalRecordLookupList = iconDAO.GetSignals(m_sFWVersion, DataAccessLayer.WIDGET_GROUPS.WG_LOOKUP_ONLY);

            for (int cnt = 0; cnt < m_SignalRecordEOTList.Count; cnt++)
            {
                m_SignalRecordList.Add(m_SignalRecordEOTList[cnt]);
            }
            Constants.SERIAL_SETTINGS setup = theMainForm.GetSetupInfo();
            GetUnitStrings(setup.evrMetric, setup.pressUnits, nNcorderMajorVer, m_SignalRecordList, m_SignalRecordLookupList);
            InitMilePostData();

            // Reset before each new file so the rescale, distance and maximum speed from a
            // previous file do not carry over.
            MilePost.diameterRescale = 1.0f;
            MilePost.distance = 0;
            MaxSpeed = 0;
            
            //Get customer information HERE.
            Array.Clear(temp, 0, temp.Length);
            for (i = 0; i < eventRecorder.EventRecorderConfig.customerId.Length; i++)
            {
                // & 255 keeps only the low byte of each ID element.
                temp[i] = (Byte)(eventRecorder.EventRecorderConfig.customerId[i] & 255);
            }

            //Display Customer ID.
            CustomerIdLbl.Text = "Customer ID: " + System.Text.Encoding.ASCII.GetString(temp);
            // Cleared again so a longer customer ID cannot leave characters behind the loco ID.
            Array.Clear(temp, 0, temp.Length);

            //Get Loco information HERE.
            for (i = 0; i < eventRecorder.EventRecorderConfig.locoId.Length; i++)
            {
                temp[i] = (Byte)(eventRecorder.EventRecorderConfig.locoId[i] & 255);
            }

            //Display Loco ID.
            LocoIdLbl.Text = "Loco ID: " + System.Text.Encoding.ASCII.GetString(temp);
            FileNameLbl.Text = "File Name: " + openFileDialog1.FileName;

            this.button1.Enabled = true;
            this.button4.Enabled = true;
            // Saves the offset just past the channel counts before the stream is closed.
            this.EventRecorderFilePointer = this.EventRecorderSourceFs.Position;

            this.fhandle.Close(this.EventRecorderSourceFs);
            
            //Populate plot listbox
            PopulatePlotList();
            InitTableView();
            InitDataListing();
            
            // The button1 handler is called directly with null sender and arguments, after the
            // list, table and listing have been built.
            button1_Click_1(null, null);
            
            this.Cursor = Cursors.Default;
        }

        /*Retrieve locomotive ID*/ 
        public string GetLocoID()
        {
            // Returns the label text, which includes the "Loco ID: " prefix rather than the bare
            // ID.
            return this.LocoIdLbl.Text;
        }

        public bool HasPlotData()
        {
            // True only when TotalDataPts is positive; zero or a negative count gives false.
            bool bEventPlotFileHasData = false;
            if (TotalDataPts > 0)
            {
                bEventPlotFileHasData = true;
            }            
            return bEventPlotFileHasData;
        }

        /// <summary>
        /// Converts a real-time .bin log through realTimeLog.PopulateCSV. A result of 0 returns
        /// true, and any result other than 0 or 1 returns false. A result of 1 prompts for a text
        /// file and calls PopulateCSV again with that path as the last argument. An empty fileName
        /// shows the open dialog first.
        /// </summary>
        public bool ExportRealtimeLogFile(string fileName, ushort type)
        {
            int retVal = 0;
            openFileDialog1.Filter = "Binary File (*.bin)|*.bin";
            openFileDialog1.FileName = fileName;
            openFileDialog1.Title = "Real Time Log File";

            if (fileName == "")
            {
                if (openFileDialog1.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
            }

            if (!fhandle.Open(openFileDialog1.FileName, out this.RealTimeLogSourceFs, (ushort)FHANDLE.OPEN_READ))
            {
                MessageBox.Show("File Open Error", "File Processed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            retVal = realTimeLog.PopulateCSV(RealTimeLogSourceFs, openFileDialog1.FileName, type, "");
            if (retVal == 0)
            {
                return true;
            }
            if (retVal == 1)     //wrong type chosen
            {
                // The .bin path is saved before the dialog is reused, because the text-file
                // selection overwrites openFileDialog1.FileName.
                fileName = openFileDialog1.FileName;

                openFileDialog1.Filter = "Text File (*.txt)|*.txt";
                openFileDialog1.FileName = "";
                openFileDialog1.Title = "Log File";

                if (openFileDialog1.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }

                // The text file is opened into ParseSourceFs, while the second PopulateCSV call is
                // again given RealTimeLogSourceFs with the .bin name.
                if (!fhandle.Open(openFileDialog1.FileName, out this.ParseSourceFs, (ushort)FHANDLE.OPEN_READ))
                {
                    MessageBox.Show("File Open Failure", "File Process", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                retVal = realTimeLog.PopulateCSV(RealTimeLogSourceFs, fileName, type, openFileDialog1.FileName);
            }
            else
            {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// For every point, sets the X of the first 16 subsets to the point index and their Y to
        /// zero. PeData.Points must already hold the wanted count.
        /// </summary>
        private void ReinitSubsets()
        {
            for (int m = 0; m < PESGraph.PeData.Points; m++)
            {
                for (int n = 0; n < 16; n++)
                {
                    PESGraph.PeData.Xii[n,m] = m;
                    PESGraph.PeData.Y[n,m] = 0;
                }
            }
        }

        /// <summary>
        /// Writes point dataPt of every checked item, reading sample offset + dataPt * PlotEvery;
        /// with offset 100, dataPt 3 and PlotEvery 5 that is sample 115. d is the point's time. A d
        /// smaller than the previous call's updates Prevd, counts a timeErr and returns without
        /// writing.
        /// </summary>
        private bool PopulateGraph(int dataPt, double d, long offset, bool bSetDefaultAnalogThresholds, Boolean bIsMetric, byte bytePressUnits)
        {
            PESGraph.PeData.Points = RECORDS_PER_PLOT;

            ushort k = 0;
            float tempVal = 0.0f;
            
            try
            {
                // A tenth value of 1000 or more is reset to 0 before the time is used.
                if (eventRecorder.EventRecorderPlotData.rtcData.tenth >= 1000)
                {
                    eventRecorder.EventRecorderPlotData.rtcData.tenth = 0;
                }

                //This check is for development only. It avoids a Pro-essentials error that comes from sending the plot the same x value twice.
                if (d < this.Prevd)
                {
                    this.Prevd = d;
                    this.timeErr++;
                    return true;
                }
            }
            catch(Exception ex)
            {
                // When an exception occurs with the RTC at year 2000 and month 0, it is only
                // counted. Any other exception is shown once, while DisplayOnce is still true.
                if ((eventRecorder.EventRecorderPlotData.rtcData.year == 2000) &&
                          (eventRecorder.EventRecorderPlotData.rtcData.month == 0))
                {
                    this.RtcErrorCnt++;
                }
                else
                {
                    if (DisplayOnce)
                    {
                        DisplayOnce = false;
                        MessageBox.Show(ex.ToString(), "Plot", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }

            //Plot Analog values.
            k = 1;
            // List items 1 to nbrAnalogs are the analogs, and k counts only the checked ones. With
            // analogs 1 and 3 checked and 2 unchecked, they fill subsets 1 and 2.
            for (int i = 1; i < PlotParameters.nbrAnalogs + 1; i++)
            {
                if ((PlotItemCheckedListBox.GetItemCheckState(i) == CheckState.Checked) ||
                    (PlotItemCheckedListBox.GetItemCheckState(i) == CheckState.Indeterminate))
                {
                    PESGraph.PeGrid.WorkingAxis = k;
                    if (bSetDefaultAnalogThresholds != false)
                    {
                        PESGraph.PeGrid.Configure.ManualMinY = (0);
                    }

                    //Handle the X axis
                    PESGraph.PeData.Xii[k, dataPt] = MyXData[offset + dataPt * PlotEvery];
                    //handle the Y axis
					if(this.MyYData[i,offset + dataPt * PlotEvery] == 0)
					{
						this.PESGraph.PeData.Y[k, dataPt] = (float)0.0001;
					}
					else
					{
						PESGraph.PeData.Y[k, dataPt] = MyYData[i,offset + dataPt * PlotEvery];
                        if (m_fArrAnalogPlotThreshold[i - 1].fMax < MyYData[i, offset + dataPt * PlotEvery])
                        {
                            m_fArrAnalogPlotThreshold[i - 1].fMax = MyYData[i, offset + dataPt * PlotEvery];
                            SetMaxMinY((int)m_fArrAnalogPlotThreshold[i - 1].fMin, (int)m_fArrAnalogPlotThreshold[i - 1].fMax);
                        }
                        if (m_fArrAnalogPlotThreshold[i - 1].fMin > MyYData[i, offset + dataPt * PlotEvery])
                        {
                            m_fArrAnalogPlotThreshold[i - 1].fMin = MyYData[i, offset + dataPt * PlotEvery];
                            SetMaxMinY((int)m_fArrAnalogPlotThreshold[i - 1].fMin, (int)m_fArrAnalogPlotThreshold[i - 1].fMax);
                        }
                    }						
						
                    // A raw 65535 is also stored as 0.0001.
                    if (MyYData[i, offset + dataPt * PlotEvery] == 65535)
                    {
                        PESGraph.PeData.Y[k, dataPt] = (float)0.0001;
                    }
                    
                    // These name checks run after the tracking above, so a matching item's fixed
                    // range replaces the tracked one. bytePressUnits 1 selects the range commented
                    // as bar, and any other value selects the psi range.
                    if (PlotItemCheckedListBox.Items[i].ToString().IndexOf("Brake Pipe") != -1)
                    {
                        if (bytePressUnits == 1)
                        {
                            this.SetMaxMinY(0, 1400); //140 bar
                        }
                        else
                        {
                            this.SetMaxMinY(0, 200); //200 psi
                        }
                    }

                    if (PlotItemCheckedListBox.Items[i].ToString().IndexOf("Brake Cylinder") != -1)
                    {
                        if (bytePressUnits == 1)
                        {
                            this.SetMaxMinY(0, 1050); //105 bar
                        }
                        else
                        {
                            this.SetMaxMinY(0, 150); //150 psi
                        }
                    }

                    // These names must match exactly, while the brake checks above match any item
                    // containing the text.
                    if (PlotItemCheckedListBox.Items[i].ToString() == "Traction Motor Current" || PlotItemCheckedListBox.Items[i].ToString() == "TMC2(A)")
                    {
                        this.SetMaxMinY(0, 2000);
                    }

                    if (PlotItemCheckedListBox.Items[i].ToString() == "Battery Voltage" || PlotItemCheckedListBox.Items[i].ToString() == "Dynamic Brake (volts)")
                    {
                        this.SetMaxMinY(0, 100);
                    }
                    if (PlotItemCheckedListBox.Items[i].ToString() == "Board Temperature")
                    {
                        this.SetMaxMinY(-40, 100);
                    }
                    if (PlotItemCheckedListBox.Items[i].ToString() == "Throttle")
                    {
                        // Throttle is shifted down by one: a raw 5 plots as 4, and a raw 1 or less
                        // plots as 0.0001. Throttle is drawn as bars on 0 to 8, and every other
                        // analog is drawn X versus Y.
                        if ((MyYData[i, offset + dataPt * PlotEvery] - 1) <= 0)
                        {
                            PESGraph.PeData.Y[k, dataPt] = (float)0.0001;
                        }
                        else
                        {
                        PESGraph.PeData.Y[k, dataPt] = (MyYData[i, offset + dataPt * PlotEvery] - 1);
                        }
                        PESGraph.PeGrid.WorkingAxis = k;
                        PESGraph.PePlot.MethodII = SGraphPlottingMethodII.Bar;
                        this.SetMaxMinY(0, 8); //Throttle Outputs 0-8.
                    }
                    else
                    {
                        PESGraph.PeGrid.WorkingAxis = k;
                        PESGraph.PePlot.MethodII = SGraphPlottingMethodII.XvsY;
                    }
                    PESGraph.PeGrid.WorkingAxis = k;

                    k = (ushort)(k + 1);
                }
            }

            // Records the first digital subset; PopulateDataTable uses it to tell analog columns
            // from digital ones.
            this.FirstDigSubset = k;

            //Plot Digital values.
            int ndx = 0;
            // Digital states are packed 32 per word, and bitMask and ndx advance for every
            // digital, checked or not. Digital i = 33 therefore tests bit 1 of word 1.
            int bitMask = 0;
            for (int i = 0; i < PlotParameters.nbrDigitals; i++)
            {
                if ((PlotItemCheckedListBox.GetItemCheckState(PlotParameters.nbrAnalogs + i + 1) == CheckState.Checked) ||
                    (PlotItemCheckedListBox.GetItemCheckState(PlotParameters.nbrAnalogs + i + 1) == CheckState.Indeterminate))
                {
                    PESGraph.PeData.Xii[k, dataPt] = MyXData[offset + dataPt * PlotEvery];
                    // A set bit plots 1 and a clear bit 0.0001. Every digital subset is a magenta
                    // meter-style bar on a 0 to 1.2 axis.
                    if ((MyDigitalYData[ndx, offset + dataPt * PlotEvery] & (1 << bitMask)) != 0)
                    {
                        PESGraph.PeData.Y[k, dataPt] = 1;
                    }
                    else
                    {
                        PESGraph.PeData.Y[k, dataPt] = (float)0.0001;
                    }
                    PESGraph.PeGrid.WorkingAxis = k;
                    PESGraph.PePlot.MethodII = SGraphPlottingMethodII.Bar;
                    PESGraph.PeLegend.SubsetColors[k] = Color.Magenta;
                    PESGraph.PeLegend.SubsetLineTypes[k] = Gigasoft.ProEssentials.Enums.LineType.Meter;
                    PESGraph.PeGrid.Configure.ManualScaleControlY = ManualScaleControl.MinMax;
                    PESGraph.PeGrid.Configure.ManualMinY = (0);
                    PESGraph.PeGrid.Configure.ManualMaxY = (1.2);
                    k = (ushort)(k + 1);
                }

                bitMask += 1;
                if (bitMask > 31)
                {
                    bitMask = 0;
                    ndx += 1;
                }
            }


            //Handle Milepost
            tempVal = MyYData[0, offset + dataPt * PlotEvery];

            if (tempVal == 0)
            {
                //divide by zero case.
                tempVal = (float)0.01;
            }

            // Subset 0 always gets its X value. Its Y is the rescaled milepost only when list item
            // 0 is checked, and 0 otherwise.
            k = 0;
            if ((PlotItemCheckedListBox.GetItemCheckState(0) == CheckState.Checked) ||
                (PlotItemCheckedListBox.GetItemCheckState(0) == CheckState.Indeterminate))
            {
                PESGraph.PeData.Xii[k, dataPt] = MyXData[offset + dataPt * PlotEvery];
                //handle the Y axis
                PESGraph.PeData.Y[k, dataPt] = (float)(tempVal * MilePost.diameterRescale);
            }
            else
            {
                PESGraph.PeData.Xii[k, dataPt] = MyXData[offset + dataPt * PlotEvery];
                //handle the Y axis
                PESGraph.PeData.Y[k, dataPt] = 0;

            }
            PESGraph.PeGrid.WorkingAxis = k;

            /*check to see if we need to set the default Y axis threshold*/
            if (bSetDefaultAnalogThresholds != false)
            {
                // With default thresholds the milepost axis is 0 to 150 in metric, and 0 to 100
                // otherwise.
                if (bIsMetric != false)
                {
                    this.SetMaxMinY(0, 150);
                }
                else
                {
                    this.SetMaxMinY(0, 100);
                }
            }
            //Rescale axis if necessary
            if (PESGraph.PeGrid.Configure.ManualMaxY < PESGraph.PeData.Y[k, dataPt])
            {
                double newyMax = 0;
                newyMax = PESGraph.PeGrid.Configure.ManualMaxY * 1.2;
                PESGraph.PeGrid.Configure.ManualScaleControlY = ManualScaleControl.MinMax;
                PESGraph.PeGrid.Configure.ManualMaxY = newyMax;
            }

            k = (ushort)(k + 1);

            DistanceY1[dataPt] = MyDistance[offset + dataPt * PlotEvery];

            // DistanceY1 is indexed by dataPt, not by sample index, and holds AdjustDistance of
            // the sample's distance.
            DistanceY1[dataPt] = AdjustDistance(MyDistance[offset + dataPt * PlotEvery]);

            this.PESGraph.PeData.DateTimeMode = true;
            
            // Prevd is stored for the next call's ordering check.
            Prevd = d;
            
            return true;
        }


       
        /// <summary>
        /// Builds one semicolon-separated text row for graph point dataPt + offset and appends it
        /// to DataList, with d appended to DataTimeList. A dataPt above 52 is ignored. An
        /// out-of-order d appends an empty row with no DataTimeList entry.
        /// </summary>
        private void PopulateDataTable(int dataPt, double d, int offset)
        {        
            DateTime dateCvt = new DateTime(0);
            string s = "";
            string s1 = "";
            float flt = 0.0f;

            if (dataPt > 52)
            {
                return;
            }
 
            try
            {
                if (d < this.PrevdTable)
                {
                    this.PrevdTable = d;
                    DataList.Add(s);
                    return;
                }
            }
            catch(Exception x)
            {
                if ((eventRecorder.EventRecorderPlotData.rtcData.year != 2000) ||
                    (eventRecorder.EventRecorderPlotData.rtcData.month != 0))
                {
                    if (DisplayOnce)
                    {
                       MessageBox.Show(x.ToString(), "Plot", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }

            // d is treated as an OLE Automation date, counted in days with the time as the
            // fraction. A d of 0 becomes "End of data" and returns without adding a row.
            dateCvt = DateTime.FromOADate(d);

            try
            {
                if (d == 0)
                {
                    s = "End of data";
                    return;
                }
                else
                {
                    // Day/month/year with the time to hundredths of a second.
                    s = dateCvt.ToString("d/M/yyyy HH:mm:ss.ff") + " ;  ";
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString(), "Plot", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            //print both analog and digital values
            for (int i = 1; i < this.PlotItemCheckedListBox.CheckedItems.Count; i++)
            {
                if (this.PESGraph.PeData.Y[i, dataPt+offset] < 0.01 && this.PESGraph.PeData.Y[i, dataPt+offset] > -0.01)
                {
                    flt = 0;
                }
                else
                {
                    flt = (float)this.PESGraph.PeData.Y[i, dataPt+offset];
                }

                if (i < this.FirstDigSubset)
                {
                    s1 = flt.ToString("0.0");
                }
                else
                {
                    s1 = flt.ToString();
                }

                s1 = s1 + ";";
                s = s + s1;
            }

            // The milepost from subset 0 follows the signal columns. The distance is then added
            // with two decimals, only when the index is below RECORDS_PER_PLOT; errors here are
            // logged rather than shown.
            s1 = (this.PESGraph.PeData.Y[0, dataPt+offset]).ToString("0.0");
            s1 = s1 + ";";
            s = s + s1;
            try
            {
                if (dataPt + offset < RECORDS_PER_PLOT)
                {
                    s = s + DistanceY1[dataPt + offset].ToString("0.00");
                }
            }
            catch (Exception e)
            {
                CErrorLog Log = new CErrorLog();
                Log.Write("PlotForm::PopulateDataTable Error: " + e.Message);
            }
            DataList.Add(s);
            DataTimeList.Add(d);
            // PrevdTable advances only after a row has been added.
            this.PrevdTable = d;
            return;
        }

        /// <summary>
        /// Returns the display name for an analog signal number and appends exactly one flag to
        /// FraAnalogSignal, so the flags line up with the order of calls. Slots 2, 6 and 7 take
        /// their name from AnalogInSpareList through anaInDesc[0], [1] and [2] when the index is
        /// below 8.
        /// </summary>
        private string LookupAnalogSignalName(int signalNbr)
        {
            string name = "";

            switch (signalNbr)
            {
                // Any number not listed, including negatives and numbers above 16, gives "Unknown
                // Analog" with flag 0.
                default:
                    name = "Unknown Analog";
                    this.FraAnalogSignal.Add(0);
                    break;
                case 0:
                    name = "Brake Pipe";
                    this.FraAnalogSignal.Add(1);
                    break;
                case 1:
                    name = "Brake Cylinder";
                    this.FraAnalogSignal.Add(1);
                    break;
                case 2:
                    if (eventRecorder.EventRecorderConfig.anaInDesc[0] < 8)
                    {
                        name = eventRecorder.AnalogInSpareList[eventRecorder.EventRecorderConfig.anaInDesc[0]];
                    }
                    else
                    {
                        name = "Spare A1";
                    }

                    // Only slot 2 can flag 1 through its name, and the match requires the trailing
                    // space in "IB POS ".
                    if (name == "IB POS ")
                    {
                        this.FraAnalogSignal.Add(1);
                    }
                    else
                    {
                        this.FraAnalogSignal.Add(0);
                    }
                    break;
                case 3:
                    name = "Dynamic Brake (volts)";
                    this.FraAnalogSignal.Add(0);
                    break;
                case 4:
                    name = "EOT BP";
                    this.FraAnalogSignal.Add(1);
                    break;
                case 5:
                    name = "Traction Motor Current";
                    this.FraAnalogSignal.Add(1);
                    break;
                case 6:
                    if (eventRecorder.EventRecorderConfig.anaInDesc[1] < 8)
                    {
                        name = eventRecorder.AnalogInSpareList[eventRecorder.EventRecorderConfig.anaInDesc[1]];
                    }
                    else
                    {
                        name = "Spare A2";
                    }
                    this.FraAnalogSignal.Add(0);
                    break;
                case 7:
                    if (eventRecorder.EventRecorderConfig.anaInDesc[2] < 8)
                    {
                        name = eventRecorder.AnalogInSpareList[eventRecorder.EventRecorderConfig.anaInDesc[2]];
                    }
                    else
                    {
                        name = "Spare A3";
                    }
                    this.FraAnalogSignal.Add(0);
                    break;
                case 8:
                    name = "Equalizing Reservoir Pressure";
                    this.FraAnalogSignal.Add(0);
                    break;
                case 9:
                    name = "Air Flow";
                    this.FraAnalogSignal.Add(0);
                    break;
                case 10:
                    name = "Feed Valve Pressure";
                    this.FraAnalogSignal.Add(0);
                    break;
                case 11:
                    name = "Fault Arr 1";
                    this.FraAnalogSignal.Add(0);
                    break;
                case 12:
                    name = "Fault Arr 2";
                    this.FraAnalogSignal.Add(0);
                    break;
                case 13:
                    name = "Board Temperature";
                    this.FraAnalogSignal.Add(0);
                    break;
                case 14:
                    name = "Throttle";
                    this.FraAnalogSignal.Add(0);
                    break;
                case 15:
                    name = "Battery Voltage";
                    this.FraAnalogSignal.Add(0);
                    break;
                case 16:
                    name = "Eng Run";
                    this.FraAnalogSignal.Add(0);
                    break;
            }
            return name;
        }
    }
}
