/*
 * Supports a chart form for recorder data. A double-click on a chart point fills a two-column
 * listing grid, and a modal listing dialog, with the samples around that point; a single click
 * passes the point to SetMarkers. Other methods turn signal numbers into display names using the
 * recorder's major version and the spare-descriptor tables in the recorder config.
 * LookupDigitalSignalName also appends a flag to FraDigSignal on every call, so the order of calls
 * fixes the order of that list. Two counters tally the enabled analog and digital signals from
 * bitmask words in the same config.
 */
using System;
using System.Collections.Generic;
using Gigasoft.ProEssentials;
using Gigasoft.ProEssentials.Enums;
using Gigasoft.ProEssentials.EventArg;
using NALYSIS.Devices;
using System.Windows.Forms;
using System.Drawing;

namespace NALYSIS.GUI
{
    public partial class PlotForm : Form
    {
        #region Private Methods
        /// <summary>
        /// Handles a hot-spot hit on the chart. e.SubsetIndex picks the signal and e.PointIndex the
        /// sample. On a double-click it fills grid rows 0 to 20 and the matching rows of the dialog
        /// f2 with the samples from ten points before the hit to ten points after it. It then marks
        /// row 10, the hit, and opens f2 modally. Any other click goes to SetMarkers.
        /// </summary>
        private void PESGraph_PeDataHotSpot(object sender, DataHotSpotEventArgs e)
        {
            // Only a double-click builds the listing. A single click falls through to the marker
            // update at the bottom of the method.
            if(e.DoubleClick)   //check the type of click
            {
                // The dialog is titled with the chart label of the clicked subset, so the dialog
                // rows refer to that signal.
                f2.SetSignalName(PESGraph.PeString.SubsetLabels[e.SubsetIndex]);

                // The two loops below reuse this counter. The second loop resets it to 0 before
                // walking forward.
                int index = 0;

                // Walks backward from the clicked point. With index 0 to 10, the point
                // e.PointIndex - index lands in row 10 - index, so the hit goes to row 10 and the
                // earliest of these points to row 0.
                for(index = 0; index < 11; index ++)
                {
                    // Example: with index 3 the sample three points before the hit goes to row 7.
                    int placeIndex = PLOT_MAX_TEMP - index;

                    // Near the start of the data there are fewer than ten earlier points. With
                    // PointIndex 2, only index 0 to 2 have a sample, and rows 7 down to 0 are
                    // blanked by the else branch.
                    if(e.PointIndex >= index)
                    {
                        // Xii holds the X value for each subset and point. The code reads it as a
                        // time stored as an OLE Automation date.
                        double xData = PESGraph.PeData.Xii[e.SubsetIndex, e.PointIndex - index];
                        // FromOADate turns the day-count double back into a DateTime, so the grid
                        // and f2 get the same time value.
                        DateTime convertedTime = DateTime.FromOADate(xData);

                        // Column 0 shows the time day first, then month, with two spaces before
                        // the clock and hundredths of a second at the end.
                        dataListingGrid[0, placeIndex].Value = string.Format("{0:d/M/yyyy  HH:mm:ss.ff}", convertedTime);
                        // Column 1 gets the raw Y value as plotted, even for digital subsets. Only
                        // the value sent to f2 below is inverted.
                        dataListingGrid[1, placeIndex].Value = PESGraph.PeData.Y[e.SubsetIndex, e.PointIndex - index];

                        double yData;

                        // Example: a digital Y of 1 is sent as 0, and a Y of 0, or any value other
                        // than 1, is sent as 1. Subsets below FirstDigSubset, and subset 15, keep
                        // their raw Y.
                        if (e.SubsetIndex >= FirstDigSubset && (e.SubsetIndex != 15))   //if a digital signal then send the inverted boolean status (0 = TRUE, 1 = FALSE)
                        {
                            // The test compares a double to exactly 1, so only a stored value of
                            // exactly 1 becomes 0.
                            if(PESGraph.PeData.Y[e.SubsetIndex, e.PointIndex - index] == 1)
                                yData = 0;
                            else
                                yData = 1;
                        }
                        else
                            yData = PESGraph.PeData.Y[e.SubsetIndex, e.PointIndex - index];

                        // The dialog row gets the same time, the possibly inverted value, and the
                        // DistanceY1 entry at the same point index as the Y sample.
                        f2.PopulateDataListGrid(placeIndex, convertedTime, 
                            yData,
                            DistanceY1[e.PointIndex - index]);
                    }
                    else
                    {
                        // A row with no earlier sample is blanked in both the grid and the dialog,
                        // so values from an earlier double-click don't stay visible.
                        dataListingGrid[0, placeIndex].Value = "";
                        dataListingGrid[1, placeIndex].Value = "";

                        // Clears the same row number in the dialog, so the two listings stay
                        // row-for-row aligned.
                        f2.ClearDataListRow(placeIndex);
                    }
                }

                // Walks forward from the clicked point into rows 10 to 20. Index 0 writes row 10
                // again with the same values the first loop put there.
                for (index = 0; index < 11; index ++)
                {
                    // The X value is read before the range test below, at point e.PointIndex +
                    // index.
                    double xData = PESGraph.PeData.Xii[e.SubsetIndex, index + e.PointIndex];

                    // A zero X is taken as no sample, and a point at or past RECORDS_PER_PLOT
                    // counts as off the end of the plot. Either case blanks the row. Example: with
                    // the hit at the last filled point, rows 11 to 20 are blanked once the
                    // following X values are 0.
                    if (xData != 0 && (index + e.PointIndex) < RECORDS_PER_PLOT)
                    {
                        DateTime convertedTime = DateTime.FromOADate(xData);

                        // Rows are offset from PLOT_MAX_TEMP, so index 1 fills row 11, the point
                        // just after the hit.
                        dataListingGrid[0, PLOT_MAX_TEMP + index].Value = string.Format("{0:d/M/yyyy  HH:mm:ss.ff}", convertedTime);
                        dataListingGrid[1, PLOT_MAX_TEMP + index].Value = PESGraph.PeData.Y[e.SubsetIndex, index + e.PointIndex];

                        double yData;

                        // Same digital inversion as in the backward loop, with subset 15 again
                        // left raw.
                        if (e.SubsetIndex >= FirstDigSubset && (e.SubsetIndex != 15))   //if a digital signal then send the inverted boolean status (0 = TRUE, 1 = FALSE)
                        {
                            if (PESGraph.PeData.Y[e.SubsetIndex, index + e.PointIndex] == 1)
                                yData = 0;
                            else
                                yData = 1;
                        }
                        else
                            yData = PESGraph.PeData.Y[e.SubsetIndex, index + e.PointIndex];

                        // DistanceY1 is indexed by the same point index as the Y sample sent with
                        // it.
                        f2.PopulateDataListGrid(PLOT_MAX_TEMP + index, convertedTime, 
                            yData,
                            DistanceY1[e.PointIndex + index]);
                    }
                    else
                    {
                        // Blanks grid rows past the end of the data, and the dialog row below as
                        // well, as in the backward loop.
                        dataListingGrid[0, PLOT_MAX_TEMP + index].Value = "";
                        dataListingGrid[1, PLOT_MAX_TEMP + index].Value = "";

                        f2.ClearDataListRow(PLOT_MAX_TEMP + index);
                    }
                }


                // Both cells of row 10, the clicked point, are shaded to pick it out among the 21
                // rows.
                dataListingGrid[0, PLOT_MAX_TEMP].Style.BackColor = Color.SkyBlue;
                dataListingGrid[1, PLOT_MAX_TEMP].Style.BackColor = Color.SkyBlue;

                // Making row 10 current selects the clicked point in the grid. f2 then gets its
                // own highlight call.
                dataListingGrid.CurrentCell = dataListingGrid[0, PLOT_MAX_TEMP];
                f2.HighlightDataListPoint();

                // ShowDialog blocks until the dialog closes. Every row, the title and the
                // highlight must be set before this call or the dialog would open without them.
                f2.ShowDialog();
                
            }
            else
            {
                // A single click sends only the point index, with true, to SetMarkers. The listing
                // is not touched.
                SetMarkers(e.PointIndex, true);
            }
        }

        /// <summary>
        /// Hides the data listing group box. The grid's contents are kept until the next
        /// double-click overwrites them.
        /// </summary>
        private void button6_Click(object sender, System.EventArgs e)
        {
            DataListingBox.Visible = false;
        }

        /// <summary>
        /// Rebuilds the plot item list with 110 entries named S0 to S109, each added already
        /// checked.
        /// </summary>
        private void PopulateDefautlList()
        {
            // Clearing first means a repeated call doesn't stack a second set of 110 entries.
            PlotItemCheckedListBox.Items.Clear();

            for (int index = 0; index < 110; index++)
            {
                // Example: index 7 adds the item S7 with its check box ticked.
                PlotItemCheckedListBox.Items.Add("S" + index.ToString(), true);
            }
        }
        #endregion
        #region Private Fields (12)

        /// <summary>
        /// Limit on a spare descriptor value. A digInDesc entry below 32 indexes
        /// DigitalInSpareList, and an entry of 32 or more makes the name fall back to a fixed
        /// "Spare Dn" style text.
        /// </summary>
        private const int MAX_DIGITAL_INPUTS = 32;
        /// <summary>
        /// Half-width of the sample listing: 10 rows before and 10 after the clicked point, plus
        /// the point itself in row 10.
        /// </summary>
        private const int PLOT_MAX_TEMP = 10;
        /// <summary>
        /// Upper bound on a point index in the forward walk of the hot-spot handler. A point at or
        /// past this index is listed as an empty row.
        /// </summary>
        private const int RECORDS_PER_PLOT = 345600;
        /// <summary>
        /// A gap of this many minutes or more between two records counts as the recorder being
        /// off in the duty cycle.
        /// </summary>
        private const int TIME_GAP_IN_MINUTES = 15;

        #endregion Private Fields

        /// <summary>
        /// Determines the name of the selected digital signal for a NCORDER v1/2 or 3 unit
        /// </summary>
        /// <param name="signalNbr">The digital sample to check</param>
        /// <returns>The digital signal name</returns>
        private string LookupDigitalSignalName(int signalNbr)
        {
            string signal;
            // Maps a digital signal number from 0 to 49 to a long display name. Every path,
            // including the default, appends exactly one byte to FraDigSignal, so the list gains
            // one entry per call, in call order.
            switch (signalNbr)
            {
                case 0:             //v2 and above digInDesc 1
                    signal = "AV 15T";
                    // Flag 0 is the value added for most signals. Flag 1 is added only for numbers
                    // 5, 6, 15, 16, 17 and 31.
                    FraDigSignal.Add(0);
                    break;
                case 1:             //v2 and above digInDesc 2
                    signal = "BV 12T";
                    FraDigSignal.Add(0);
                    break;
                case 2:             //v2 and above digInDesc 3
                    signal = "CV 7T";
                    FraDigSignal.Add(0);
                    break;
                case 3:             //v2 and above digInDesc 4
                    signal = "DV 3T";
                    FraDigSignal.Add(0);
                    break;
                case 4:             //v2 and above digInDesc 5
                    signal = "GF 6T";
                    FraDigSignal.Add(0);
                    break;
                case 5:             //v2 and above digInDesc 6
                    signal = "Forward 8T";
                    // Forward is one of the six signals whose lookup appends a 1 to FraDigSignal.
                    FraDigSignal.Add(1);
                    break;
                case 6:             //v2 and above digInDesc 7
                    signal = "Reverse 9T";
                    FraDigSignal.Add(1);
                    break;
                case 7:             //v2 and above digInDesc 8
                    signal = "DB Control 17T";
                    FraDigSignal.Add(0);
                    break;
                case 8:             //v2 and above digInDesc 9
                    signal = "IS";
                    FraDigSignal.Add(0);
                    break;
                case 9:             //v2 and above digInDesc 10
                    signal = "DB Interlock 21T";
                    FraDigSignal.Add(0);
                    break;
                case 10:            //v2 and above digInDesc 11
                    // Spare inputs take their names from the config. digInDesc[0] indexes
                    // DigitalInSpareList when it is below MAX_DIGITAL_INPUTS. Example: a
                    // descriptor of 4 gives DigitalInSpareList[4], and a descriptor of 40 gives
                    // "Spare D1".
                    if (eventRecorder.EventRecorderConfig.digInDesc[0] < MAX_DIGITAL_INPUTS)
                        signal = eventRecorder.DigitalInSpareList[eventRecorder.EventRecorderConfig.digInDesc[0]];
                    else
                        signal = "Spare D1";
                    FraDigSignal.Add(0);
                    break;
                case 11:
                    signal = "Lead(Low)/Trail(High)";
                    FraDigSignal.Add(0);
                    break;
                case 12:
                    signal = "Electric Horn";
                    FraDigSignal.Add(0);
                    break;
                case 13:            //v2 and above digInDesc 12
                    // Signal 13 reads descriptor slot 1. The spare slots are not in step with the
                    // signal numbers: 10 reads slot 0, 13 reads slot 1, 20 to 28 read slots 2 to
                    // 10, and 43 to 49 read slots 11 to 17.
                    if (eventRecorder.EventRecorderConfig.digInDesc[1] < MAX_DIGITAL_INPUTS)
                        signal = eventRecorder.DigitalInSpareList[eventRecorder.EventRecorderConfig.digInDesc[1]];
                    else
                        signal = "Spare D2";
                    FraDigSignal.Add(0);
                    break;
                case 14:
                    signal = "MVAL In";
                    FraDigSignal.Add(0);
                    break;
                case 15:
                    signal = "PCS";
                    // PCS appends flag 1. In the hot-spot handler, subset 15 is the one subset at
                    // or above FirstDigSubset that is not inverted.
                    FraDigSignal.Add(1);
                    break;
                case 16:
                    signal = "EIE";
                    FraDigSignal.Add(1);
                    break;
                case 17:
                    signal = "Horn";
                    FraDigSignal.Add(1);
                    break;
                case 18:
                    signal = "Act Pipe";
                    FraDigSignal.Add(0);
                    break;
                case 19:
                    signal = "Vigilance Reset";
                    FraDigSignal.Add(0);
                    break;
                case 20:            //v2 and above digInDesc 13
                    // Signal 20 reads descriptor slot 2. If the slot holds 32 or more, the name is
                    // "Spare D3".
                    if (eventRecorder.EventRecorderConfig.digInDesc[2] < MAX_DIGITAL_INPUTS)
                        signal = eventRecorder.DigitalInSpareList[eventRecorder.EventRecorderConfig.digInDesc[2]];
                    else
                        signal = "Spare D3";
                    FraDigSignal.Add(0);
                    break;
                case 21:            //v2 and above digInDesc 14
                    if (eventRecorder.EventRecorderConfig.digInDesc[3] < MAX_DIGITAL_INPUTS)
                        signal = eventRecorder.DigitalInSpareList[eventRecorder.EventRecorderConfig.digInDesc[3]];
                    else
                        signal = "Spare D4";
                    FraDigSignal.Add(0);
                    break;
                case 22:            //v2 and above digInDesc 15
                    if (eventRecorder.EventRecorderConfig.digInDesc[4] < MAX_DIGITAL_INPUTS)
                        signal = eventRecorder.DigitalInSpareList[eventRecorder.EventRecorderConfig.digInDesc[4]];
                    else
                        signal = "Spare D5";
                    FraDigSignal.Add(0);
                    break;
                case 23:            //v2 and above digInDesc 16
                    if (eventRecorder.EventRecorderConfig.digInDesc[5] < MAX_DIGITAL_INPUTS)
                        signal = eventRecorder.DigitalInSpareList[eventRecorder.EventRecorderConfig.digInDesc[5]];
                    else
                        signal = "Spare D6";
                    FraDigSignal.Add(0);
                    break;
                case 24:            //v2 and above digInDesc 17
                    if (eventRecorder.EventRecorderConfig.digInDesc[6] < MAX_DIGITAL_INPUTS)
                        signal = eventRecorder.DigitalInSpareList[eventRecorder.EventRecorderConfig.digInDesc[6]];
                    else
                        signal = "Spare D7";
                    FraDigSignal.Add(0);
                    break;
                case 25:            //v2 and above digInDesc 18
                    if (eventRecorder.EventRecorderConfig.digInDesc[7] < MAX_DIGITAL_INPUTS)
                        signal = eventRecorder.DigitalInSpareList[eventRecorder.EventRecorderConfig.digInDesc[7]];
                    else
                        signal = "Spare D8";
                    FraDigSignal.Add(0);
                    break;
                case 26:            //v2 and above digInDesc 19
                    if (eventRecorder.EventRecorderConfig.digInDesc[8] < MAX_DIGITAL_INPUTS)
                        signal = eventRecorder.DigitalInSpareList[eventRecorder.EventRecorderConfig.digInDesc[8]];
                    else
                        signal = "Spare D9";
                    FraDigSignal.Add(0);
                    break;
                case 27:            //v2 and above digInDesc 20
                    if (eventRecorder.EventRecorderConfig.digInDesc[9] < MAX_DIGITAL_INPUTS)
                        signal = eventRecorder.DigitalInSpareList[eventRecorder.EventRecorderConfig.digInDesc[9]];
                    else
                        signal = "Spare D10";
                    FraDigSignal.Add(0);
                    break;
                case 28:            //v2 and above digInDesc 21
                    // This reads descriptor 10, the eleventh spare.
                    if (eventRecorder.EventRecorderConfig.digInDesc[10] < MAX_DIGITAL_INPUTS)
                        signal = eventRecorder.DigitalInSpareList[eventRecorder.EventRecorderConfig.digInDesc[10]];
                    else
                        signal = "Spare D11";
                    FraDigSignal.Add(0);
                    break;
                case 29:
                    signal = "Vigilance Alerter";
                    FraDigSignal.Add(0);
                    break;
                case 30:
                    signal = "Vigilance Buzzer";
                    FraDigSignal.Add(0);
                    break;
                case 31:
                    signal = "MVAL Out";
                    // MVAL Out is the last of the six signals whose lookup appends a 1.
                    FraDigSignal.Add(1);
                    break;
                case 32:
                    signal = "R F Comm Status";
                    FraDigSignal.Add(0);
                    break;
                case 33:
                    signal = "Low Battery Volts";
                    FraDigSignal.Add(0);
                    break;
                case 34:
                    signal = "Dead Battery";
                    FraDigSignal.Add(0);
                    break;
                case 35:
                    signal = "HVM";
                    FraDigSignal.Add(0);
                    break;
                case 36:
                    signal = "End in Motion";
                    FraDigSignal.Add(0);
                    break;
                case 37:
                    signal = "Marker Battery Status";
                    FraDigSignal.Add(0);
                    break;
                case 38:
                    signal = "Emerg. Command Status";
                    FraDigSignal.Add(0);
                    break;
                case 39:
                    signal = "F R Comm Status";
                    FraDigSignal.Add(0);
                    break;
                case 40:
                    signal = "Arming Status";
                    FraDigSignal.Add(0);
                    break;
                case 41:
                    signal = "Valve Status";
                    FraDigSignal.Add(0);
                    break;
                case 42:
                    signal = "Move Direction";
                    FraDigSignal.Add(0);
                    break;
                case 43:            //v2 and above digInDesc 22
                    // The second run of spares starts here. Signal 43 reads descriptor slot 11, so
                    // its fallback is "Spare D12".
                    if (eventRecorder.EventRecorderConfig.digInDesc[11] < MAX_DIGITAL_INPUTS)
                        signal = eventRecorder.DigitalInSpareList[eventRecorder.EventRecorderConfig.digInDesc[11]];
                    else
                        signal = "Spare D12";
                    FraDigSignal.Add(0);
                    break;
                case 44:            //v2 and above digInDesc 23
                    if (eventRecorder.EventRecorderConfig.digInDesc[12] < MAX_DIGITAL_INPUTS)
                        signal = eventRecorder.DigitalInSpareList[eventRecorder.EventRecorderConfig.digInDesc[12]];
                    else
                        signal = "Spare D13";
                    FraDigSignal.Add(0);
                    break;
                case 45:            //v2 and above digInDesc 24
                    if (eventRecorder.EventRecorderConfig.digInDesc[13] < MAX_DIGITAL_INPUTS)
                        signal = eventRecorder.DigitalInSpareList[eventRecorder.EventRecorderConfig.digInDesc[13]];
                    else
                        signal = "Spare D14";
                    FraDigSignal.Add(0);
                    break;
                case 46:            //v2 and above digInDesc 25
                    if (eventRecorder.EventRecorderConfig.digInDesc[14] < MAX_DIGITAL_INPUTS)
                        signal = eventRecorder.DigitalInSpareList[eventRecorder.EventRecorderConfig.digInDesc[14]];
                    else
                        signal = "Spare D15";
                    FraDigSignal.Add(0);
                    break;
                case 47:            //v2 and above digInDesc 26
                    // This reads descriptor 15, the sixteenth spare.
                    if (eventRecorder.EventRecorderConfig.digInDesc[15] < MAX_DIGITAL_INPUTS)
                        signal = eventRecorder.DigitalInSpareList[eventRecorder.EventRecorderConfig.digInDesc[15]];
                    else
                        signal = "Spare D16";
                    FraDigSignal.Add(0);
                    break;
                case 48:            //v2 and above digInDesc 27
                    if (eventRecorder.EventRecorderConfig.digInDesc[16] < MAX_DIGITAL_INPUTS)
                        signal = eventRecorder.DigitalInSpareList[eventRecorder.EventRecorderConfig.digInDesc[16]];
                    else
                        signal = "Spare D17";
                    FraDigSignal.Add(0);
                    break;
                case 49:            //v2 and above digInDesc 28
                    if (eventRecorder.EventRecorderConfig.digInDesc[17] < MAX_DIGITAL_INPUTS)
                        signal = eventRecorder.DigitalInSpareList[eventRecorder.EventRecorderConfig.digInDesc[17]];
                    else
                        signal = "Spare D18";
                    FraDigSignal.Add(0);
                    break;

                // A number outside 0 to 49 still appends a 0 flag, so FraDigSignal keeps one entry
                // per lookup.
                default:
                    signal = "Unknown Digital";
                    FraDigSignal.Add(0);
                    break;

            }
            // The result is whatever case matched. No padding or truncation is applied, unlike
            // GetEvrDigitalSignalName.
            return signal;
        }

        /// <summary>
        /// Checks if the pased param is one of the default names. If it is then it is disabled
        /// </summary>
        /// <param name="aStr">The string to check</param>
        /// <returns>A Boolean value</returns>
        /// <remarks>This function was added because it was identified that Forward and Reveres sigals could 
        /// be user named. When one was renamed on a Mk1 or Mk2 it caused wrong reverse movement indication. 
        /// The fix therefore, corrects the name so the movement determination still works. It will also affect LEAD/TRAIL 
        /// EIE, HORN amd MAIVAL OUT as well.
        /// User must be warned that Forward, Reverse, Lead, Trail, EIE, HORN and MVAL OUT need to be named to their <b>DEFAULT NAMES</b>.
        /// </remarks>
        private bool CheckIfDefaultSignal(string aStr)
        {
            // Lowercasing and trimming make the match ignore case and surrounding spaces. aStr
            // must not be null, since ToLower is called on it directly.
            aStr = aStr.ToLower().Trim();
            // These are substring tests, not whole-name tests. "horn" matches both "Horn" and
            // "Electric Horn", and "  Forward 8T (cab)" becomes "forward 8t (cab)" and returns
            // true.
            if ((aStr.Contains("forward 8t")) 
                || (aStr.Contains("reverse 9t")) 
                || (aStr.Contains("lead(low)/trail(high)")) 
                || (aStr.Contains("eie")) 
                || (aStr.Contains("horn")) 
                || (aStr.Contains("mval out"))) 
                return true; 
            else 
                return false; 
        }

        /// <summary>
        /// Determines the name of the selected analog signal for a NCORDER v1/2 or 3 unit
        /// </summary>
        /// <param name="signalNbr">The analog sample to check</param>
        /// <returns>The analog signal name</returns>
        private string GetEvrAnalogSignalName(int signalNbr)
        {
            // The start value is overwritten by every case, including the default.
            string signal = "";

            // Major version 1 uses a short table for signals 0 to 7. Any other version uses the
            // second table, where only version 3 chooses different names for some numbers.
            if (NcorderMajorVersion == 1)
            {
                switch (signalNbr)
                {
                    case 0:             //v1
                        signal = "BPPres ";
                        break;
                    case 1:             //v1
                        signal = "BCPres ";
                        break;
                    case 2:             //v1 and above
                        // Spare analog input A1 is named from AnalogInSpareList when anaInDesc[0]
                        // is below 8. Otherwise the fixed name "S A1   " is used. Example: a
                        // descriptor of 2 gives AnalogInSpareList[2].
                        if (eventRecorder.EventRecorderConfig.anaInDesc[0] < 8)
                            signal = eventRecorder.AnalogInSpareList[eventRecorder.EventRecorderConfig.anaInDesc[0]];
                        else
                            signal = "S A1   ";
                        break;
                    case 3:             //v1
                        signal = "DBV    ";
                        break;
                    case 4:             //v1 and above
                        signal = "EOT BP ";
                        break;
                    case 5:             //v1 and above
                        signal = "TMC    ";
                        break;
                    case 6:             //v1
                        signal = "Thr    ";  //Throttle
                        break;
                    case 7:             //v1
                        signal = "BatV   ";
                        break;
                    // A version 1 number of 8 or more has no name in this table and gets "Unknown
                    // Analog".
                    default:
                        signal = "Unknown Analog";
                        break;
                }
            }
            else
            {
                // The second table covers signals 0 to 16. Numbers 0 to 5 give the same names as
                // in version 1.
                switch (signalNbr)
                {
                    case 0:             //v2 and above
                        signal = "BPPres ";
                        break;
                    case 1:             //v2 and above
                        signal = "BCPres ";
                        break;
                    case 2:             //v2 and above
                        // Signal 2 uses anaInDesc[0] in both tables, with the same limit of 8.
                        if (eventRecorder.EventRecorderConfig.anaInDesc[0] < 8)
                            signal = eventRecorder.AnalogInSpareList[eventRecorder.EventRecorderConfig.anaInDesc[0]];
                        else
                            signal = "S A1   ";
                        break;
                    case 3:             //v2 and above
                        signal = "DBV    ";
                        break;
                    case 4:             //v2 and above
                        signal = "EOT BP ";
                        break;
                    case 5:             //v2 and above
                        signal = "TMC    ";
                        break;
                    case 6:             //v2 and above
                        // Signal 6 depends on both the descriptor and the version. A descriptor
                        // below 8 gives the spare list entry on version 3 and "Thr    " on other
                        // versions. A descriptor of 8 or more gives "SpareA2" on any version.
                        if (eventRecorder.EventRecorderConfig.anaInDesc[1] < 8)
                        {
                            if (NcorderMajorVersion == 3)
                            {
                                signal = eventRecorder.AnalogInSpareList[eventRecorder.EventRecorderConfig.anaInDesc[1]];
                            }
                            else
                            {
                                signal = "Thr    ";
                            }
                        }
                        else
                            signal = "SpareA2";
                        break;	//Throttle
                    case 7:             //v2 and above
                        // Signal 7 follows the same pattern as signal 6, using anaInDesc[2], with
                        // "BatV   " on versions other than 3 and "SpareA3" when the descriptor is
                        // out of range.
                        if (eventRecorder.EventRecorderConfig.anaInDesc[2] < 8)
                        {
                            if (NcorderMajorVersion == 3)
                            {
                                signal = eventRecorder.AnalogInSpareList[eventRecorder.EventRecorderConfig.anaInDesc[2]];
                            }
                            else
                            {
                                signal = "BatV   ";
                            }
                        }
                        else
                            signal = "SpareA3";
                        break;
                    case 8:             //v2 and above
                        // From signal 8 to 10 the version alone picks the name. Version 3 puts
                        // other channels here, and other versions show the board temperature,
                        // throttle and battery names.
                        if (NcorderMajorVersion == 3)
                        {
                            signal = "ERP    ";
                        }
                        else
                        {
                            signal = "Brd T  ";
                        }
                        break;
                    case 9:             //v2 and above
                        if (NcorderMajorVersion == 3)
                        {
                            // "Air Flow" is eight characters long. Analog names are not cut to a
                            // fixed width, so this label is one character wider than most here.
                            signal = "Air Flow";
                        }
                        else
                        {
                            signal = "Thr     ";
                        }
                        break;

                    case 10:             //v2 and above
                        if (NcorderMajorVersion == 3)
                        {
                            signal = "FdValPr";
                        }
                        else
                        {
                            signal = "BatV   ";
                        }
                        break;

                    // Signals 11 to 16 have the same names on every version except 1.
                    case 11:            //v2 and above
                        signal = "FaultAr1";
                        break;

                    case 12:            //v2 and above
                        signal = "FaultAr2";
                        break;

                    case 13:            //v2 and above
                        signal = "Brd T  ";
                        break;

                    case 14:            //v2 and above
                        signal = "Thr    ";
                        break;

                    case 15:            //v2 and above
                        signal = "BatV   ";
                        break;

                    case 16:            //v2 and above
                        signal = "Eng Run";
                        break;

                    default:
                        signal = "Unknown Analog";
                        break;
                }
            }
            // Most names returned are seven characters with trailing spaces. "Unknown Analog" and
            // a few eight-character names are the exceptions.
            return signal;
        }
        /// <summary>
        /// Maps a digital signal number to a short label of at most five characters. It uses one
        /// table for major version 1 and another for any other version. Unlike
        /// LookupDigitalSignalName it adds nothing to FraDigSignal, so it can be called any number
        /// of times.
        /// </summary>
        private string GetEvrDigitalSignalName(int signalNbr)
        {
            string signal = "";

            // The version 1 table has fixed names for 0 to 33 and reads no spare descriptors.
            if (NcorderMajorVersion == 1)
            {
                switch (signalNbr)
                {
                    case 0:    //v1
                        signal = "15T  ";
                        break;
                    case 1:    //v1
                        signal = "12T  ";
                        break;
                    case 2:    //v1
                        signal = " 7T  ";
                        break;
                    case 3:    //v1
                        signal = " 3T  ";
                        break;
                    case 4:    //v1
                        signal = " 6T  ";
                        break;
                    case 5:    //v1
                        signal = " FWD ";
                        break;
                    case 6:    //v1
                        signal = " REV ";
                        break;
                    case 7:    //v1
                        signal = "MU17 ";
                        break;
                    case 8:    //v1
                        signal = "IS   ";
                        break;
                    case 9:    //v1
                        signal = "MU21 ";
                        break;
                    case 10:    //v1
                        signal = "S D1 ";
                        break;
                    case 11:    //v1
                        signal = "Null ";
                        break;
                    case 12:    //v1
                        signal = "E HRN";
                        break;
                    case 13:    //v1 and above
                        signal = "S D2 ";
                        break;
                    case 14:    //v1
                        signal = "MVLIN";
                        break;
                    case 15:    //v1
                        signal = "PCS  ";
                        break;
                    case 16:    //v1
                        signal = "EIE  ";
                        break;
                    case 17:    //v1
                        signal = "HORN ";
                        break;
                    case 18:    //v1
                        signal = "ACT P";
                        break;
                    case 19:    //v1
                        signal = "VGRST";
                        break;
                    case 20:    //v1
                        signal = "VIG A";
                        break;
                    case 21:    //v1
                        signal = "VIG B";
                        break;
                    case 22:    //v1
                        signal = "MVALO";
                        break;
                    case 23:    //v1
                        signal = "OTWay";
                        break;
                    case 24:    //v1
                        signal = "RPres";
                        break;
                    case 25:    //v1
                        signal = "L BAT";
                        break;
                    case 26:    //v1 and above
                        signal = "HVM ";
                        break;
                    case 27:    //v1 and above
                        signal = "END M";
                        break;
                    case 28:    //v1 and above
                        signal = "MRKBS";
                        break;
                    case 29:    //v1 and above
                        signal = "ECS  ";
                        break;
                    case 30:    //v1
                        signal = "FRCS ";
                        break;
                    case 31:    //v1
                        signal = "ARM  ";
                        break;
                    case 32:    //v1
                        signal = "VLVES";
                        break;
                    case 33:    //v1
                        signal = "D BAT";
                        break;
                    // A version 1 number of 34 or more becomes "Unknown Digital", which the final
                    // truncation shortens to "Unkno".
                    default:
                        signal = "Unknown Digital";
                        break;

                }

            }
            else
            {
                // For other versions, numbers 0 to 19 match the version 1 names. From 20 onward,
                // names come from spare descriptors or differ by version.
                switch (signalNbr)
                {
                    case 0:    //v2 and above
                        signal = "15T  ";
                        break;
                    case 1:    //v2 and above
                        signal = "12T  ";
                        break;
                    case 2:    //v2 and above
                        signal = " 7T  ";
                        break;
                    case 3:    //v2 and above
                        signal = " 3T  ";
                        break;
                    case 4:    //v2 and above
                        signal = " 6T  ";
                        break;
                    case 5:    //v2 and above
                        signal = " FWD ";
                        break;
                    case 6:    //v2 and above
                        signal = " REV ";
                        break;
                    case 7:    //v2 and above
                        signal = "MU17 ";
                        break;
                    case 8:    //v2 and above
                        signal = "IS   ";
                        break;
                    case 9:    //v2 and above
                        signal = "MU21 ";
                        break;
                    case 10:    //v2 and above
                        signal = "S D1 ";
                        break;
                    case 11:    //v2 and above
                        signal = "Null ";
                        break;
                    case 12:    //v2 and above
                        signal = "E HRN";
                        break;
                    case 13:    //v2 and above
                        signal = "S D2 ";
                        break;
                    case 14:    //v2 and above
                        signal = "MVLIN";
                        break;
                    case 15:    //v2 and above
                        signal = "PCS  ";
                        break;
                    case 16:    //v2 and above
                        signal = "EIE  ";
                        break;
                    case 17:    //v2 and above
                        signal = "HORN ";
                        break;
                    case 18:    //v2 and above
                        signal = "ACT P";
                        break;
                    case 19:    //v2 and above
                        signal = "VGRST";
                        break;
                    case 20:    //v2 and above
                        // Signal 20 reads descriptor slot 2. With a descriptor below 32, version 3
                        // shows the configured spare name and other versions show "VGALT". A
                        // descriptor of 32 or more gives "S D3 " on any version.
                        if (eventRecorder.EventRecorderConfig.digInDesc[2] < MAX_DIGITAL_INPUTS)
                        {
                            if (NcorderMajorVersion == 3)
                            {
                                // A spare name from the list can be longer than five characters.
                                // The truncation at the end cuts it to its first five.
                                signal = eventRecorder.DigitalInSpareList[eventRecorder.EventRecorderConfig.digInDesc[2]];
                            }
                            else
                            {
                                signal = "VGALT";
                            }
                        }
                        else
                            signal = "S D3 ";
                        break;
                    case 21:    //v2 and above
                        if (eventRecorder.EventRecorderConfig.digInDesc[3] < MAX_DIGITAL_INPUTS)
                        {
                            if (NcorderMajorVersion == 3)
                            {
                                signal = eventRecorder.DigitalInSpareList[eventRecorder.EventRecorderConfig.digInDesc[3]];
                            }
                            else
                            {
                                signal = "VGBZZ";
                            }
                        }
                        else
                            signal = "S D4 ";
                        break;
                    case 22:    //v2 and above
                        if (eventRecorder.EventRecorderConfig.digInDesc[4] < MAX_DIGITAL_INPUTS)
                        {
                            if (NcorderMajorVersion == 3)
                            {
                                signal = eventRecorder.DigitalInSpareList[eventRecorder.EventRecorderConfig.digInDesc[4]];
                            }
                            else
                            {
                                signal = "MVOUT";
                            }
                        }
                        else
                            signal = "S D5 ";
                        break;
                    case 23:    //v2 and above
                        if (eventRecorder.EventRecorderConfig.digInDesc[5] < MAX_DIGITAL_INPUTS)
                        {
                            if (NcorderMajorVersion == 3)
                            {
                                signal = eventRecorder.DigitalInSpareList[eventRecorder.EventRecorderConfig.digInDesc[5]];
                            }
                            else
                            {
                                signal = "RFCOM";
                            }
                        }
                        else
                            signal = "S D6 ";
                        break;
                    case 24:    //v2 and above
                        if (eventRecorder.EventRecorderConfig.digInDesc[6] < MAX_DIGITAL_INPUTS)
                        {
                            if (NcorderMajorVersion == 3)
                            {
                                signal = eventRecorder.DigitalInSpareList[eventRecorder.EventRecorderConfig.digInDesc[6]];
                            }
                            else
                            {
                                signal = "RPres";
                            }
                        }
                        else
                            signal = "S D7 ";
                        break;
                    case 25:    //v2 and above
                        if (eventRecorder.EventRecorderConfig.digInDesc[7] < MAX_DIGITAL_INPUTS)
                        {
                            if (NcorderMajorVersion == 3)
                            {
                                signal = eventRecorder.DigitalInSpareList[eventRecorder.EventRecorderConfig.digInDesc[7]];
                            }
                            else
                            {
                                signal = "L BAT";
                            }
                        }
                        else
                            signal = "S D8 ";
                        break;
                    case 26:    //v2 and above
                        if (eventRecorder.EventRecorderConfig.digInDesc[8] < MAX_DIGITAL_INPUTS)
                        {
                            if (NcorderMajorVersion == 3)
                            {
                                signal = eventRecorder.DigitalInSpareList[eventRecorder.EventRecorderConfig.digInDesc[8]];
                            }
                            else
                            {
                                signal = "HVM ";
                            }
                        }
                        else
                            signal = "S D9 ";
                        break;
                    case 27:    //v2 and above
                        if (eventRecorder.EventRecorderConfig.digInDesc[9] < MAX_DIGITAL_INPUTS)
                        {
                            if (NcorderMajorVersion == 3)
                            {
                                signal = eventRecorder.DigitalInSpareList[eventRecorder.EventRecorderConfig.digInDesc[9]];
                            }
                            else
                            {
                                signal = "END M";
                            }
                        }
                        else
                            signal = "S D10";
                        break;
                    case 28:    //v2 and above
                        if (eventRecorder.EventRecorderConfig.digInDesc[10] < MAX_DIGITAL_INPUTS)
                        {
                            if (NcorderMajorVersion == 3)
                            {
                                signal = eventRecorder.DigitalInSpareList[eventRecorder.EventRecorderConfig.digInDesc[10]];
                            }
                            else
                            {
                                signal = "MRKBS";
                            }
                        }
                        else
                            signal = "S D11";
                        break;
                    case 29:    //v2 and above
                        // Signals 29 to 32 read no descriptor. Version 3 gets one fixed set of
                        // names and other versions get another.
                        if (NcorderMajorVersion == 3)
                        {
                            signal = "VIG A";
                        }
                        else
                        {
                            signal = "ECS  ";
                        }
                        break;
                    case 30:    //v2 and above
                        if (NcorderMajorVersion == 3)
                        {
                            signal = "VIG B";
                        }
                        else
                        {
                            signal = "FRCS ";
                        }
                        break;
                    case 31:    //v2 and above
                        if (NcorderMajorVersion == 3)
                        {
                            signal = "MVALO";
                        }
                        else
                        {
                            signal = "ARM  ";
                        }
                        break;
                    case 32:    //v2 and above
                        if (NcorderMajorVersion == 3)
                        {
                            signal = "RFCOM";
                        }
                        else
                        {
                            signal = "VLVES";
                        }
                        break;
                    // Signals 33 to 42 have fixed names for every version except 1.
                    case 33:    //v2 and above
                        signal = "D BAT";
                        break;

                    case 34:    //v2 and above
                        signal = "L BAT";
                        break;

                    case 35:    //v2 and above
                        signal = "HVM ";
                        break;

                    case 36:    //v2 and above
                        signal = "END M";
                        break;

                    case 37:    //v2 and above
                        signal = "MRKBS";
                        break;

                    case 38:    //v2 and above
                        signal = "ECS  ";
                        break;

                    case 39:    //v2 and above
                        signal = "FRCS ";
                        break;

                    case 40:    //v2 and above
                        signal = "ARM  ";
                        break;

                    case 41:    //v2 and above
                        signal = "VLVES";
                        break;

                    case 42:    //v2 and above
                        signal = "MVDIR";
                        break;

                    case 43:    //v2 and above
                        // Signals 43 to 48 use the spare list on any version other than 1, with no
                        // version 3 test. The fallback is "S D12" to "S D17".
                        if (eventRecorder.EventRecorderConfig.digInDesc[11] < MAX_DIGITAL_INPUTS)
                        {
                            signal = eventRecorder.DigitalInSpareList[eventRecorder.EventRecorderConfig.digInDesc[11]];
                        }
                        else
                            signal = "S D12";
                        break;
                    case 44:    //v2 and above
                        if (eventRecorder.EventRecorderConfig.digInDesc[12] < MAX_DIGITAL_INPUTS)
                        {
                            signal = eventRecorder.DigitalInSpareList[eventRecorder.EventRecorderConfig.digInDesc[12]];
                        }
                        else
                            signal = "S D13";
                        break;
                    case 45:    //v2 and above
                        if (eventRecorder.EventRecorderConfig.digInDesc[13] < MAX_DIGITAL_INPUTS)
                        {
                            signal = eventRecorder.DigitalInSpareList[eventRecorder.EventRecorderConfig.digInDesc[13]];
                        }
                        else
                            signal = "S D14";
                        break;
                    case 46:    //v2 and above
                        if (eventRecorder.EventRecorderConfig.digInDesc[14] < MAX_DIGITAL_INPUTS)
                        {
                            signal = eventRecorder.DigitalInSpareList[eventRecorder.EventRecorderConfig.digInDesc[14]];
                        }
                        else
                            signal = "S D15";
                        break;
                    case 47:    //v2 and above
                        if (eventRecorder.EventRecorderConfig.digInDesc[15] < MAX_DIGITAL_INPUTS)
                        {
                            signal = eventRecorder.DigitalInSpareList[eventRecorder.EventRecorderConfig.digInDesc[15]];
                        }
                        else
                            signal = "S D16";
                        break;
                    case 48:    //v2 and above
                        if (eventRecorder.EventRecorderConfig.digInDesc[16] < MAX_DIGITAL_INPUTS)
                        {
                            signal = eventRecorder.DigitalInSpareList[eventRecorder.EventRecorderConfig.digInDesc[16]];
                        }
                        else
                            signal = "S D17";
                        break;
                    case 49:    //v2 and above
                        // Signal 49 gives the fixed "TK2BC" whenever descriptor slot 17 is in
                        // range. It never reads DigitalInSpareList, and the fallback is "S D18".
                        if (eventRecorder.EventRecorderConfig.digInDesc[17] < MAX_DIGITAL_INPUTS)
                        {
                            signal = "TK2BC";
                        }
                        else
                            signal = "S D18";
                        break;

                    default:
                        signal = "Unknown Digital";
                        break;
                }
            }
            // Every result is cut to at most five characters. Example: "Unknown Digital" becomes
            // "Unkno", and the four-character "HVM " is left as it is.
            if (signal.Length > 5)
            {
                signal = signal.Substring(0, 5);
            }
            return signal;
        }

        /// <summary>
        /// Converts the passed number to readable text for the Throttle (or similar) signals
        /// </summary>
        /// <param name="throttle">The value to convert to text</param>
        /// <returns>The string of text to display</returns>
        private string GetThrottleText(UInt16 throttle)
        {
            // The start value is always replaced, since every input reaches a case or the default.
            string throttleTxt = "";

            // Codes 2 to 9 map to a notch one lower than the code, so 5 gives "NOTCH4". Code 10
            // gives "LOW IDLE", and 11 and above give "Unknown".
            switch (throttle)
            {
                case 0:
                    throttleTxt = "STOP  ";
                    break;
                case 1:
                    throttleTxt = "IDLE  ";
                    break;
                case 2:
                    throttleTxt = "NOTCH1";
                    break;
                case 3:
                    throttleTxt = "NOTCH2";
                    break;
                case 4:
                    throttleTxt = "NOTCH3";
                    break;
                case 5:
                    throttleTxt = "NOTCH4";
                    break;
                case 6:
                    throttleTxt = "NOTCH5";
                    break;
                case 7:
                    throttleTxt = "NOTCH6";
                    break;
                case 8:
                    throttleTxt = "NOTCH7";
                    break;
                case 9:
                    throttleTxt = "NOTCH8";
                    break;
                case 10:
                    throttleTxt = "LOW IDLE";
                    break;
                default:
                    throttleTxt = "Unknown";
                    break;
            }

            return throttleTxt;
        }

        /// <summary>
        /// Gets the number of analog signal records in the config
        /// </summary>
        /// <returns>A byte value of the number of analog signals</returns>
        private byte GetNumberAnalogSignals()
        {
            // Counts the set bits in the low 16 bits of analogArray[0] and analogArray[1]. Bits
            // above 15 are not tested.
            int index;
            int arrayIndex;
            byte numberAnalog = 0;

            // With two words of 16 bits the count is at most 32, which fits in a byte. Example:
            // one word with bits 0 to 7 set and one with bits 0 and 1 set gives 10.
            for (arrayIndex = 0; arrayIndex < 2; arrayIndex++)
            {
                for (index = 0; index < 16; index++)
                {
                    // Each bit tested is one channel flag. A set bit adds one to the count
                    // regardless of which word or position it is in.
                    if ((eventRecorder.EventRecorderConfig.analogArray[arrayIndex] & (1 << index)) != 0)
                    {
                        numberAnalog++;
                    }
                }

            }
            return numberAnalog;
        }

        /// <summary>
        /// Gets the number of digitla signal records in the config
        /// </summary>
        /// <returns>A byte value of the number of digital signals</returns>
        private byte GetNumberDigitalSignals()
        {
            // Counts the set bits in the low 16 bits of the five digArray words.
            int index;
            int arrayIndex;
            byte numberDigital = 0;

            // Five words give at most 80 set bits, which still fits in the byte return value.
            for (arrayIndex = 0; arrayIndex < 5; arrayIndex++)
            {
                for (index = 0; index < 16; index++)
                {
                    // Bits above 15 in a word are ignored, so any flags stored there never count.
                    if ((eventRecorder.EventRecorderConfig.digArray[arrayIndex] & (1 << index)) != 0)
                    {
                        numberDigital++;
                    }
                }
            }
            return numberDigital;
        }

        #region public Fields (3)

        /// <summary>
        /// Subsets at this index or above are treated as digital by the hot-spot handler, and their
        /// value sent to f2 is inverted, except for subset 15.
        /// </summary>
        public int FirstDigSubset;

        /// <summary>
        /// Picks the name tables in the signal-name methods. The value 1 selects the short tables,
        /// and 3 selects the alternative names inside the other tables.
        /// </summary>
        private int NcorderMajorVersion;

        /// <summary>
        /// The chart read by the hot-spot handler. Each subset is one signal, Xii holds the sample
        /// times as OLE Automation dates, and Y holds the sample values.
        /// </summary>
        public Pesgo PESGraph;

        #endregion public Fields

        /// <summary>
        /// The group box that holds the listing, hidden by button6_Click.
        /// </summary>
        private GroupBox DataListingBox;
        /// <summary>
        /// The listing grid. The hot-spot handler uses column 0 for time, column 1 for the raw
        /// value, and rows 0 to 20, with the clicked point in row 10.
        /// </summary>
        private DataGridView dataListingGrid;

        /// <summary>
        /// The source of the spare descriptor arrays, the spare name lists and the channel bitmasks
        /// read by the lookup and count methods.
        /// </summary>
        private cEventRecorder eventRecorder;
        /// <summary>
        /// The list refilled by PopulateDefautlList with 110 default entries.
        /// </summary>
        private CheckedListBox PlotItemCheckedListBox;

        /// <summary>
        /// The listing dialog that the hot-spot handler fills row for row alongside dataListingGrid
        /// and then shows modally.
        /// </summary>
        private DataListing f2;
        /// <summary>
        /// One entry per chart point, indexed the same way as the Y samples and sent with each row
        /// to f2.
        /// </summary>
        private float[] DistanceY1;

        /// <summary>
        /// Grows by one byte for each LookupDigitalSignalName call. The byte is 1 for the six
        /// signals Forward, Reverse, PCS, EIE, Horn and MVAL Out, and 0 for the rest.
        /// </summary>
        private List<byte> FraDigSignal;

        
    }
}
