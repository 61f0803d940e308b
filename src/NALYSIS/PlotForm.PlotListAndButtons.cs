/*
 * Builds the checked list of plottable signals and drives plotting of a recorder data file.
 * PopulatePlotList fills the list with SPEED, then analog and digital signals, either from
 * database signal records for the firmware version or from the configuration bitmasks. It also
 * sets PlotParameters.nbrAnalogs and nbrDigitals, which fix the per-record byte size that
 * button1_Click_1 and button5_Click_1 use to walk the file, so it must run before either one.
 * button1_Click_1 reads records from EventRecorderFilePointer, samples them into the graph and
 * table, and shows total time, distance and maximum speed. button5_Click_1 moves that pointer to
 * the last 3600 records and then reuses button1_Click_1.
 */
using System;
using System.Windows.Forms;
using System.IO;
using Gigasoft.ProEssentials;
using System.Collections.Generic;

using FileHandling;
using EventRecorder;
using NALYSIS.DataAccessLayer;

namespace NALYSIS {
    public partial class PlotForm : Form {
        
        /// <summary>
        /// Rebuilds the list from scratch, so the counters are reset first; otherwise repeated
        /// calls would inflate the record size computed from them.
        /// </summary>
        private void PopulatePlotList()
        {
            PlotItemCheckedListBox.Items.Clear();
            PlotParameters.nbrAnalogs = 0;
			PlotParameters.nbrDigitals = 0;
			
			// Always plot speed
			PlotItemCheckedListBox.Items.Add("SPEED", true);
			// Add spare signals into Analog and Digital Lists
			eventRecorder.PopulateAnalogInSpareList();
			eventRecorder.PopulateDigitalInSpareList();
			
            // AnalogCount counts only pre-checked analogs, while PlotParameters.nbrAnalogs counts
            // every analog listed.
            int i;
            int AnalogCount = 0;
			FraAnalogSignal.Clear();
			FraAnalogSignal.Add(1);	//Always roll over back to the speed signal
			cNCorderSignalDAO signalDAO = new cNCorderSignalDAO();
			// Standard and EOT analog records are merged into one list, with the EOT ones appended
			// after, so they appear in the list in that order.
			List<cNCorderSignalRecord> signalRecords = signalDAO.GetSignals(m_sFWVersion, WIDGET_GROUPS.WG_ANALOG_INPUT);
			List<cNCorderSignalRecord> signalRecordsEOT = signalDAO.GetSignals(m_sFWVersion, WIDGET_GROUPS.WG_EOT_ANALOG_INPUT);
			for(int j = 0; j < signalRecordsEOT.Count; j++)
			{
				signalRecords.Add(signalRecordsEOT[j]);
			}
            if (signalRecords.Count > 0)
            {
				//If database has the signal list then use that to populate analog signals
            	for(i = 0; i < signalRecords.Count; i++)
				{
					string SearchString = signalRecords[i].sDesc;
					// The lowered and trimmed text is used only for matching; the untouched sDesc
					// is what gets added to the list.
					SearchString = SearchString.ToLower().Trim();
					// Analogs whose description mentions battery, board or a fault array are
					// listed but left unchecked; all others start checked.
					if(SearchString.Contains("batt") ||
					   SearchString.Contains("board") || 
					   SearchString.Contains("flt array"))
					{
						PlotItemCheckedListBox.Items.Add(signalRecords[i].sDesc, false);
					}
					else
					{
						PlotItemCheckedListBox.Items.Add(signalRecords[i].sDesc, true);
						AnalogCount++;
					}
					// Incremented for every analog, checked or not, because the record layout
					// holds every analog regardless of what is plotted.
					PlotParameters.nbrAnalogs++;
				}
            }
            else 
            {
				/*Otherwise use the old code, hardcoded signals, currently to make plot
				 * list consistent for 2.0.3.* Ncorder config files, which have 0342 FW*/
            	for(i = 0; i < 2; i++)
				{
					// Two 16-bit words give 32 possible analogs; bit j of word i maps to signal
					// index j + i * 16, so bit 3 of word 1 is signal 19.
					for(int j = 0; j < 16; j++) 
					{
						if((eventRecorder.EventRecorderConfig.analogArray[i] & (1 << j)) != 0) 
						{
							// This cap uses the totals of all signals listed so far, not just the
							// checked ones; once 15 are reached, further analogs are added
							// unchecked.
							if((PlotParameters.nbrDigitals + 
							    PlotParameters.nbrAnalogs) < 15)
							{
								//Only check first 16 items
								if(j == 13 || j == 15)
								{
									PlotItemCheckedListBox.Items.Add(
										LookupAnalogSignalName(j + i * 16), false);
								}
								else
								{
									PlotItemCheckedListBox.Items.Add(
										LookupAnalogSignalName(j + i * 16), true);
									AnalogCount++;
								}
							} 
							else
							{
								PlotItemCheckedListBox.Items.Add(LookupAnalogSignalName(j + i * 16), false);
							}
							PlotParameters.nbrAnalogs++;
						}
					}
				}
            }
			int DigCount = 0;
			FraDigSignal.Clear();
			// Digital signals come from one call covering all digital groups for the firmware
			// version.
			List<cNCorderSignalRecord> digSignalRecords = signalDAO.GetAllDigitalSignals(m_sFWVersion);
			if (digSignalRecords.Count > 0)
            {
			//If database has the signal list then use that to populate digital signals
				for(i = 0; i < digSignalRecords.Count; i++)
				{
					string SearchString = digSignalRecords[i].sDesc;
					// The default-signal test decides whether each digital starts checked;
					// nbrDigitals still counts it either way.
					if(CheckIfDefaultSignal(SearchString))
					{
						PlotItemCheckedListBox.Items.Add(SearchString, true);
						DigCount++;
					}
					else
					{
						PlotItemCheckedListBox.Items.Add(digSignalRecords[i].sDesc, false);
					}
					PlotParameters.nbrDigitals++;
				}
            }
            else 
            {
				/*Otherwise use the old code, hardcoded signals, currently to make plot
				 * list consistent for 2.0.3[.*].99 Ncorder config files, which have 0342 
				 * and earlier FW*/
				for(i = 0; i < 5; i++)
				{
					for(int j = 0; j < 16; j++)
					{
						// Five 16-bit words give up to 80 digitals, indexed the same way as the
						// analog words.
						if((eventRecorder.EventRecorderConfig.digArray[i] & (1 << j)) != 0) 
						{
							// Unlike the analog loop, this cap counts only pre-checked signals, so
							// digitals stay eligible for checking until 15 are checked.
							if(DigCount + AnalogCount < 15)
							{
								string SearchString = LookupDigitalSignalName(j + i * 16);
								if(CheckIfDefaultSignal(SearchString))
								{
									PlotItemCheckedListBox.Items.Add(SearchString, true);
									DigCount++;
								}
								else
								{
									PlotItemCheckedListBox.Items.Add(SearchString, false);
								}
							} 
							else
							{
								PlotItemCheckedListBox.Items.Add(LookupDigitalSignalName(j + i * 16), false);
							}
							PlotParameters.nbrDigitals++;
						}
					}
				}
            }
        }

        public void button4_Click_1(object sender, EventArgs e)
        {
			// SPEED is always in the list, so a count of zero means the user unchecked everything.
			int i = PlotItemCheckedListBox.CheckedItems.Count;
			// More than 16 checked items only lowers the displayed count; the selection itself is
			// left unchanged.
			if(i > 16) 
			{
				MessageBox.Show(
					"Maximum number of plot signals has been exceeded. " +
					"Only the first 16 will be plotted.", "File Plot", 
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
				i = 16;
			}
			else if(i == 0)
			{
				MessageBox.Show(
					"No signals selected. Please select at least one " +
					"signal from the plot signal list.", "File Plot", 
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			label9.Text = "Plotting: " + i.ToString() + " of 16 signals";
        	ZoomPlotDataControl(2, 0);
        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            int nbrErr = 0;
            int i, recordSize;
			// Mode 2 is passed straight to fhandle.Open; on failure nothing else is changed.
			if (!fhandle.Open(openFileDialog1.FileName, out EventRecorderSourceFs, 2)) 
			{
				MessageBox.Show("File " + openFileDialog1.FileName + " could not be opened", "File Process", 
				                MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			timer1.Enabled = false;
			TableListBox.Enabled = false;
			PESGraph.PeAnnotation.Show = false;
			InitBasicGraph("", "", "");
            InitEventRecorderGraph("Ncorder");
			
			// Per-record bytes are 43 fixed bytes plus two per analog and one per digital; with 10
			// analogs and 20 digitals that is 26 + 20 + 20 + 17 = 83.
			recordSize = 26 + PlotParameters.nbrAnalogs * 2 + 
				PlotParameters.nbrDigitals + 2 + 4 + 2 + 2 + 5 + 2;
			EventRecorderPrevFilePointer = EventRecorderFilePointer;
			// Integer division drops any partial trailing record after the start pointer.
			TotalDataPts = (long)(EventRecorderSourceFs.Length - EventRecorderFilePointer) / recordSize;
			// Sampling step that keeps the plot near 3600 points: 10000 records gives 10000 / 3600
			// + 1 = 3, so every third record is plotted; fewer than 3600 gives 1.
			PlotEvery = TotalDataPts / 3600 + 1;

            // Allocate plot data arrays
			MyXData = new double[PLOT_MAX];
			MyYData = new float[MAX_DIGITAL_INPUTS, PLOT_MAX];
			MyDigitalYData = new uint[3, PLOT_MAX];
			MyDistance = new float[PLOT_MAX];

			// Arrays are sized PLOT_MAX, so the point count is clamped to fit them after the
			// warning.
			if(TotalDataPts >= PLOT_MAX)
			{
				MessageBox.Show("Maximum number of data points exceeded", 
				                "Plot", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				TotalDataPts = PLOT_MAX;
			}

			NbrDataPts = TotalDataPts;
			if(TotalDataPts == 0)
			{
				return;
			}
			int UsedSignals = PlotItemCheckedListBox.CheckedItems.Count;
			if(UsedSignals > 16) 
			{
				MessageBox.Show(
					"Maximum number of plot signals has been exceeded, only the " +
					"first 16 will be plotted", "File Plot", MessageBoxButtons.OK, 
					MessageBoxIcon.Warning);
				UsedSignals = 16;
			}
			else if(UsedSignals == 0)
			{
				MessageBox.Show(
					"No signals selected, please select at least one signal from " +
					"the plot signal list", "File Plot", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
	
			updateProgressBar.Value = 0;
			progressBarPanel.Top = 250;
			progressBarPanel.Left = 350;
			progressBarPanel.Width = 825;
			progressBarPanel.Visible = true;
			label7.Text = "Plot Every: " + PlotEvery.ToString() + " of " + TotalDataPts.ToString();
			label9.Text = "Plotting: " + UsedSignals.ToString() + " of 16 signals";
            this.Refresh();

			Prevd = 0;
            maxSpeedInRange = 0;
            Prevd = 0;
			PrevdTable = 0;

			InitTableView();
			InitDataListing();
			this.Cursor = Cursors.WaitCursor;
			
			// Axes 1 to 14 get a manual Y maximum of 1.0 before data is loaded.
			for (i = 1; i < 15; i++)
			{
				PESGraph.PeGrid.WorkingAxis = i;
				PESGraph.PeGrid.Configure.ManualMaxY = 1.0;
			}

			// Reading starts from EventRecorderFilePointer, which button5_Click_1 may have moved
			// to the last window.
			fhandle.Seek(EventRecorderSourceFs, EventRecorderFilePointer);
            PreviousScrollValue = 0;

			// Load in the entire data set
			LoadPlotData(recordSize);
			
			TheDisplayStr = "";

            // One scroll position per plotted row, matching the j / PlotEvery indices used below.
            TableViewScrollBar.Maximum = (int)TotalDataPts / (int)PlotEvery;

			InitAnalogPlotThresholds();
			int j;
			// Each iteration writes graph and table row j / PlotEvery; a false return from
			// PopulateGraph ends the loop early and the rows written so far are kept.
			for (j = 0; j < TotalDataPts; j += (int)PlotEvery)
			{
				if(!PopulateGraph(j / (int)PlotEvery, MyXData[j], 0, m_bConvertUnits))
				{
					break;			// Abort without error
				}
				PopulateDataTable(j / (int)PlotEvery, MyXData[j], 0);
				updateProgressBar.Value = 99;
				updateProgressBar.Refresh();
				button1.Enabled = true;
			}

			TableListBox.DataSource = DataList;
			PESGraph.PeFunction.DrawTable(0);
			TestRichTextBox.Height = TableListBox.Height;
			TestRichTextBox.Width = TableListBox.Width;
			TestRichTextBox.Left = TableListBox.Left;
			TestRichTextBox.Top = TableListBox.Top;
			TestRichTextBox.Visible = false;

			progressBarPanel.Visible = false;

			fhandle.Close(EventRecorderSourceFs);
			PESGraph.PeFunction.ReinitializeResetImage();
            this.Refresh();
			
			button1.Enabled = false;

			double TotalHours;
			// X values are read back from the graph, so the time span covers only plotted points.
			double StartTime = PESGraph.PeData.Xii[0, 0];

			float TotalDistance;
			// After the loop, j / PlotEvery is one past the last point index written, so
			// subtracting 1 gives the last plotted point. The X values are in days, so multiplying
			// by 24 gives hours. If the loop broke on its first pass, index 0 is used instead.
			TotalHours = (PESGraph.PeData.Xii[0, Math.Max(j / (int)PlotEvery - 1, 0)] - StartTime) * 24.0;
			TotalDistance = AdjustDistance((float)eventRecorder.EventRecorderPlotData.distance / 52800f);

			label5.Text = "Err Count: " + nbrErr.ToString();
			MaxSpeedTxt.Visible = true;
			MaxSpeedDataLbl.Visible = true;
			label6.Visible = true;
			label8.Visible = true;

            label6.Text = "Total Time:\n\n";
            label6.Text += "Total Distance:";

			label8.Text = ((float)TotalHours).ToString("0.00 hrs") + "\n\n";
			label8.Text += TotalDistance.ToString("0.00") + DistanceStr[0];

			MaxSpeed = maxSpeedInRange;
			MaxSpeedTxt.Text = "Max Speed: ";
			MaxSpeedTxt.Text += "\n\nDate: ";
			MaxSpeedTxt.Text += "\n\nTime  ";
			MaxSpeedTxt.Text += "\n\nDistance: ";

			MaxSpeedDataLbl.Text = (MaxSpeed * MilePost.diameterRescale / 10f).ToString("0.0") + " " + SpeedStr[0];
			MaxSpeedDataLbl.Text += "\n\n" + maxSpeedTime.ToShortDateString();
			MaxSpeedDataLbl.Text += "\n\n" + maxSpeedTime.ToString ("HH:mm:ss");
			MaxSpeedDataLbl.Text += "\n\n" + maxSpeedDistance.ToString("0.00") + " " + DistanceStr[0];

            this.Cursor = Cursors.Default;

			// Restores the graph's SpeedBoost setting to PLOT_MAX_TEMP after loading.
			PESGraph.PeData.SpeedBoost = PLOT_MAX_TEMP;
			PESGraph.PeFunction.ReinitializeResetImage();
            
			this.Refresh();

			label5.Text = "Err Count: " + nbrErr.ToString();
			fhandle.Close(EventRecorderSourceFs);
			this.Cursor = Cursors.Default;
			TableListBox.Enabled = true;
        }

        private void button5_Click_1(object sender, EventArgs e)
        {
			int LastMinute;

            // Same record size formula as button1_Click_1, times 3600 records; with 83-byte
            // records the window is 298800 bytes.
            LastMinute = (26 + PlotParameters.nbrAnalogs * 2 + 
			              PlotParameters.nbrDigitals + 2 + 4 + 2 + 2 + 5 + 2) * 3600;

			if (!fhandle.Open(openFileDialog1.FileName, out EventRecorderSourceFs, 2))
			{
				MessageBox.Show("File " + openFileDialog1.FileName + " could not be opened", "File Process", 
				                MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			try 
			{
				if(EventRecorderSourceFs.Length < LastMinute + 546)
				{
					// The file is shorter than the header plus the window, so start at offset 546,
					// where the whole file is read from. The record size here and in button1_Click_1
					// both depend on nbrAnalogs and nbrDigitals set by PopulatePlotList.
					EventRecorderFilePointer = 546;
				}
				else
				{
					// Places the pointer exactly 3600 records before the end, so the following
					// read covers just that window.
					EventRecorderFilePointer = EventRecorderSourceFs.Length - LastMinute;
				}				
			}
			catch(Exception e1)
			{
				MessageBox.Show(e1.ToString(), "Plot", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			fhandle.Close(EventRecorderSourceFs);
			
			// Null sender and arguments are passed; button1_Click_1 reopens the file itself, which
			// is why it was closed just before.
			button1_Click_1(null, null);
        }
        /// <summary>
        /// Returns 2 when the software version string contains -0249, 3 when m_sFWVersion contains
        /// -0303 or -0342, and 4 in all other cases; the initial value from usFWVersion_ is always
        /// replaced.
        /// </summary>
        private int GetNCorderMajorVersion(string sSWVersion_, ushort usFWVersion_)
		{
			cNCorderSignalDAO signalDAO = new cNCorderSignalDAO();
				
            int nNCorderMajorVersion = usFWVersion_ - '0';

            // This lookup runs on every call, though its result only selects a branch that returns
            // 4 just as the fallback does.
            int iNCorderType = signalDAO.GetNCorderType(sSWVersion_);
			
			if(sSWVersion_.Contains("-0249"))
			{
				nNCorderMajorVersion = 2; 
			}
			else if(m_sFWVersion.Contains("-0303") || m_sFWVersion.Contains("-0342"))
			{
				nNCorderMajorVersion = 3;
			}
			else if(iNCorderType == 999)
			{
				nNCorderMajorVersion = 4;
			}
			else
			{
				nNCorderMajorVersion = 4;
			}
			return nNCorderMajorVersion;
		}
	
	/// <summary>
	/// Turns a 16-bit fault word into a semicolon list of fault names, one per set bit, from bit 0
	/// upward; for example 0x0005 sets bits 0 and 2 and gives "name0;name2;".
	/// </summary>
	private string GetFaultArrayDesc(string sDesc_, ushort iVal_, List<cNCorderFaultArrayRecord> lstArr1_,
	                                   List<cNCorderFaultArrayRecord> lstArr2_)
		{
			string AnalogAsFault="";

			for(int i = 0; i < 16; i++) 
			{
				//Converting faults like "AXLE FLT:" and "FLT ARRAY-2:"
				if(((iVal_ >> i) & 1) == 1)
				{
					// Any description containing the character 2 selects the second table; all
					// others use the first.
					if(sDesc_.Contains("2"))
					{
						// A set bit beyond the end of the chosen table yields "NOT FOUND" instead
						// of throwing.
						AnalogAsFault += (lstArr2_.Count > i ? lstArr2_[i].sDesc : "NOT FOUND") + 
							";";
					}
					else
					{
						AnalogAsFault += (lstArr1_.Count > i ? lstArr1_[i].sDesc : "NOT FOUND") + 
							";";
					}
				}
            }
			// A zero word sets no bits, so it returns "NO FAULT" rather than an empty string.
			if(AnalogAsFault.Length == 0)
			{
				AnalogAsFault = "NO FAULT";
			}
			
			return AnalogAsFault;
		}
	}
}
