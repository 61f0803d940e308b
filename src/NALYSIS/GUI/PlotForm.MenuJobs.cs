using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Gigasoft.ProEssentials.Enums;

namespace NALYSIS.GUI
{
    /// <summary>
    /// The plot window's menu jobs: markers, zoom, find, FRA scan, duty cycle, fuel use, print.
    /// </summary>
    public partial class PlotForm : Form
    {
        #region routines exposed to the <MdiParentForm> class
        /// <summary>
        /// The standard log is the processed .pro log that OpenEventRecorderLogFile reads.
        /// </summary>
        public void OpenStandardLogFile()
        {
            OpenEventRecorderLogFile("");
        }

        /// <summary>
        /// Removes both markers (annotation lines 0, 1 and their text lines 3, 4) and disarms them.
        /// </summary>
        public void ClearMarkers()
        {
            for (int i = 0; i < 5; i++)
            {
                PESGraph.PeAnnotation.Line.XAxis[i] = 0;
                PESGraph.PeAnnotation.Line.XAxisText[i] = "";
            }
            PESGraph.PeAnnotation.Show = false;
            PESGraph.PeFunction.ReinitializeResetImage();

            Marker1Enabled = false;
            Marker2Enabled = false;
            MilePost.dataPointSelected = 0;
            CurrentDataNameLbl.Visible = false;
            CurrentDataValueLbl.Visible = false;
            Refresh();
        }

        /// <summary>
        /// iZoom_: 0 unzoom, 1 zoom, 2 max unzoom, 3 max zoom. Each level halves the points shown,
        /// down to one data listing (2 * PLOT_MAX_TEMP + 1 points), centred on iDataPoint_, or on
        /// the selected marker point when it is -1.
        /// </summary>
        public void ZoomPlotDataControl(int iZoom_, int iDataPoint_)
        {
            const int ZOOM_MIN_POINTS = 2 * PLOT_MAX_TEMP + 1;

            if (TotalDataPts <= 0)
                return;

            switch (iZoom_)
            {
                case 0:
                    if (m_iZoomLevel > 0)
                        m_iZoomLevel--;
                    break;
                case 1:
                    if ((TotalDataPts >> (m_iZoomLevel + 1)) >= ZOOM_MIN_POINTS)
                        m_iZoomLevel++;
                    break;
                case 2:
                    // the whole range plotted again, with the signals checked now (button4_Click_1)
                    button1_Click_1(null, null);
                    break;
                case 3:
                    while ((TotalDataPts >> (m_iZoomLevel + 1)) >= ZOOM_MIN_POINTS)
                        m_iZoomLevel++;
                    break;
            }

            long nPoints = TotalDataPts >> m_iZoomLevel;
            long iFirst = ((iDataPoint_ == -1) ? MilePost.dataPointSelected : iDataPoint_) - nPoints / 2;
            iFirst = Math.Max(0, Math.Min(iFirst, TotalDataPts - nPoints));
            SetPlotXRange(PESGraph.PeData.Xii[0, (int)iFirst], PESGraph.PeData.Xii[0, (int)(iFirst + nPoints - 1)]);
        }

        /// <summary>
        /// Shows the plot between marker 1 and marker 2.
        /// </summary>
        public void ZoomToMarkers()
        {
            double dMarker1 = PESGraph.PeAnnotation.Line.XAxis[0];
            double dMarker2 = PESGraph.PeAnnotation.Line.XAxis[1];

            if ((dMarker1 == 0) || (dMarker2 == 0) || (dMarker1 == dMarker2))
            {
                MessageBox.Show("Place marker 1 and marker 2 at two different points first.", "Zoom",
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            SetPlotXRange(Math.Min(dMarker1, dMarker2), Math.Max(dMarker1, dMarker2));
        }

        /// <summary>
        /// Moves the markers to the first record after the last one found (from the start after a
        /// new plot) that meets every criterion. Criterion 0 is analog here.
        /// </summary>
        public void FindEvent(Constants.FIND_PARAMETERS[] findParameter_)
        {
            for (int iDataPoint = m_iFindDataPoint + 1; iDataPoint < TotalDataPts; iDataPoint++)
            {
                if (CheckEventCondition(findParameter_[0].item, iDataPoint) &&
                    CheckNextEventCondition(findParameter_, iDataPoint))
                {
                    m_iFindDataPoint = iDataPoint;
                    SetMarkers(iDataPoint, true);
                    return;
                }
            }
            // The next find starts from the beginning again.
            m_iFindDataPoint = -1;
            MessageBox.Show("No more events that match search criteria.", "Find",
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// Criterion 0 is digital here; CheckEventCondition reads each criterion's analog flag, so
        /// the search is FindEvent's.
        /// </summary>
        public void FindDigitalEvent(Constants.FIND_PARAMETERS[] findParameter_)
        {
            FindEvent(findParameter_);
        }

        /// <summary>
        /// Moves the markers to the first record at or after dTime_ (an OLE Automation date).
        /// </summary>
        public void FindTimeEvent(double dTime_)
        {
            for (int iDataPoint = 0; iDataPoint < TotalDataPts; iDataPoint++)
            {
                if (MyXData[iDataPoint] >= dTime_)
                {
                    m_iFindDataPoint = iDataPoint;
                    SetMarkers(iDataPoint, true);
                    return;
                }
            }
            MessageBox.Show("No data at or after " + DateTime.FromOADate(dTime_).ToString() + ".", "Find",
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// Lists each FRA signal of the log (flag 1 in FraAnalogSignal / FraDigSignal) with "OK"
        /// when its recorded value changes over the log and "NO ACTIVITY" when it never does.
        /// </summary>
        public void FraScan()
        {
            bool bFound = false;

            NcorderPanel.ClearFraPanel();
            for (int iItem = 1; iItem < PlotItemCheckedListBox.Items.Count; iItem++)
            {
                bool bAnalog = (iItem <= PlotParameters.nbrAnalogs);
                int iFlag = bAnalog ? iItem : (iItem - PlotParameters.nbrAnalogs - 1);

                if ((bAnalog ? FraAnalogSignal : FraDigSignal).Count <= iFlag ||
                    (bAnalog ? FraAnalogSignal : FraDigSignal)[iFlag] != 1)
                    continue;

                bool bActive = false;
                for (int iDataPoint = 1; iDataPoint < TotalDataPts && !bActive; iDataPoint++)
                {
                    bActive = (GetSignalValue(iItem, iDataPoint) != GetSignalValue(iItem, 0));
                }
                NcorderPanel.PopulateFraPanel(GetPlotStrings(iItem), bActive ? "OK" : "NO ACTIVITY");
                bFound = true;
            }
            if (!bFound)
            {
                NcorderPanel.PopulateFraPanel("No FRA signals", "in this log");
            }
            NcorderPanel.ShowDialog();
        }

        /// <summary>
        /// Fuel used in each throttle position over iCalcRange_ (CALC_RANGE): hours there times
        /// fFuelRates_ (per hour, indexed as NcorderPanelForm.FuelEstimateUsage).
        /// </summary>
        public void CalculateFuelUsage(int iCalcRange_, out float fTotalFuel_, out float[] fFuelUsage_, float[] fFuelRates_)
        {
            float fTotalTime;
            double[] dutyCycle = GetDutyCycle(iCalcRange_, out fTotalTime);

            fTotalFuel_ = 0;
            fFuelUsage_ = new float[Constants.THROTTLE_POSITIONS];
            for (int i = 0; i < Constants.THROTTLE_POSITIONS; i++)
            {
                fFuelUsage_[i] = (float)dutyCycle[i] * fFuelRates_[i];
                fTotalFuel_ += fFuelUsage_[i];
            }
        }

        public void CalculateFuelUsage(int iCalcRange_, float[] fFuelRates_)
        {
            float fTotalFuel;
            float[] fFuelUsage;

            CalculateFuelUsage(iCalcRange_, out fTotalFuel, out fFuelUsage, fFuelRates_);
            NcorderPanel.PopulateFuelUsagePanel(NcorderPanelForm.LocoType, fTotalFuel, fFuelUsage);
            NcorderPanel.ShowDialog();
        }

        public void CalculateDutyCycle(int iCalcRange_)
        {
            float fTotalTime;
            double[] dutyCycle = GetDutyCycle(iCalcRange_, out fTotalTime);

            NcorderPanel.PopulateDutyCyclePanel(fTotalTime, dutyCycle);
            NcorderPanel.ShowDialog();
        }

        public void PrintGraph()
        {
            PrintPlot("Loco " + LocoIdLbl.Text + " Plot", new PrintPageEventHandler(this.printGraphPage));
        }

        public void PrintTable()
        {
            PrintPlot("Loco " + LocoIdLbl.Text + " Plot Table", new PrintPageEventHandler(this.printTablePage));
        }
        #endregion

        /// <summary>
        /// True when the record meets the criterion: an analog (or SPEED) signal at or above /
        /// at or below the value, a digital one On or Off, by the threshold.
        /// </summary>
        private bool CheckEventCondition(Constants.ITEMS item_, int iDataPoint_)
        {
            if (item_.analog)
            {
                if ((int)FIND_THRESHOLD.ABOVE == item_.threshold)
                    return GetSignalValue(item_.signal, iDataPoint_) >= item_.value;
                return GetSignalValue(item_.signal, iDataPoint_) <= item_.value;
            }
            // Digital criteria count from the first digital, which follows SPEED and the analogs.
            return (GetSignalValue(item_.signal + PlotParameters.nbrAnalogs + 1, iDataPoint_) == 1) ==
                   ((int)FIND_THRESHOLD.ABOVE == item_.threshold);
        }

        /// <summary>
        /// The criteria after the first, up to the first unused slot (signal -1), all met.
        /// </summary>
        private bool CheckNextEventCondition(Constants.FIND_PARAMETERS[] findParameter_, int iDataPoint_)
        {
            for (int i = 1; (i < findParameter_.Length) && (findParameter_[i].item.signal != -1); i++)
            {
                if (!CheckEventCondition(findParameter_[i].item, iDataPoint_))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Recorded value of plot list item iItem_ (0 SPEED, then analogs, then digitals as 0/1).
        /// </summary>
        private float GetSignalValue(int iItem_, int iDataPoint_)
        {
            if (iItem_ <= PlotParameters.nbrAnalogs)
                return MyYData[iItem_, iDataPoint_];
            int iDigital = iItem_ - PlotParameters.nbrAnalogs - 1;
            return ((MyDigitalYData[iDigital / 32, iDataPoint_] & ((uint)1 << (iDigital % 32))) != 0) ? 1 : 0;
        }

        /// <summary>
        /// Index of the analog plot item whose name starts with sName_ (any case), -1 if none.
        /// </summary>
        private int FindAnalogItem(string sName_)
        {
            for (int i = 1; i <= PlotParameters.nbrAnalogs && i < PlotItemCheckedListBox.Items.Count; i++)
            {
                if (GetPlotStrings(i).ToLower().Trim().StartsWith(sName_))
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Hours in each throttle position, indexed as FuelEstimateUsage (0 idle, 1-8 notches,
        /// 9 dynamic brake, 10 low idle), over the range: start to the selected marker point, that
        /// point to the end, or all. Throttle codes are GetThrottleText's; a record counts as
        /// dynamic brake while "Dynamic Brake" reads above 0. Each record holds until the next;
        /// gaps of TIME_GAP_IN_MINUTES or more (recorder off) and STOP count nowhere.
        /// </summary>
        private double[] GetDutyCycle(int iCalcRange_, out float fTotalTime_)
        {
            double[] dutyCycle = new double[Constants.THROTTLE_POSITIONS];
            int iThrottle = FindAnalogItem("throttle");
            int iDynamicBrake = FindAnalogItem("dynamic brake");
            int iFirst = 0;
            int iLast = (int)TotalDataPts - 1;

            fTotalTime_ = 0;
            if (iThrottle < 0)
            {
                MessageBox.Show("This log has no Throttle signal.", "Throttle Notch",
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return dutyCycle;
            }
            if (iCalcRange_ == (int)Constants.CALC_RANGE.RANGE_TO)
                iLast = MilePost.dataPointSelected;
            else if (iCalcRange_ == (int)Constants.CALC_RANGE.RANGE_FROM)
                iFirst = MilePost.dataPointSelected;

            for (int iDataPoint = iFirst; iDataPoint < iLast; iDataPoint++)
            {
                double dHours = (MyXData[iDataPoint + 1] - MyXData[iDataPoint]) * 24;
                int iThrottleCode = (int)MyYData[iThrottle, iDataPoint];
                int iPosition;

                if ((dHours <= 0) || (dHours * 60 >= TIME_GAP_IN_MINUTES))
                    continue;
                if ((iDynamicBrake > 0) && (MyYData[iDynamicBrake, iDataPoint] > 0) && (MyYData[iDynamicBrake, iDataPoint] != 65535))
                    iPosition = 9;
                else if (iThrottleCode >= 1 && iThrottleCode <= 9)
                    iPosition = iThrottleCode - 1;
                else if (iThrottleCode == 10)
                    iPosition = 10;
                else
                    continue;

                dutyCycle[iPosition] += dHours;
                fTotalTime_ += (float)dHours;
            }
            return dutyCycle;
        }

        /// <summary>
        /// X range of the graph, in its OLE Automation date units.
        /// </summary>
        private void SetPlotXRange(double dMinX_, double dMaxX_)
        {
            PESGraph.PeGrid.WorkingAxis = 0;
            PESGraph.PeGrid.Configure.ManualScaleControlX = ManualScaleControl.MinMax;
            PESGraph.PeGrid.Configure.ManualMinX = dMinX_;
            PESGraph.PeGrid.Configure.ManualMaxX = dMaxX_;
            PESGraph.PeFunction.ReinitializeResetImage();
            Refresh();
        }

        private void PrintPlot(string sTitle_, PrintPageEventHandler printPage_)
        {
            PrintDocument pd = new PrintDocument();
            PrintDialog printDlg = new PrintDialog();

            pd.PrintPage += printPage_;
            pd.DocumentName = sTitle_;
            pd.DefaultPageSettings.Landscape = true;
            printDlg.Document = pd;
            try
            {
                if (printDlg.ShowDialog() == DialogResult.OK)
                {
                    pd.Print();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Nothing to print. " + ex.Message, "Print", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// The graph as shown, scaled to the page margins.
        /// </summary>
        private void printGraphPage(object sender1, PrintPageEventArgs e1)
        {
            using (Bitmap graphImage = new Bitmap(PESGraph.Width, PESGraph.Height))
            {
                PESGraph.DrawToBitmap(graphImage, new Rectangle(0, 0, PESGraph.Width, PESGraph.Height));
                float fScale = Math.Min((float)e1.MarginBounds.Width / graphImage.Width,
                                        (float)e1.MarginBounds.Height / graphImage.Height);
                e1.Graphics.DrawImage(graphImage, e1.MarginBounds.Left, e1.MarginBounds.Top,
                                      graphImage.Width * fScale, graphImage.Height * fScale);
            }
            e1.HasMorePages = false;
        }

        /// <summary>
        /// The table's column names, then its rows as PopulateDataTable wrote them.
        /// </summary>
        private void printTablePage(object sender1, PrintPageEventArgs e1)
        {
            string Out = "Plot Table, " + LocoIdLbl.Text.TrimEnd('\0') + "\n\n";   // the label holds the id buffer's NULs, which end a drawn string

            for (int i = 0; i < dataGridView.Columns.Count; i++)
            {
                Out += dataGridView.Columns[i].HeaderText + ";";
            }
            Out += "\n";
            for (int i = 0; i < DataList.Count; i++)
            {
                Out += DataList[i] + "\n";
            }
            e1.Graphics.DrawString(Out, new Font("Courier New", 8), Brushes.Black, e1.MarginBounds);
            e1.HasMorePages = false;
        }
    }
}
