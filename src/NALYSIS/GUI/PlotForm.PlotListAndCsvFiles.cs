using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;

using static NALYSIS.Constants;
using NALYSIS.FileIO;
using NALYSIS.DataAccessLayer;
using NALYSIS.Devices;

namespace NALYSIS.GUI
{
    /// <summary>
    /// This class is the main data plot form. It extends Form.
    /// </summary>
    public partial class PlotForm : Form
    {
        //====================================================================================
        /// <summary>
        /// This method will gather all the analog and digital signals from the database and
        /// populate the plot list checkbox with the names found on analog and digital signals.
        /// </summary>
        private void PopulatePlotList()
        { 
            // Fills the list in a fixed order: SPEED, then analogs, then digitals. nbrAnalogs and
            // nbrDigitals count every signal added, checked or not, because the record length in
            // button1_Click_1 is built from them.
            int i;

            PlotItemCheckedListBox.Items.Clear();
            // Reset before counting, because each call rebuilds the list from scratch.
            PlotParameters.nbrAnalogs = 0;
            PlotParameters.nbrDigitals = 0;

            // Always add the Speed Signal first
            PlotItemCheckedListBox.Items.Add("SPEED", true);

            // Populate spares
            eventRecorder.PopulateAnalogInSpareList();
            eventRecorder.PopulateDigitalInSpareList();

            int iPlotLimit= 0;
                  
            FraAnalogSignal.Clear();
            // Index 0 holds SIGNALS.NONE, so the entries after it line up with the list behind the
            // SPEED item.
            FraAnalogSignal.Add((byte)SIGNALS.NONE);

            #region Create and Populate ANALOG signals
            cNCorderSignalDAO Dao = new cNCorderSignalDAO();
            // The EOT analog inputs are appended after the regular analog inputs. Their order sets
            // the column order in the record.
            List<cNCorderSignalRecord> lstAnalogSignals = Dao.GetSignals(m_sFWVersion, WIDGET_GROUPS.WG_ANALOG_INPUT);
            List<cNCorderSignalRecord> lstEotAnalogInputSignal = Dao.GetSignals(m_sFWVersion, WIDGET_GROUPS.WG_EOT_ANALOG_INPUT);
            for(int z=0;z < lstEotAnalogInputSignal.Count;z++)
            {
                lstAnalogSignals.Add(lstEotAnalogInputSignal[z]);
            }
            if( lstAnalogSignals.Count > 0)
            {
                for (i = 0; i < lstAnalogSignals.Count; i++)
                {
                    // Crude special case code for Battery Voltage and Board Temps
                    string sDesc = lstAnalogSignals[i].sDesc.ToLower().Trim();
                    // Signals matching these words are listed but left unchecked, and they do not
                    // count toward iPlotLimit.
                    if (sDesc.Contains("batt") || sDesc.Contains("board") || sDesc.Contains("flt array" ))
                    {
                        PlotItemCheckedListBox.Items.Add(lstAnalogSignals[i].sDesc, false);
                    }
                    else
                    {
                        PlotItemCheckedListBox.Items.Add(lstAnalogSignals[i].sDesc, true);
                        iPlotLimit++;
                    }
                    FraAnalogSignal.Add((byte)(IsFraSignalName(sDesc) ? 1 : 0));
                    PlotParameters.nbrAnalogs++; 
                } // for loop for signals in signal list
            } // if signal list exists

            else
            {
                // With no signals in the database, the recorder's config masks are used instead: 2
                // words of 16 bits give analog channels 0 to 31. Example: bit 3 of word 1 is
                // channel 19.
                for (int iSubSys = 0; iSubSys < 2; iSubSys++)
                {
                    
                    for (i = 0; i < 16; i++)
                    {
                        // Each subsystem chunk contains 16 bits
                        if ((eventRecorder.EventRecorderConfig.analogArray[iSubSys] & 1 << i) != 0)
                        {
                            // Channels past the limit of 15 are still listed and
                            // counted but start unchecked.
                            if (PlotParameters.nbrDigitals + PlotParameters.nbrAnalogs < 15)
                            {
                                // This is a hack to filter Bench Test Analog firmware
                                if (i == 13 || i == 15)
                                {
                                    PlotItemCheckedListBox.Items.Add(LookupAnalogSignalName(i + (iSubSys * 16)), false);
                                }
                                else
                                {
                                    PlotItemCheckedListBox.Items.Add(LookupAnalogSignalName(i + (iSubSys * 16)), true);

                                    iPlotLimit++;
                                }
                            }
                            else
                            {
                                PlotItemCheckedListBox.Items.Add(LookupAnalogSignalName(i + (iSubSys * 16)), false);
                            }
                            PlotParameters.nbrAnalogs++;
                        } // if bit set
                    } // for each bit in the subsystem mask
                } // for each subsystem mask
            } // if signal list doesn't exist
            #endregion
                  
            bool bLoadSignal = false;
            int iDigSigCnt = 0;
            FraDigSignal.Clear();
            #region Create and Populate Digital Signals                                  
            // Get the online digital i/o

            List<cNCorderSignalRecord> lstDigitalSignal = Dao.GetAllDigitalSignals(m_sFWVersion);
            if (lstDigitalSignal.Count > 0)
            {
                for (i = 0; i < lstDigitalSignal.Count; i++)
                {
                    string sDigSig = lstDigitalSignal[i].sDesc;
                    bLoadSignal = CheckIfDefaultSignal(sDigSig);

                    if (bLoadSignal)
                    {
                        PlotItemCheckedListBox.Items.Add(sDigSig, true);
                        iDigSigCnt++;
                    }
                    else
                    {
                        PlotItemCheckedListBox.Items.Add(sDigSig, false);
                    }
                    FraDigSignal.Add((byte)(IsFraSignalName(sDigSig.ToLower().Trim()) ? 1 : 0));

                    PlotParameters.nbrDigitals++;
                }
            }
            else
            {
          
                // Digital fallback: 5 mask words of 16 bits give channels 0 to 79.
                for (int iSubSys = 0; iSubSys < 5; iSubSys++)
                {
                    for (i = 0; i < 16; i++)
                    {
                        if ((eventRecorder.EventRecorderConfig.digArray[iSubSys] & 1 << i) != 0)
                        {
                            // Only the first 15 signals are plotted by default
                            if ((iDigSigCnt + iPlotLimit) < 15)
                            {
                                string sDigSig = LookupDigitalSignalName(i + (iSubSys * 16));
                                bLoadSignal = CheckIfDefaultSignal(sDigSig);

                                if (bLoadSignal)
                                {
                                    PlotItemCheckedListBox.Items.Add(sDigSig, true);
                                    iDigSigCnt++;
                                }
                                else
                                {
                                    PlotItemCheckedListBox.Items.Add(sDigSig, false);
                                }
                            }
                            // all others dig. inputs are unchecked
                            else
                            {
                                PlotItemCheckedListBox.Items.Add(LookupDigitalSignalName(i + (iSubSys * 16)), false);
                            }
                            // only do this if bit is on!
                            PlotParameters.nbrDigitals++;
                        } // if bit set
                    } // for each bit in the subsystem mask
                } // for each subsystem mask
            } // else if (lstDigitalSignal.Count > 0)
            #endregion
        }

        /// <summary>
        /// A database signal has no FRA flag, so its name (lower case) is matched to the FRA signals the built-in lookups
        /// flag: brake pipe and cylinder, independent brake position, EOT brake pipe, traction motor current, forward,
        /// reverse(r), PCS, EIE, horn and MVAL out.
        /// </summary>
        private static bool IsFraSignalName(string sDesc_)
        {
            return Array.Exists(new[] { "brake pipe", "brake cyl", "ib pos", "eot bp", "traction motor", "forward", "revers", "pcs", "eie", "horn", "mval out" },
                                sFra => sDesc_.StartsWith(sFra));
        }
        
        #region ***EVENT HANDLERS***
        /// <summary>
        /// This method will determine how many spaces are in the plot signal box, and
        /// will set the number of plotted signals on the UI.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void button4_Click_1(Object sender, EventArgs e)
        {
            // Only updates the count label. The 16-signal cap is enforced again when plotting.
            int i = PlotItemCheckedListBox.CheckedItems.Count;
            // Be sure to stop the user from checking more than 16 channels to display
            if (i > 16)
            {
                System.Windows.Forms.MessageBox.Show("Maximum number of plot signals has been exceeded. Only the first 16 will be plotted.", "File Plot",
                             MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                i = 16;
               
            } 
            else if( i == 0 ) 
            {
                System.Windows.Forms.MessageBox.Show("No signals selected. Please select at least one signal from the plot signal list.", "File Plot",
                             MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            label9.Text = "Plotting: " + i.ToString() + " of 16 signals";
            ZoomPlotDataControl(2, 0);
        }
        //Method: button1_Click_1
        //it starts with an integer for the stringcount, this is the count of the plotitem(s) in the checked box
        //it then checks to see if the box has more than the max value (stringcount>MAX) and replaces it
        //with the max
        //if the string count is zero (no signals have been checked) it returns without plotting
        private void button1_Click_1(Object sender, EventArgs e)
        {
            int iErrCounter = 0;

            // The file is opened here only to size the record count from its length. It is opened
            // again below, after the plot state is reset.
            if (!fhandle.Open(openFileDialog1.FileName, out EventRecorderSourceFs,(ushort)FHANDLE.OPEN_READ))
            {
                MessageBox.Show("File " + openFileDialog1.FileName + " could not be opened", "File Process", 
                                MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            PESGraph.PeAnnotation.Show = false;  //Hide the Pelogo
            InitBasicGraph("", "", "");
            InitEventRecorderGraph("Ncorder");

            // record length: header, analog inputs, digital inputs and trailer
            int RecordLen = 26 + (PlotParameters.nbrAnalogs * 2) + PlotParameters.nbrDigitals + 2 + 4 + 2 + 2 + 5 + 2;
            EventRecorderPrevFilePointer = EventRecorderFilePointer;
            // remainder of (file length - start file position), all divided by record length
            TotalDataPts = (EventRecorderSourceFs.Length - EventRecorderFilePointer) / RecordLen;

            // sometimes the datastream becomes very large, and response times are very slow
            // limit all streams to be 345,600 points
            PlotEvery = TotalDataPts / RECORDS_PER_PLOT + 1;
            
            // Reinitialize here 
            MyXData = null;
            MyYData = null;
            MyDigitalYData = null;
            MyDistance = null;
            m_iZoomLevel = 0;
            // -1 AS EMPTY VALUE, NO CALCS DONE: USE TO INITIALIZE LATER
            m_iFindDataPoint = -1;
            // NO LAST CLICKED POINT
            m_iLastClickedDataPoint = -1;
            if (!fhandle.Open(openFileDialog1.FileName, out EventRecorderSourceFs, (ushort)FHANDLE.OPEN_READ))
            {
                MessageBox.Show("File Open Error", "File Processed", 
                                MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            // SEEK TO FILE POINTER
            fhandle.Seek(EventRecorderSourceFs, EventRecorderFilePointer);

            int i;
            // Two records are read because the first record's date may be corrupt. The second one
            // is the fallback.
            byte[] DateBuffArray = new byte[2 * RecordLen]; //equal to (2 * the record length)
            fhandle.Read(EventRecorderSourceFs, 2 * RecordLen, DateBuffArray);
            // 2010 is the fallback year used as a "no date found" marker. When the first record
            // yields it, the second record is tried before giving up.
            DateTime StartYear = eventRecorder.GetDate(DateBuffArray, 2010);
      
            if (StartYear.Year == 2010)
            {
                byte[] DateBuffArrayLook = new byte[RecordLen];
                Array.Copy(DateBuffArray, RecordLen, DateBuffArrayLook, 0, RecordLen);

                DateTime StartYearOffset = eventRecorder.GetDate(DateBuffArrayLook, 2010);

                if (StartYearOffset.Year == 2010)
                {
                    MessageBox.Show("Error: Could not establish starting date due to corruption. Will default to year " + StartYear.Year.ToString() + ".", "Start Date Validation", 
                                    MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                else
                {
                    StartYear = StartYearOffset;
                }
                
            }
            
            // Reads the last two records. The final one decides the end date and the one before it
            // is the fallback. A file shorter than two records is read from the start
            // instead.
            fhandle.Seek(EventRecorderSourceFs, Math.Max(0L, (EventRecorderSourceFs.Length - (2 * RecordLen))));

            byte[] DateBuffArrayTwo = new byte[2 * RecordLen]; //equal to (2 * the record length)
            fhandle.Read(EventRecorderSourceFs, 2 * RecordLen, DateBuffArrayTwo);
            DateTime EndYearPrev = eventRecorder.GetDate(DateBuffArrayTwo, 2099);

            // the last record decides the ending date
            byte[] DateBuffArrayTwoOffset = new byte[RecordLen];
            Array.Copy(DateBuffArrayTwo, RecordLen, DateBuffArrayTwoOffset, 0, RecordLen);
            // 2099 is the fallback year for the end date, checked below the same way as 2010 for
            // the start.
            DateTime EndYear = eventRecorder.GetDate(DateBuffArrayTwoOffset, 2099);
            
            if (EndYear.Year == 2099)
            {
                if (EndYearPrev.Year == 2099)
                {
                    MessageBox.Show("Error: Could not establish ending date due to corruption. Will default to year 2099.", "Start Date Validation",
                                    MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                else
                {
                    EndYear = EndYearPrev;
                }
            }

            // With out-of-order dates, both ends are widened by one year rather than swapped, so
            // the load range still covers every record.
            if (EndYear < StartYear)
            {
                MessageBox.Show("Error: Starting date " + StartYear + " is greater than ending date " + EndYear 
                                + ". Will expand year range to start " + (StartYear.Year-1) + " and end " + (EndYear.Year+1) 
                                + " to compensate.", "Start Date Validation", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                // Rebuilding with the same month and day throws on 29 February when the new year
                // is not a leap year.
                StartYear = new DateTime((StartYear.Year - 1), StartYear.Month, StartYear.Day,
                                        StartYear.Hour, StartYear.Minute, StartYear.Second, StartYear.Millisecond);
                EndYear = new DateTime((EndYear.Year + 1), EndYear.Month, EndYear.Day,
                                        EndYear.Hour, EndYear.Minute, EndYear.Second, EndYear.Millisecond); 
            }
            DateTime StartTime = StartYear;
            DateTime EndTime = EndYear;

            // Above RECORDS_PER_PLOT points, the user must narrow the range. Cancelling the dialog
            // aborts before any buffers are allocated.
            if (TotalDataPts > RECORDS_PER_PLOT) 
            {
                string sMsg = string.Format("Note: Number of data records exceeds max of {0}. Select a date range that is {1} days or less.",
                                        PLOT_MAX, 4);
                FormDateRangeSelection FormDateRng = new FormDateRangeSelection();

                FormDateRng.SetDateThresholds(StartTime, EndTime, sMsg, 4);

                if (FormDateRng.ShowDialog() == DialogResult.OK)
                {
                    FormDateRng.GetDates(out StartTime, out EndTime);
                }
                else
                {
                    return;
                }
            }

            //ReInit here
            MyXData = new double[RECORDS_PER_PLOT];
            MyYData = new float[MAX_DIGITAL_INPUTS, RECORDS_PER_PLOT];
            MyDigitalYData = new uint[3, RECORDS_PER_PLOT];
            MyDistance = new float[RECORDS_PER_PLOT];
            NbrDataPts = TotalDataPts;

            // An empty file stops here, after the buffers exist but before any table or graph is
            // touched.
            if (TotalDataPts == 0)
            {
               return;
            }
           
            int StringCount = PlotItemCheckedListBox.CheckedItems.Count;

            // This repeats the 16-signal cap from button4_Click_1, so plotting enforces it even
            // when that button was never pressed.
            if (StringCount > 16)
            {
                System.Windows.Forms.MessageBox.Show("Maximum number of plot signals has been exceeded, only the first 16 will be plotted", "File Plot", 
                                                     MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                StringCount = 16;
            }
            else if( StringCount == 0 ) 
            {
                System.Windows.Forms.MessageBox.Show("No signals selected, please select at least one signal from the plot signal list", "File Plot", 
                                                     MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            
            label9.Text = "Plotting: " + StringCount.ToString() + " of 16 signals";
            MilePostLabel.Text = "Mile Post:      " + MilePost.distance.ToString("0.00");
            Refresh();
            
            Prevd = 0;
            maxSpeedInRange = 0;
            Prevd = 0;
            PrevdTable = 0;

            // Initialize and Preallocate Table with Needed Rows
            InitTableView();
            InitDataListing();
            Cursor = Cursors.WaitCursor;
          
            #region GRAPH RESET CODE
            // Axes 1 to 14 get their max Y reset. Axis 0 and axis 15 keep their values.
            for (i = 1; i < 15; i++)
            {
                PESGraph.PeGrid.WorkingAxis = i;
                PESGraph.PeGrid.Configure.ManualMaxY = 1;
            }
            #endregion

            fhandle.Seek(EventRecorderSourceFs, EventRecorderFilePointer);

            FormProgress frmProgress = new FormProgress();
            m_fPROTotalDistance = 0;
            // TotalDataPts is replaced by the count LoadPlotData returns for the chosen date
            // range. The loop and the total time below rely on that count, not on the file size.
            TotalDataPts = LoadPlotData(RecordLen, ref frmProgress, StartTime, EndTime);

            // Start Progress Bar Code
            frmProgress.SetInfo("Plot Data", "Populating graph. Please wait...");
            frmProgress.ShowFlashWidgets(true);
            frmProgress.SetFlashRange("NA\r\n" + StartTime.ToString() + "\r\n" + EndTime.ToString() + "\r\nNA");

            //--------------------------------------        
            InitAnalogPlotThresholds();
            //--------------------------------------

            // Call to sub routine to draw graph
            PlotEvery = 1;
            label7.Text = "Plot Every: " + PlotEvery.ToString() + " of " + TotalDataPts.ToString();

            SERIAL_SETTINGS setupInfo = theMainForm.GetSetupInfo();
            // The loop bumps i by PlotEvery-1 and the for header adds one more, so the step is
            // PlotEvery. With PlotEvery reset to 1 this visits every point. PopulateGraph
            // returning false stops the loop early.
            for (i = 0; i < TotalDataPts; i++)
            {
                if (!PopulateGraph((int)(i / PlotEvery), MyXData[i], 0, m_bConvertUnits, 
                                    setupInfo.evrMetric, setupInfo.pressUnits))
                    break;
                PopulateDataTable((int)(i / PlotEvery), MyXData[i], 0);

                // Every 500 points the progress bar moves through its second half (50 to 100%) and
                // the UI is pumped. The first half is taken to be loading.
                if ((i % 500) == 0)
                {
                    PercentComplete = (((float)i / (float)TotalDataPts) * 50) + 50;
                    frmProgress.SetProgress((int)PercentComplete);
                    Application.DoEvents();
                }

                i = i + (int)PlotEvery - 1;

            } // for each point in TotalDataPoints

            // Populate Data Grid/Table
            button1.Enabled = true;
            RefreshDataGrid();

            PESGraph.PeFunction.DrawTable(0);

            // Stop progress bar
            frmProgress.Close();
            fhandle.Close(EventRecorderSourceFs);

            PESGraph.PeFunction.ReinitializeResetImage();
            Refresh();

            button1.Enabled = false;

            double StartDOATime = PESGraph.PeData.Xii[0, 0];
            // X values are in days, so the span times 24 gives hours. Example: 0.5 days gives
            // 12.00 hrs. This reads index TotalDataPts-1, and gives 0 when no point was loaded.
            double EndDOATime = (TotalDataPts > 0) ? (PESGraph.PeData.Xii[0, (int)TotalDataPts - 1] - StartDOATime) * 24 : 0;

            label5.Text = "Err Count: " + iErrCounter.ToString();

            // This is for Debug and Trial Mode
            MaxSpeedTxt.Visible = true;
            MaxSpeedDataLbl.Visible = true;
            label6.Visible = true;
            label8.Visible = true;

            label6.Text = "Total Time:" + "\n\n";
            label6.Text += "Total Distance:";
            label8.Text = ((float)EndDOATime).ToString("0.00 hrs") + "\n\n";
            label8.Text += m_fPROTotalDistance.ToString("0.00 ") + DistanceStr[0];

            MaxSpeed = maxSpeedInRange;

            MaxSpeedTxt.Text = "Max Speed: ";
            MaxSpeedTxt.Text += "\nDate: ";
            MaxSpeedTxt.Text += "\nTime  ";
            MaxSpeedTxt.Text += "\nDistance: ";

            // The raw max speed is held in tenths and scaled by the wheel-diameter rescale.
            // Example: 653 with rescale 1.0 shows 65.3.
            MaxSpeedDataLbl.Text = ((float)(MaxSpeed * MilePost.diameterRescale / 10.0f)).ToString("0.0") + " " + SpeedStr[0];
            MaxSpeedDataLbl.Text += "\n" + maxSpeedTime.ToShortDateString();

            MaxSpeedDataLbl.Text += "\n" + maxSpeedTime.ToString("HH:mm:ss");

            MaxSpeedDataLbl.Text += "\n" + maxSpeedDistance.ToString("0.00") + " " + DistanceStr[0];

            Cursor = Cursors.Default;
            // speed change is done here so it doesn't affect Distance

            PESGraph.PeData.SpeedBoost = 10;
            PESGraph.PeFunction.ReinitializeResetImage();
            Refresh();

            label5.Text = "Err Count: " + iErrCounter.ToString();
            fhandle.Close(EventRecorderSourceFs);

            Cursor = Cursors.Default;
        }//END Plot Data BUTTON CLICK EVENT
        #endregion

        #region ****FUNCTIONS****
        /// <summary>
        /// usFWVersion_ is a digit character; subtracting '0' gives its value. The type and
        /// version-string checks below always override it, and anything unmatched becomes 4.
        /// </summary>
        private int GetNCorderMajorVersion(string sSWVersion_, ushort usFWVersion_)
        {
            // Dao
            cNCorderSignalDAO cSignalDao = new cNCorderSignalDAO();

            // starting point for version number to be an int
            int iVersion = usFWVersion_ - '0';

            //  NCorder - VO has a FW Version (Eg. ISS_4-0415-0000)
            //-------------------------WORKAROUND--------------------------
            // fix for the GCM numbering misalignment
            int iType = cSignalDao.GetNCorderType(sSWVersion_);
            if (sSWVersion_.Contains("-0249")
                || iType == 249) { iVersion = 2; }
            else if (m_sFWVersion.Contains("-0303") || m_sFWVersion.Contains("-0342")
                || iType == 303) { iVersion = 3; }
            else if (iType == 999) { iVersion = 4; }
            else iVersion = 4;
            //---------------------------------------------------------------

            return iVersion;
        }

        // helper method to convert a 1-hot encoded faults byte into a string readable form
        private string GetFaultArrayDesc(string sDesc_, ushort iVal_, List<cNCorderFaultArrayRecord> lstArr1_, 
                                                                     List<cNCorderFaultArrayRecord> lstArr2_)
        {
            string sFaults = "";
            
            for (int i = 0; i < 16; i++)
            {
                if (((iVal_ >> i) & 1) == 1)
                {
                    // Any "2" in the description selects the second fault list. Otherwise the
                    // first list is used.
                    if(sDesc_.Contains("2") == true)
                    {
                        // in cases of SafeSys 2, there may be no defined faults
                        sFaults += (lstArr2_.Count > 0) ? lstArr2_[i].sDesc : "NOT FOUND";
                        sFaults += ";";
                    }
                    else // SafeSys 1 Array
                    {
                        sFaults += (lstArr1_.Count > 0) ? lstArr1_[i].sDesc : "NOT FOUND";
                        sFaults += ";";
                    }
                }
            }
            // Not lucky enough to have faults
            if (sFaults.Length == 0) { sFaults = "NO FAULT"; }
            return sFaults;
        }

        /// <summary>
        /// This function will open the .bli file and the .pro file
        /// </summary>
        /// <param name="fileHandleIO"></param>
        /// <param name="fsSource_"></param>
        /// <param name="fsDestination_"></param>
        /// <returns></returns>
        private bool OpenFilesForProcessing(ref cFileHandle fileHandleIO, ref FileStream fsSource_,
                                            ref FileStream fsDestination_)
        {
            openFileDialog1.Filter = "BLI|*.bli|BIN|*.bin";
            openFileDialog1.FileName = "";
            openFileDialog1.Title = "Log File";
            
            // Local variable used to return the flag to the calling method.
            bool bReturn = false;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                if (fileHandleIO.Open(openFileDialog1.FileName, out fsSource_, (ushort)FHANDLE.OPEN_READ))
                {
                    bReturn = true;
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("File " + openFileDialog1.FileName + " could not be opened.",
                            "File Process", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
            // The previous source stream is closed only after the new one opened, so a failed open
            // leaves the old file in use.
            if (bReturn)
            {
                // Close the previous source file only if one is open
                if (EventRecorderSourceFs != null) { fileHandleIO.Close(EventRecorderSourceFs); }
                
                bReturn = false;
                string strExt = Path.GetExtension(openFileDialog1.FileName);

                // The suggested output name is the input path with its extension swapped for
                // ".pro".
                string strFileName = openFileDialog1.FileName.Substring(0, openFileDialog1.FileName.Length - strExt.Length);
                strFileName += ".pro";

                saveFileDialog1.Filter = "Processed File (*.pro)|*.pro";
                saveFileDialog1.FileName = strFileName;
                saveFileDialog1.Title = "Log Processed File";

                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                  
                   if( fileHandleIO.Open(saveFileDialog1.FileName, out fsDestination_, (int)FHANDLE.OPEN_NEW) == true)
                   {
                       //Once you have the file handlers set you can proceed with the Evr processing
                       bReturn = true;
                   }
                   else
                   {
                       System.Windows.Forms.MessageBox.Show("Could not open Processed File.", "File Filter",
                                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                   }
                }
            }

            return bReturn;
        }

        /// <summary>
        /// This function will open one of the four CSV sections associated 
        /// with the log file
        /// </summary>
        /// <param name="csvFile"></param>
        /// <param name="part"></param>
        /// <param name="FileType"></param>
        /// <returns></returns>
        private bool OpenCSVFilesForOutput(ref StreamWriter csvFile, char part, ushort FileType)
        {
            // Local variable used to return the flag to the calling method.
            bool bReturn = false;
            string strExt = Path.GetExtension(openFileDialog1.FileName);

            string strFileName;

            // If this is a SAFESYS file
            if (FileType == (ushort)NCORDER_TYPES.SS)
            {
                // throwing away the extension
                strFileName = openFileDialog1.FileName.Substring(0, openFileDialog1.FileName.Length - strExt.Length);
                // SafeSys: "SectionA", "SectionB", "SectionC" and "SectionD" csv files
                strFileName += "Section";
                strFileName += part.ToString();
                strFileName += ".csv";
            }
            else
            {
                // throwing away the extension
                strFileName = openFileDialog1.FileName.Substring(0, openFileDialog1.FileName.Length - strExt.Length);
                // FRA: "_FRA_Section1", "_FRA_Section2", "_FRA_Section3" and "_FRA_Section4" csv files
                strFileName += "_FRA_Section";
                strFileName += part.ToString();
                strFileName += ".csv";
            }

            try
            {
                // StreamWriter creates or overwrites the file. Any failure is reported and turned
                // into a false return.
                csvFile = new StreamWriter(strFileName);
                bReturn = true;
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show("CSV Process Terminated, Cannot open file\n" + strFileName + " " +
                                                     e.Message, "File Error", 
                                                      MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return bReturn;
        }


        /// <summary>
        /// This function will obtain the fault array information
        /// and will populate the referenced data parameters
        /// </summary>
        /// <param name="iFWVersion"></param>
        /// <param name="lstFaultArray1"></param>
        /// <param name="lstFaultArray2"></param>
        /// <param name="iNCorderType"></param>
        private void GetFaultArrays(int iFWVersion, ref List<cNCorderFaultArrayRecord> lstFaultArray1, 
                                    ref List<cNCorderFaultArrayRecord> lstFaultArray2, int iNCorderType)
        {
            // 3.42 shares the 3.03 faults
            if(iFWVersion == 342 || iNCorderType == 303) iFWVersion = 303;
           
            bool bVerFound = false;
            cNCorderFaultArrayDAO cFADao = new cNCorderFaultArrayDAO();

            // Data defect fix for 3.03x Hotfixed Versions sharing faults
            if (iNCorderType == 999
                || iFWVersion == 303 || iFWVersion == 249)
            {
                lstFaultArray1 = cFADao.GetFaultArray(iFWVersion,1);
                lstFaultArray2 = cFADao.GetFaultArray(iFWVersion,2);

                // yes we got EVR Faults, raise flag
                if(lstFaultArray1.Count > 0) bVerFound = true;
            }

            // Otherwise get the faults by NCorder type
            if (!bVerFound) 
            {
                lstFaultArray1 = cFADao.GetFaultArray(iNCorderType,1);
                lstFaultArray2 = cFADao.GetFaultArray(iNCorderType,2);
            } 
        }

        /// <summary>
        /// This function will build the csv header for the 
        /// normal and fra csv files
        /// </summary>
        /// <param name="lstAnalogInputSignals_"></param>
        /// <param name="lstDigitalSignals_"></param>
        /// <param name="sCSVHeader_"></param>
        /// <param name="sCSVFRAHeader_"></param>
        private void BuildCSVHeader(List<cNCorderSignalRecord> lstAnalogInputSignals_,
                                    List<cNCorderSignalRecord> lstDigitalSignals_, 
                                    out string sCSVHeader_, out string sCSVFRAHeader_)
        {
            sCSVHeader_ = "Date/Time,";
            sCSVFRAHeader_ = "";

            if (lstAnalogInputSignals_.Count > 0)
            {
                // Only the first nbrAnalogs names are written, bounded by the list length, so the
                // header matches the analog columns actually read.
                for (int i = 1; i < PlotParameters.nbrAnalogs + 1; i++)
                {
                    if ((i - 1) < (lstAnalogInputSignals_.Count))
                    {
                        sCSVHeader_ += lstAnalogInputSignals_[i - 1].sDesc;
                        sCSVHeader_ += ",";
                    }
                }
            }
            else
            {
                for (int iSubSys = 0; iSubSys < 2; iSubSys++)
                {
                    for (int i = 0; i < 16; i++)
                    {
                        // Each subsystem chunk contains 16 bits
                        if ((eventRecorder.EventRecorderConfig.analogArray[iSubSys] & 1 << i) != 0)
                        {
                            sCSVHeader_ += GetEvrAnalogSignalName(i + (iSubSys * 16));
                            sCSVHeader_ += ",";
                        } // if bit set
                    } // for each bit in the subsystem mask
                } // for each subsystem mask

            }

            if (lstDigitalSignals_.Count > 0)
            {
                for (int i = 0; i < lstDigitalSignals_.Count; i++)
                {
                    sCSVHeader_ += lstDigitalSignals_[i].sDesc;
                    sCSVHeader_ += ",";
                }
            }
            else
            {
                // The index is shifted to start at 0, so digital channel names run 0 to
                // nbrDigitals-1.
                for (int i = (PlotParameters.nbrAnalogs + 1);
                     i < (PlotParameters.nbrAnalogs + 1 + PlotParameters.nbrDigitals); i++)
                {
                    // there are digital and analogs spare bits
                    sCSVHeader_ += GetEvrDigitalSignalName(i - (1 + PlotParameters.nbrAnalogs));
                    sCSVHeader_ += ",";
                }
            }
            sCSVHeader_ += "SPEED,";

            // DIST is only in the header when theMainForm is set. Rows must add the same column
            // under the same rule.
            if (theMainForm != null)
            {
                sCSVHeader_ += "DIST,";
            }
 
            // The FRA header copies the common columns up to here, then adds its own two distance
            // columns before the shared trailer.
            sCSVFRAHeader_ = sCSVHeader_;
            sCSVFRAHeader_ += "DIST (ft),";
            sCSVFRAHeader_ += "OrigDist (Cnt),";

            sCSVHeader_ += "Wheel Dia,";
            sCSVFRAHeader_ += "Wheel Dia,";

            sCSVHeader_ += "PPR,";
            sCSVFRAHeader_ += "PPR,";

            sCSVHeader_ += "Loco Id,";
            sCSVFRAHeader_ += "Loco Id,";
          
            sCSVHeader_ += "\r\n";
            sCSVFRAHeader_ += "\r\n";
         }
        #endregion
    }//class
}//namespace
