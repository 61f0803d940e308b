using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Gigasoft.ProEssentials.Enums;
using ERRORCHECK;
using RealTimeLog;
using NALYSIS.FileIO;
using NALYSIS.DataAccessLayer;
using NALYSIS.Devices;

namespace NALYSIS.GUI
{
    public partial class PlotForm : Form
    {
        #region Plot Enumerations
        /// <summary>
        /// Modes of cFileHandle.Open: 0 creates the file, any value but 0 and 1 opens it read-only.
        /// </summary>
        private enum FHANDLE
        {
            OPEN_NEW  = 0,
            OPEN_READ = 2
        }

        /// <summary>
        /// NCORDER pages go to the "Section" csv files, AR pages to the "_FRA_Section" ones
        /// (OpenCSVFilesForOutput), so NCORDER_TYPES.SS equals NCORDER.
        /// </summary>
        private enum FILE_PAGE_TYPE
        {
            AR,
            NCORDER
        }

        private enum NCORDER_TYPES
        {
            SS = (int)FILE_PAGE_TYPE.NCORDER
        }

        /// <summary>
        /// Flag kept in FraAnalogSignal for a signal that is not an FRA signal.
        /// </summary>
        private enum SIGNALS
        {
            NONE
        }

        /// <summary>
        /// The finder panel stores threshold 1 for "greater than" (and "On").
        /// </summary>
        private enum FIND_THRESHOLD
        {
            ABOVE = 1
        }

        /// <summary>
        /// setup.dat pressUnits 1 is kPa (PopulateGraph scales Brake Pipe to 1400 for it).
        /// </summary>
        private enum CONFIG_PRESSURE_UNITS
        {
            KPA = 1
        }
        #endregion

        #region Plot Fields
        private const int PLOT_MAX = RECORDS_PER_PLOT;

        public bool PlotFormIsOpen;
        /// <summary>
        /// Share of the .bli, counted from its end, that button3_Click_1 processes.
        /// </summary>
        public int PercentProcess;
        /// <summary>
        /// A click places marker 1 (annotation lines 0 and 3) or marker 2 (lines 1 and 4).
        /// </summary>
        public bool Marker1Enabled;
        public bool Marker2Enabled;
        public PLOT_PARAMETERS PlotParameters;
        public MILE_POST MilePost;

        private Form1 theMainForm;
        private NcorderPanelForm NcorderPanel = new NcorderPanelForm();
        private cFileHandle fhandle = new cFileHandle();
        private cRealTimeLog realTimeLog = new cRealTimeLog();
        private cNCorderSignalDAO m_DAO = new cNCorderSignalDAO();

        private FileStream EventRecorderSourceFs;
        private FileStream RealTimeLogSourceFs;
        private FileStream ParseSourceFs;
        private long EventRecorderFilePointer;
        private long EventRecorderPrevFilePointer;
        private ushort EvrPacketSize;
        private string m_sFWVersion = "";
        private bool m_bConvertUnits;
        private ushort WheelDiamResolution;

        private long TotalDataPts;
        private long NbrDataPts;
        private long PlotEvery = 1;
        private double[] MyXData;
        private float[,] MyYData;
        private uint[,] MyDigitalYData;
        private float[] MyDistance;
        private ANALOG_PLOT_THRESHOLDS[] m_fArrAnalogPlotThreshold = new ANALOG_PLOT_THRESHOLDS[MAX_DIGITAL_INPUTS];
        private List<byte> FraAnalogSignal = new List<byte>();
        private List<string> DataList = new List<string>();
        private List<double> DataTimeList = new List<double>();

        private string[] DistanceStr = { "mi", "in" };
        private string[] SpeedStr = { "mi/hr" };
        private string[] PressureStr = { "psi" };

        private double Prevd;
        private double PrevdTable;
        private int timeErr;
        private int RtcErrorCnt;
        private bool DisplayOnce = true;
        private float PercentComplete;
        private int MaxSpeed;
        private int maxSpeedInRange;
        private DateTime maxSpeedTime;
        private float maxSpeedDistance;
        private float m_fPROTotalDistance;
        private float TotalDistance;
        private int m_iZoomLevel;
        private int m_iFindDataPoint = -1;
        private int m_iLastClickedDataPoint = -1;
        private int TableRowSelected;

        // Loco id, wheel diameter and PPR of the previous record, for button3_Click_1's change check
        private byte[] tempLocoId = new byte[10];
        private ushort tempWheelDia;
        private ushort tempPpr;
        #endregion

        private void PlotForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            PlotFormIsOpen = false;
        }

        /// <summary>
        /// Wheel diameter resolution of the firmware from the database; 10 (1/10 in) when it has
        /// none, as the database lookup announces.
        /// </summary>
        private ushort WhatWheelResolution(string sFWVersion_, short sGuideVersion_)
        {
            List<cNCorderWheelDiameterRecord> lstResolution = m_DAO.GetWheelDiameterResolution(sFWVersion_, sGuideVersion_);

            if (lstResolution.Count > 0)
            {
                return lstResolution[0].iWheelDiamResolution;
            }
            return 10;
        }

        /// <summary>
        /// Major version 4 logs carry their own units (GetUnitStrings reads them from the signals);
        /// older logs are imperial and are converted as the setup asks.
        /// </summary>
        private bool IsConvertUnits()
        {
            return GetNCorderMajorVersion(m_sFWVersion, eventRecorder.EventRecorderConfig.fwVersion[1]) != 4;
        }

        /// <summary>
        /// Fixes the Y range of the current working axis.
        /// </summary>
        private void SetMaxMinY(int iMin_, int iMax_)
        {
            PESGraph.PeGrid.Configure.ManualScaleControlY = ManualScaleControl.MinMax;
            PESGraph.PeGrid.Configure.ManualMinY = iMin_;
            PESGraph.PeGrid.Configure.ManualMaxY = iMax_;
        }

        /// <summary>
        /// Every analog axis starts at 0 to 1 (as the graph reset in button1_Click_1) and
        /// PopulateGraph widens it to the samples.
        /// </summary>
        private void InitAnalogPlotThresholds()
        {
            for (int i = 0; i < m_fArrAnalogPlotThreshold.Length; i++)
            {
                m_fArrAnalogPlotThreshold[i].fMin = 0;
                m_fArrAnalogPlotThreshold[i].fMax = 1;
            }
        }

        private void InitBasicGraph(string title_, string xaxisLbl_, string yaxisLbl_)
        {
            // Drops the previous log's data and settings.
            PESGraph.PeFunction.Reset();

            PESGraph.PeGrid.GridBands = false;
            PESGraph.PeConfigure.PrepareImages = true;

            PESGraph.PeString.MainTitle = title_;
            PESGraph.PeString.SubTitle = "";
            PESGraph.PeString.XAxisLabel = xaxisLbl_;
            PESGraph.PeString.YAxisLabel = yaxisLbl_;

            // X is the record time as an OLE Automation date, one value per point.
            PESGraph.PeData.UsingXDataii = true;
            PESGraph.PeData.DateTimeMode = true;
            PESGraph.PeData.NullDataValueX = 0.0;
            PESGraph.PePlot.MarkDataPoints = false;

            PESGraph.PeUserInterface.Cursor.PromptTracking = false;
            PESGraph.PeUserInterface.Cursor.PromptStyle = CursorPromptStyle.XYValues;
            PESGraph.PeUserInterface.Menu.MultiAxisStyle = MenuControl.Show;
            PESGraph.PeUserInterface.Allow.Zooming = AllowZooming.HorzAndVert;
            PESGraph.PeUserInterface.Allow.ZoomStyle = ZoomStyle.Transparent;

            PESGraph.PeColor.BitmapGradientMode = false;
            PESGraph.PeColor.QuickStyle = QuickStyle.LightShadow;
            PESGraph.PeLegend.SimplePoint = true;
            PESGraph.PeLegend.SimpleLine = true;
            PESGraph.PeLegend.Style = LegendStyle.OneLineInsideOverlap;
            PESGraph.PeGrid.LineControl = GridLineControl.Both;
            PESGraph.PeGrid.Style = GridStyle.Dot;
            PESGraph.PeConfigure.BorderTypes = TABorder.DropShadow;

            // A click places a marker, a double click lists the samples around the point.
            PESGraph.PeUserInterface.HotSpot.Data = true;
            PESGraph.PeUserInterface.HotSpot.Size = HotSpotSize.Small;
        }

        /// <summary>
        /// One subset per checked signal, in list order (SPEED first), at most 16, as
        /// PopulateGraph numbers them.
        /// </summary>
        private void InitEventRecorderGraph(string sRecorderName_)
        {
            int nSubsets = Math.Min(PlotItemCheckedListBox.CheckedItems.Count, 16);

            PESGraph.PeString.MainTitle = sRecorderName_ + " Log " + LocoIdLbl.Text;
            PESGraph.PeData.Subsets = nSubsets;

            for (int k = 0; k < nSubsets; k++)
            {
                PESGraph.PeString.SubsetLabels[k] = PlotItemCheckedListBox.CheckedItems[k].ToString();
            }
            PESGraph.PeFunction.ReinitializeResetImage();
        }

        /// <summary>
        /// Columns of the table as PopulateDataTable writes its rows: time, the plotted signals
        /// after SPEED, then SPEED and distance.
        /// </summary>
        private void InitTableView()
        {
            DataList.Clear();
            DataTimeList.Clear();
            PrevdTable = 0;

            dataGridView.Rows.Clear();
            dataGridView.Columns.Clear();
            dataGridView.Columns.Add("Time", "Date/Time");
            for (int i = 1; i < PlotItemCheckedListBox.CheckedItems.Count; i++)
            {
                dataGridView.Columns.Add("Signal" + i.ToString(), PlotItemCheckedListBox.CheckedItems[i].ToString());
            }
            dataGridView.Columns.Add("Speed", "SPEED (" + SpeedStr[0] + ")");
            dataGridView.Columns.Add("Distance", "Distance (" + DistanceStr[0] + ")");
        }

        /// <summary>
        /// PLOT_MAX_TEMP rows either side of the clicked sample, plus the sample itself.
        /// </summary>
        private void InitDataListing()
        {
            dataListingGrid.Rows.Clear();
            dataListingGrid.Rows.Add(2 * PLOT_MAX_TEMP + 1);
        }

        /// <summary>
        /// Reads the .pro records from the current file position and keeps those dated from
        /// startTime_ to endTime_, at most RECORDS_PER_PLOT: time, speed (row 0), analogs (rows
        /// 1..), digitals (one bit each) and distance. Returns the number kept. The progress bar
        /// runs to 50 %, the graph fills the rest.
        /// </summary>
        private long LoadPlotData(int iRecordLen_, ref FormProgress frmProgress_, DateTime startTime_, DateTime endTime_)
        {
            // SetPlotData runs its CRC over 1054 bytes, so the buffer is that big whatever the record.
            byte[] recordBuffer = new byte[1100];
            cErrorCheck crcCheck = new cErrorCheck();
            Constants.SERIAL_SETTINGS setupInfo = theMainForm.GetSetupInfo();
            long nbrRecords = (EventRecorderSourceFs.Length - EventRecorderSourceFs.Position) / iRecordLen_;
            long nbrKept = 0;
            float prevDistance = -1;
            // The database signals' divisors, as button3_Click_1 applies them to the CSV.
            cNCorderSignalDAO Dao = new cNCorderSignalDAO();
            List<cNCorderSignalRecord> lstAnalogSignals = Dao.GetSignals(m_sFWVersion, WIDGET_GROUPS.WG_ANALOG_INPUT);
            lstAnalogSignals.AddRange(Dao.GetSignals(m_sFWVersion, WIDGET_GROUPS.WG_EOT_ANALOG_INPUT));

            frmProgress_.SetInfo("Plot Data", "Loading records. Please wait...");
            frmProgress_.Show(this);

            for (long rec = 0; (rec < nbrRecords) && (nbrKept < RECORDS_PER_PLOT); rec++)
            {
                if (fhandle.Read(EventRecorderSourceFs, iRecordLen_, recordBuffer) < iRecordLen_)
                    break;
                eventRecorder.SetPlotData(PlotParameters.nbrAnalogs, PlotParameters.nbrDigitals, setupInfo.evrMetric,
                                          setupInfo.pressUnits, m_bConvertUnits, crcCheck, recordBuffer);

                if ((rec % 500) == 0)
                {
                    frmProgress_.SetProgress((int)(rec * 50 / nbrRecords));
                    Application.DoEvents();
                }

                cEventRecorder.EVENT_RECORDER_PLOT_DATA plotData = eventRecorder.EventRecorderPlotData;
                DateTime recordTime;
                try
                {
                    recordTime = new DateTime(plotData.rtcData.year, plotData.rtcData.month, plotData.rtcData.day,
                                              plotData.rtcData.hour, plotData.rtcData.min, plotData.rtcData.sec,
                                              (plotData.rtcData.tenth >= 1000) ? 0 : plotData.rtcData.tenth);
                }
                catch (Exception)
                {
                    // A record without a valid date is left out, as button3_Click_1 does.
                    continue;
                }
                if ((recordTime < startTime_) || (recordTime > endTime_))
                    continue;

                MyXData[nbrKept] = recordTime.ToOADate();
                MyYData[0, nbrKept] = plotData.speed / 10.0f;
                for (int a = 0; a < PlotParameters.nbrAnalogs; a++)
                {
                    MyYData[a + 1, nbrKept] = plotData.analogArray[a] / (float)((a < lstAnalogSignals.Count) ? lstAnalogSignals[a].iDivisor : 1);
                }
                for (int d = 0; d < PlotParameters.nbrDigitals; d++)
                {
                    if (plotData.digArray[d] != 0)
                        MyDigitalYData[d / 32, nbrKept] |= (uint)1 << (d % 32);
                }
                MyDistance[nbrKept] = plotData.distance / 52800f;
                MilePost.plotWheelDiameter = plotData.wheelDia;    // the log's diameter, which Plot Options > Wheel Diameter rescales

                // A distance counter that goes back (reset) adds nothing.
                if ((prevDistance >= 0) && (MyDistance[nbrKept] > prevDistance))
                    m_fPROTotalDistance += MyDistance[nbrKept] - prevDistance;
                prevDistance = MyDistance[nbrKept];

                if (plotData.speed > maxSpeedInRange)
                {
                    maxSpeedInRange = plotData.speed;
                    maxSpeedTime = recordTime;
                    maxSpeedDistance = AdjustDistance(MyDistance[nbrKept]);
                }
                nbrKept++;
            }
            return nbrKept;
        }

        /// <summary>
        /// CRC-CCITT of a packet (seed 0, as the recorder's records) over everything before its
        /// last two bytes, which hold the CRC high byte first.
        /// </summary>
        private bool CheckCRC(ref cErrorCheck cCRC_, ref byte[] packetBuffer_, int iPacketSize_)
        {
            if (iPacketSize_ < 3)
                return false;
            int iStoredCRC = (packetBuffer_[iPacketSize_ - 2] << 8) | packetBuffer_[iPacketSize_ - 1];
            return cCRC_.Xmodem_crc(iPacketSize_ - 2, 0, packetBuffer_) == iStoredCRC;
        }

        /// <summary>
        /// Converts the fixed-size packets (EvrPacketSize) of a page version 1/2 log, from the
        /// current position, into the .pro file and the "Section" csv files, then the FRA csv.
        /// Packets with a bad CRC get a "Corruption" csv row and no .pro record; a blank CRC
        /// (status 2) is skipped, as in button3_Click_1.
        /// </summary>
        private void ProcessFullPackets(ref FileStream fsBinarySource_, ref FileStream fsProcessedDest_,
                                        List<cNCorderSignalRecord> lstAnalogInputSignals_,
                                        List<cNCorderSignalRecord> lstDigitalSignals_,
                                        List<cNCorderFaultArrayRecord> lstFaultArray1_,
                                        List<cNCorderFaultArrayRecord> lstFaultArray2_,
                                        ref cFileHandle fileHandleIO_, ref FormProgress frmProgress_,
                                        int iPageVersion_, int iOpMode_, int iFWVersion_, ushort usWheelDiamResolution_,
                                        List<cNCorderSignalRecord> lstAnalogSpeedSignal_, int NcorderMajorVersion_)
        {
            Constants.SERIAL_SETTINGS theSetting = theMainForm.GetSetupInfo();
            cErrorCheck cCRC = new cErrorCheck();
            byte[] packetBuffer = new byte[EvrPacketSize];
            long ticksPrev = 0;
            float totalWeightedDistance = 0.0f;
            int nRows = 0;
            char chCSVFileNameSuffix = '1';
            StreamWriter csvFragment = null;
            string strCSVHeader,
                   strCSVHeaderNoTime;

            if (!OpenCSVFilesForOutput(ref csvFragment, chCSVFileNameSuffix, (int)FILE_PAGE_TYPE.NCORDER))
                return;
            BuildCSVHeader(lstAnalogInputSignals_, lstDigitalSignals_, out strCSVHeader, out strCSVHeaderNoTime);
            csvFragment.Write(strCSVHeader);
            List<cNCorderCSV> gcConvertedCSVdata = new List<cNCorderCSV>();
            cNCorderCSV ncChunk = new cNCorderCSV();
            ncChunk.Concatenate(true, strCSVHeaderNoTime);
            gcConvertedCSVdata.Add(ncChunk);

            while (fsBinarySource_.Position + EvrPacketSize <= fsBinarySource_.Length)
            {
                fileHandleIO_.Read(fsBinarySource_, EvrPacketSize, packetBuffer);
                int err = eventRecorder.SetRecorderData(ref cCRC, packetBuffer);
                if (err == 2)
                    continue;

                cEventRecorder.EVENT_RECORDER_DATA eventRecorderData = eventRecorder.EventRecorderData;
                try
                {
                    DateTime timeStamp = new DateTime(eventRecorderData.fra[0].rtcData.year, eventRecorderData.fra[0].rtcData.month,
                                                      eventRecorderData.fra[0].rtcData.day, eventRecorderData.fra[0].rtcData.hour,
                                                      eventRecorderData.fra[0].rtcData.min, eventRecorderData.fra[0].rtcData.sec,
                                                      eventRecorderData.fra[0].rtcData.tenth);
                    // speed in tenths times elapsed hours, in the 52800 distance units
                    if (ticksPrev != 0)
                        totalWeightedDistance += (float)(eventRecorderData.fra[0].speed / 10f * ((timeStamp.Ticks - ticksPrev) / 3.6e10f) * 52800f);
                    ticksPrev = timeStamp.Ticks;
                }
                catch (Exception e)
                {
                    System.Console.WriteLine(e.Message);
                }

                byte[] buffer;
                int buffLen;
                cNCorderCSV cNData = new cNCorderCSV();
                if (err == 1)
                    cNData.SetCorrupt();
                string sRow = eventRecorder.Convert(eventRecorderData, out buffer, out buffLen, ref cNData,
                                                    lstAnalogInputSignals_, lstDigitalSignals_, lstFaultArray1_, lstFaultArray2_,
                                                    totalWeightedDistance, m_bConvertUnits && theSetting.evrMetric);
                csvFragment.WriteLine(sRow + ((err == 1) ? ",Corruption" : ""));
                gcConvertedCSVdata.Add(cNData);
                if (err != 1)
                    fsProcessedDest_.Write(buffer, 0, buffLen);

                if (0 == (++nRows % 100))
                {
                    PercentComplete = ((float)fsBinarySource_.Position / (float)fsBinarySource_.Length) * 100;
                    frmProgress_.SetProgress((int)PercentComplete);
                }
                // A new csv file every MAX_CSV_FILE rows, as the partial packet path does
                if (0 == (nRows % (int)Constants.MAX_CSV_FILE))
                {
                    csvFragment.Close();
                    chCSVFileNameSuffix++;
                    if (!OpenCSVFilesForOutput(ref csvFragment, chCSVFileNameSuffix, (int)FILE_PAGE_TYPE.NCORDER))
                        return;
                    csvFragment.Write(strCSVHeader);
                }
            }

            m_bConvertUnits = IsConvertUnits();
            PostProcessCSVForFRA(gcConvertedCSVdata, m_bConvertUnits);
            gcConvertedCSVdata.Clear();
            csvFragment.Close();
        }
    }
}
