/*
 * Refreshes the main form's live display from recorder data. Digital input boxes are colored from
 * the bit words of the first event recorder frame. Analog values are first copied into the shared
 * Analog[] buffer by UpdateRtdAnalog or UpdateEvrAnalog, and UpdateDisplayData then formats that
 * buffer into text boxes with unit conversions, so it shows whatever the last fill left there.
 * When the database has supplied signal lists (m_lstDigitalInputSignals or m_lstAnalogInputSignals
 * not empty), the fixed layouts here are skipped and the database-driven routines are used
 * instead. The file also handles the two-step RDU sync request and the teardown after a failed
 * recording.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using System.Drawing;

using Gigasoft.ProEssentials;
using Gigasoft.ProEssentials.Enums;

using nforceMsging;
using nforceMsging.EventRecorder;
using nforceMsging.Nforce;
using nforceMsging.Nforce.mcm;
using nforceMsging.Nforce.subHandling;
using WindowsFormsApplication5;
using WindowsFormsApplication5.Properties;
using NALYSIS;

using NALYSIS.DataAccessLayer;


using Misc = NALYSIS.Miscellaneous;

namespace WindowsFormsApplication5
{
    public unsafe partial class Form1 : Form
    {

        /// <summary>
        /// Sets the vigilance and lead/trail labels, then either colors each fixed digital box from
        /// one bit of fra[0].digArray (set bit gives DarkGreen, clear bit gives LightGray) or, when
        /// database digital signals are loaded, hands off to SetDigitalIOValuesFromRDU.
        /// </summary>
        void SetEvrColors()
        {
            //enable / disable vigilance and trail lead phsyical io

            if (VigEnabled == false)
            {
                // With vigilance disabled no countdown is shown, only a pointer to the fault list.
                LeadTrailLabel.Text = "Disabled due to faults";
                VigTimeLeftLbl.Text = "Check Fault List";
            }
            else
            {
                //get vig info
                uint temp = 0;

                temp = (uint)(nforceMsging.EventRecorder.EventRecorderData.fra[0].spare[0] << 16 | nforceMsging.EventRecorder.EventRecorderData.fra[0].spare[0]);

                temp = (uint)(nforceMsging.EventRecorder.EventRecorderData.fra[0].spare[0]);

                // This LEAD text is provisional: in the fixed-layout branch, bit 11 of word 0
                // rewrites the label below.
                LeadTrailLabel.Text = "LEAD";

                // Integer division truncates the tenths, so spare[0] = 305 is shown as "Vigilance
                // Timeout in 30 seconds".
                VigTimeLeftLbl.Text = "Vigilance Timeout in " + ((uint)(temp) / 10).ToString() + " seconds";
            }

            // Only colorize the digital input values if we are have not changed the database
            if (m_lstDigitalInputSignals.Count < 1)
            {

                //D1
                if ((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[0] & 0x01) != 0)
                {
                    // Word 0 of digArray holds 16 inputs, one per bit, from bit 0 (0x01) to bit 15
                    // (0x8000). Shifting the masked value before the compare does not change the
                    // test: it is nonzero exactly when the mask bit is set.
                    D1Box.BackColor = Color.DarkGreen;
                }
                else
                {
                    D1Box.BackColor = Color.LightGray;
                }

                //D2
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[0] & 0x02) >> 1) != 0)
                {
                    D2Box.BackColor = Color.DarkGreen;
                }
                else
                {
                    D2Box.BackColor = Color.LightGray;
                }
                //D3
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[0] & 0x04) >> 2) != 0)
                {
                    D3Box.BackColor = Color.DarkGreen;
                }
                else
                {
                    D3Box.BackColor = Color.LightGray;
                }
                //D4
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[0] & 0x08) >> 3) != 0)
                {
                    D4Box.BackColor = Color.DarkGreen;
                }
                else
                {
                    D4Box.BackColor = Color.LightGray;
                }
                //D5
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[0] & 0x10) >> 4) != 0)
                {
                    D5Box.BackColor = Color.DarkGreen;
                }
                else
                {
                    D5Box.BackColor = Color.LightGray;
                }
                //D7
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[0] & 0x20) >> 5) != 0)
                {
                    // The bit order does not follow the box numbers: bit 5 (0x20) drives D7, while
                    // D6 is driven by bit 8 (0x100) further down.
                    D7Box.BackColor = Color.DarkGreen;
                }
                else
                {
                    D7Box.BackColor = Color.LightGray;
                }
                //D8
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[0] & 0x40) >> 6) != 0)
                {
                    D8Box.BackColor = Color.DarkGreen;
                }
                else
                {
                    D8Box.BackColor = Color.LightGray;
                }
                //D11
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[0] & 0x80) >> 7) != 0)
                {
                    D11Box.BackColor = Color.DarkGreen;
                }
                else
                {
                    D11Box.BackColor = Color.LightGray;
                }
                //D6
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[0] & 0x100) >> 8) != 0)
                {
                    // D6 is bit 8 of word 0, placed after D11 (bit 7) in the bit sequence.
                    D6Box.BackColor = Color.DarkGreen;
                }
                else
                {
                    D6Box.BackColor = Color.LightGray;
                }
                //D12
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[0] & 0x200) >> 9) != 0)
                {
                    D12Box.BackColor = Color.DarkGreen;
                }
                else
                {
                    D12Box.BackColor = Color.LightGray;
                }
                //D15
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[0] & 0x400) >> 10) != 0)
                {
                    D15Box.BackColor = Color.DarkGreen;
                }
                else
                {
                    D15Box.BackColor = Color.LightGray;
                }
                //NULLIFY & Lead/Trail
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[0] & 0x0800) >> 11) != 0)
                {
                    // Bit 11 sets both the Nullify box and the lead/trail label. Because it runs
                    // after the vigilance block, it replaces the text set there, including
                    // "Disabled due to faults" when vigilance is disabled.
                    NullifyBox.BackColor = Color.DarkGreen;
                    LeadTrailLabel.Text = "TRAIL";
                }
                else
                {
                    NullifyBox.BackColor = Color.LightGray;
                    LeadTrailLabel.Text = "LEAD";
                }
                //D10
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[0] & 0x1000) >> 12) != 0)
                {
                    D10Box.BackColor = Color.DarkGreen;
                }
                else
                {
                    D10Box.BackColor = Color.LightGray;
                }
                //D16
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[0] & 0x2000) >> 13) != 0)
                {
                    D16Box.BackColor = Color.DarkGreen;
                }
                else
                {
                    D16Box.BackColor = Color.LightGray;
                }
                //D14
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[0] & 0x4000) >> 14) != 0)
                {
                    D14Box.BackColor = Color.DarkGreen;
                }
                else
                {
                    D14Box.BackColor = Color.LightGray;
                }
                //D9
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[0] & 0x8000) >> 15) != 0)
                {
                    // D9 takes the top bit (0x8000) of word 0, the last input carried in that
                    // word.
                    D9Box.BackColor = Color.DarkGreen;
                }
                else
                {
                    D9Box.BackColor = Color.LightGray;
                }

                //AUTOBRAKE
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[1]) & 0x01) != 0)
                {
                    // Word 1 of digArray carries the next 16 inputs, from autobrake at bit 0 to
                    // the magnet valve at bit 15.
                    AutoBrakeBox.BackColor = Color.DarkGreen;
                }
                else
                {
                    AutoBrakeBox.BackColor = Color.LightGray;
                }
                //HORN
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[1] & 0x02) >> 1) != 0)
                {
                    HornBox.BackColor = Color.DarkGreen;
                }
                else
                {
                    HornBox.BackColor = Color.LightGray;
                }
                //ENG EMERG
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[1] & 0x04) >> 2) != 0)
                {
                    EngEmergBox.BackColor = Color.DarkGreen;
                }
                else
                {
                    EngEmergBox.BackColor = Color.LightGray;
                }
                //D13
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[1] & 0x08) >> 3) != 0)
                {
                    D13Box.BackColor = Color.DarkGreen;
                }
                else
                {
                    D13Box.BackColor = Color.LightGray;
                }
                //D21
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[1] & 0x10) >> 4) != 0)
                {
                    D21Box.BackColor = Color.DarkGreen;
                }
                else
                {
                    D21Box.BackColor = Color.LightGray;
                }
                //D22
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[1] & 0x20) >> 5) != 0)
                {
                    D22Box.BackColor = Color.DarkGreen;
                }
                else
                {
                    D22Box.BackColor = Color.LightGray;
                }
                //D23
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[1] & 0x40) >> 6) != 0)
                {
                    D23Box.BackColor = Color.DarkGreen;
                }
                else
                {
                    D23Box.BackColor = Color.LightGray;
                }
                //D24
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[1] & 0x80) >> 7) != 0)
                {
                    D24Box.BackColor = Color.DarkGreen;
                }
                else
                {
                    D24Box.BackColor = Color.LightGray;
                }
                //D25
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[1] & 0x100) >> 8) != 0)
                {
                    D25Box.BackColor = Color.DarkGreen;
                }
                else
                {
                    D25Box.BackColor = Color.LightGray;
                }
                //D26
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[1] & 0x200) >> 9) != 0)
                {
                    D26Box.BackColor = Color.DarkGreen;
                }
                else
                {
                    D26Box.BackColor = Color.LightGray;
                }
                //D27
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[1] & 0x400) >> 10) != 0)
                {
                    D27Box.BackColor = Color.DarkGreen;
                }
                else
                {
                    D27Box.BackColor = Color.LightGray;
                }
                //D28
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[1] & 0x800) >> 11) != 0)
                {
                    D28Box.BackColor = Color.DarkGreen;
                }
                else
                {
                    D28Box.BackColor = Color.LightGray;
                }
                //D29
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[1] & 0x1000) >> 12) != 0)
                {
                    D29Box.BackColor = Color.DarkGreen;
                }
                else
                {
                    D29Box.BackColor = Color.LightGray;
                }
                //VIGALERTER
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[1] & 0x2000) >> 13) != 0)
                {
                    // Vigilance alerter and buzzer come from bits 13 and 14 of word 1, separate
                    // from the spare[0] countdown shown in the labels.
                    VigilanceAlerterBox.BackColor = Color.DarkGreen;
                }
                else
                {
                    VigilanceAlerterBox.BackColor = Color.LightGray;
                }
                //VIGBUZZER
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[1] & 0x4000) >> 14) != 0)
                {
                    VigilanceBuzzerBox.BackColor = Color.DarkGreen;
                }
                else
                {
                    VigilanceBuzzerBox.BackColor = Color.LightGray;
                }
                // MAGVALVE
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[1] & 0x8000) >> 15) != 0)
                {
                    MagValveBox.BackColor = Color.DarkGreen;
                }
                else
                {
                    MagValveBox.BackColor = Color.LightGray;
                }

                // EotIn1
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[2] & 0x01) >> 0) != 0)
                {
                    // Word 2 carries the EOT inputs in its low bits and D30 to D34 in bits 11 to
                    // 15.
                    textBoxEOTIn1.BackColor = Color.DarkGreen;
                }
                else
                {
                    textBoxEOTIn1.BackColor = Color.LightGray;
                }
                // EotIn2
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[2] & 0x02) >> 1) != 0)
                {
                    textBoxEOTIn2.BackColor = Color.DarkGreen;
                }
                else
                {
                    textBoxEOTIn2.BackColor = Color.LightGray;
                }
                // EotIn3
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[2] & 0x04) >> 2) != 0)
                {
                    textBoxEOTIn3.BackColor = Color.DarkGreen;
                }
                else
                {
                    textBoxEOTIn3.BackColor = Color.LightGray;
                }
                // EotIn4
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[2] & 0x08) >> 3) != 0)
                {
                    textBoxEOTIn4.BackColor = Color.DarkGreen;
                }
                else
                {
                    textBoxEOTIn4.BackColor = Color.LightGray;
                }
                // EotIn5
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[2] & 0x10) >> 4) != 0)
                {
                    textBoxEOTIn5.BackColor = Color.DarkGreen;
                }
                else
                {
                    textBoxEOTIn5.BackColor = Color.LightGray;
                }
                // EotIn6
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[2] & 0x40) >> 6) != 0)
                {
                    // EotIn6 is read from bit 6 (0x40), not bit 5.
                    textBoxEOTIn6.BackColor = Color.DarkGreen;
                }
                else
                {
                    textBoxEOTIn6.BackColor = Color.LightGray;
                }
                // EotIn7
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[2] & 0x80) >> 7) != 0)
                {
                    textBoxEOTIn7.BackColor = Color.DarkGreen;
                }
                else
                {
                    textBoxEOTIn7.BackColor = Color.LightGray;
                }
                // EotIn10
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[2] & 0x100) >> 8) != 0)
                {
                    // Bits 8, 9 and 10 of word 2 map to EotIn10, EotIn9 and EotIn8 in that
                    // reversed order.
                    textBoxEOTIn10.BackColor = Color.DarkGreen;
                }
                else
                {
                    textBoxEOTIn10.BackColor = Color.LightGray;
                }
                // EotIn9
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[2] & 0x200) >> 9) != 0)
                {
                    textBoxEOTIn9.BackColor = Color.DarkGreen;
                }
                else
                {
                    textBoxEOTIn9.BackColor = Color.LightGray;
                }
                // EotIn8
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[2] & 0x400) >> 10) != 0)
                {
                    textBoxEOTIn8.BackColor = Color.DarkGreen;
                }
                else
                {
                    textBoxEOTIn8.BackColor = Color.LightGray;
                }
                //D30
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[2] & 0x800) >> 11) != 0)
                {
                    // D30 through D34 take bits 11 through 15 of word 2 in ascending order.
                    D30Box.BackColor = Color.DarkGreen;
                }
                else
                {
                    D30Box.BackColor = Color.LightGray;
                }
                //D31
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[2] & 0x1000) >> 12) != 0)
                {
                    D31Box.BackColor = Color.DarkGreen;
                }
                else
                {
                    D31Box.BackColor = Color.LightGray;
                }
                //D32
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[2] & 0x2000) >> 13) != 0)
                {
                    D32Box.BackColor = Color.DarkGreen;
                }
                else
                {
                    D32Box.BackColor = Color.LightGray;
                }
                //D33
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[2] & 0x4000) >> 14) != 0)
                {
                    D33Box.BackColor = Color.DarkGreen;
                }
                else
                {
                    D33Box.BackColor = Color.LightGray;
                }
                //D34
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[2] & 0x8000) >> 15) != 0)
                {
                    D34Box.BackColor = Color.DarkGreen;
                }
                else
                {
                    D34Box.BackColor = Color.LightGray;
                }

                // D35
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[3] & 0x01) >> 0) != 0)
                {
                    // Only bits 0 and 1 of word 3 are read, for D35 and D36.
                    D35Box.BackColor = Color.DarkGreen;
                }
                else
                {
                    D35Box.BackColor = Color.LightGray;
                }
                // D36
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[3] & 0x02) >> 1) != 0)
                {
                    D36Box.BackColor = Color.DarkGreen;
                }
                else
                {
                    D36Box.BackColor = Color.LightGray;
                }
            }
            else
            {
                // Once the database defines digital signals, the fixed box mapping above no longer
                // applies, and the values are set by the database-driven routine.
                SetDigitalIOValuesFromRDU();
            }

        }



        /// <summary>
        /// Asks for two separate Yes confirmations, one for clearing RDU data and one for the long
        /// sync time. Only if both are accepted does it push byte value 69 into
        /// nforceMsging.MsgBuf; a No at either prompt sends nothing.
        /// </summary>
        private void button30_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("All RDU data will be cleared and Synchronized with the NCorder. Do you wish to continue?",
                "RDU Log Data", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                if (MessageBox.Show("RDU Synch can take up to 10 hours\nNCorder will not record data during this period, the locomotive should not be in operation during the synch\nAre you sure you wish to continue",
                   "RDU Log Data", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    nforceMsging.PushIntoBuffer((byte)69, nforceMsging.MsgBuf);
                }
            }
        }
        /// <summary>
        /// Returns the form to its idle state after a recording is cut short. It zeroes
        /// RtdRxDescTimer, puts timer7 back on the real-time update interval, stops the comm timers
        /// and resets the record controls. An error message and the file close happen only while a
        /// recording file is open.
        /// </summary>
        private void ShutDownRecording(int message)
        {
            RtdRxDescTimer = 0;
            timer7.Interval = NCORDER_REAL_TIME_UPDATE_INTERVAL;
            DisableCommTimers();

            RecordBtn.Enabled = true;
            ReserverdRadioBtn.Checked = true;
            StartRtdBtn.Text = "Start";

            if (fs != null)
            {
                // message selects the text: 0 for missing rtd descriptions, 1 for a clock error, 2
                // for a file open failure. Any other value shows no box, but the file is still
                // closed.
                if (message == 0)
                    System.Windows.Forms.MessageBox.Show("Not all rtd descriptions received, please restart test", "Recording", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                else if (message == 1)
                    System.Windows.Forms.MessageBox.Show("Real time clock error, please restart test", "Recording", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                else if (message == 2)
                    System.Windows.Forms.MessageBox.Show("File Open Failure", "Recording", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);

                // fs is cleared after closing, so a second call skips the dialog and the close.
                fhandle.Close(fs);
                fs = null;
            }
        }
        private void button11_Click(object sender, EventArgs e)
        {
        }


        // Call to update form changes based on English/Metric.
        public void UpdateDisplayText(bool metric, byte pressUnits)
        {
            // The speed, wheel and distance labels are relabelled only when speed does not come
            // from the database. The pressure labels below are set either way.
            if (!m_bSpeedExistsInDatabase)
            {
                if (metric == true)
                {
                    labelSpeed.Text = "Speed (KPH)";
                    label104.Text = "Wheel Dia (mm)";
                    labelDistance.Text = "Distance (km)";
                    // wheelDia is in tenths of an inch. The metric branch multiplies by 2.54 to
                    // give millimetres and the imperial branch divides by 10 to give inches, so
                    // 330 shows as 838.2 mm or 33 in.
                    EventWheelDiaBox.Text = (((float)nforceMsging.EvrThresholds.wheelDia) * 2.54).ToString();
                }
                else
                {
                    labelSpeed.Text = "Speed (MPH)";
                    label104.Text = "Wheel Dia (in)";
                    labelDistance.Text = "Distance (mi)";
                    EventWheelDiaBox.Text = (nforceMsging.EvrThresholds.wheelDia / 10.0f).ToString();
                }
            }
 
            // pressUnits 1 selects kPa, and every other value falls back to psig. The real-time
            // graph's Y-axis label is switched along with the text labels.
            if (pressUnits == 1)
            {
                labelAnaIn1.Text = "Brake Cylinder (kPa)";
                labelAnaIn2.Text = "Brake Pipe (kPa)";
                RdpRtGraph.PeString.YAxisLabel = "kPa";
                EOTBPLabel.Text = "BP Pressure (kpa)";
            }
            else
            {
                labelAnaIn1.Text = "Brake Cylinder (psig)";
                labelAnaIn2.Text = "Brake Pipe (psig)";
                RdpRtGraph.PeString.YAxisLabel = "psig";
                EOTBPLabel.Text = "BP Pressure (psi)";
            }
        }

        // Unified all of the different faults into one function:
        // Loop through the list and build the fault text; only change the vector according to which fault array we read it out of...
        private bool PopulateFaults(ushort iVal_, List<cNCorderFaultArrayRecord> lst_)
        {
            // Walks the 16 bits of iVal_, and for each set bit i adds lst_[i].sDesc to the fault
            // list box. It returns whether any bit was set, so 0x0005 adds entries 0 and 2 and
            // returns true, and 0 adds nothing and returns false. lst_ must hold an entry at every
            // index whose bit can be set. The list box is not cleared here; the caller clears it.
            bool bEncounteredFault = false;
            for (int i = 0; i < 16; i++)
            {
                if (((iVal_ >> i) & 0x0001) == 1)
                {
                    bEncounteredFault = true;
                    EvrFaultListBox.Items.Add(lst_[i].sDesc);
                }
            }
            return bEncounteredFault;
        }

        /// <summary>
        /// Fills Analog[] from the real-time data block. With database analog signals the first
        /// MAX_ANALOG_INPUT_WIDGETS raw values are copied one-to-one. Otherwise a fixed layout is
        /// built: channels 1, 2, 3, 5 and 9 are divided by 10 (dspAnaIn[1] = 853 becomes 85.3),
        /// slots 11 and 12 hold the two fault words, and slots 14 and 15 hold speed and distance.
        /// </summary>
        public void UpdateRtdAnalog()
        {
            // Shoehorn the data from nforceMsging.cs into the 'analog[]' form1 buffer...
            int i;

            if (m_lstAnalogInputSignals.Count > 0)            
            {                
                for (i = 0; i < MAX_ANALOG_INPUT_WIDGETS ; i++ )
                {
                    Analog[i] = nforceMsging.Nforce.rtd.dspAnaIn[i];
               
                }
            }
            else
            {
                Analog[0] = nforceMsging.Nforce.rtd.dspAnaIn[0];
                Analog[1] = (float)(((double)(nforceMsging.Nforce.rtd.dspAnaIn[1])) / 10.0);
                Analog[2] = (float)(((double)(nforceMsging.Nforce.rtd.dspAnaIn[2])) / 10.0);
                Analog[3] = (float)(((double)(nforceMsging.Nforce.rtd.dspAnaIn[3])) / 10.0);
                Analog[4] = nforceMsging.Nforce.rtd.dspAnaIn[4];
                Analog[5] = (float)(((double)(nforceMsging.Nforce.rtd.dspAnaIn[5])) / 10.0);
                Analog[6] = nforceMsging.Nforce.rtd.dspAnaIn[6];
                Analog[7] = nforceMsging.Nforce.rtd.dspAnaIn[7];
                Analog[8] = nforceMsging.Nforce.rtd.dspAnaIn[8];

                // For major version 249, slots 9 and 10 and slot 13 are zeroed instead of read
                // from the device.
                if (NcorderMajorVersion == 249)
                {
                    Analog[9] = 0;
                    Analog[10] = 0;
                }
                else
                {
                    Analog[9] = (float)(((double)(nforceMsging.Nforce.rtd.dspAnaIn[9])) / 10.0);
                    Analog[10] = nforceMsging.Nforce.rtd.dspAnaIn[10];
                }

                // The list is cleared once before both fault words are added, so it shows only the
                // current faults. "No Faults" is added only when neither word has a bit set.
                EvrFaultListBox.Items.Clear();
                Analog[11] = nforceMsging.Nforce.rtd.dspAnaIn[11];
                // The fault word is cast to ushort, and its 16 bits index m_lstFaultArray1. The
                // raw value stays in Analog[11] and is later shown in hex by UpdateDisplayData.
                bool bFlt1 = PopulateFaults((ushort)nforceMsging.Nforce.rtd.dspAnaIn[11], m_lstFaultArray1);
                Analog[12] = nforceMsging.Nforce.rtd.dspAnaIn[12];
                bool bFlt2 = PopulateFaults((ushort)nforceMsging.Nforce.rtd.dspAnaIn[12], m_lstFaultArray2);
                if(bFlt1 == false && bFlt2 == false)
                    EvrFaultListBox.Items.Add("No Faults");

                if (NcorderMajorVersion == 249)
                {
                    Analog[13] = 0;
                }
                else
                {
                    // Slot 13 is filled from dspAnaIn[16], not dspAnaIn[13].
                    Analog[13] = nforceMsging.Nforce.rtd.dspAnaIn[16];
                }

                // Speed comes from dspSpdIn[0] and distance from systemMessages[2], both in
                // tenths. For example, 653 becomes 65.3. UpdateDisplayData reads them from slots
                // 14 and 15.
                Analog[14] = (float)(((double)(nforceMsging.Nforce.rtd.dspSpdIn[0])) / 10.0);
                Analog[15] = (float)(((double)(nforceMsging.Nforce.rtd.systemMessages[2])) / 10.0);
            }
        }
        /// <summary>
        /// Copies the 16 analog values of the first event recorder frame into Analog[0..15]
        /// unchanged. Unlike UpdateRtdAnalog it applies no divide-by-10 scaling and does not touch
        /// the fault list.
        /// </summary>
        public void UpdateEvrAnalog()
        {
            Analog[0] = nforceMsging.EventRecorder.EventRecorderData.fra[0].analogArray[0];
            Analog[1] = nforceMsging.EventRecorder.EventRecorderData.fra[0].analogArray[1];
            Analog[2] = nforceMsging.EventRecorder.EventRecorderData.fra[0].analogArray[2];
            Analog[3] = nforceMsging.EventRecorder.EventRecorderData.fra[0].analogArray[3];
            Analog[4] = nforceMsging.EventRecorder.EventRecorderData.fra[0].analogArray[4];
            Analog[5] = nforceMsging.EventRecorder.EventRecorderData.fra[0].analogArray[5];
            Analog[6] = nforceMsging.EventRecorder.EventRecorderData.fra[0].analogArray[6];
            Analog[7] = nforceMsging.EventRecorder.EventRecorderData.fra[0].analogArray[7];
            Analog[8] = nforceMsging.EventRecorder.EventRecorderData.fra[0].analogArray[8];
            Analog[9] = nforceMsging.EventRecorder.EventRecorderData.fra[0].analogArray[9];
            Analog[10] = nforceMsging.EventRecorder.EventRecorderData.fra[0].analogArray[10];
            Analog[11] = nforceMsging.EventRecorder.EventRecorderData.fra[0].analogArray[11];
            Analog[12] = nforceMsging.EventRecorder.EventRecorderData.fra[0].analogArray[12];
            Analog[13] = nforceMsging.EventRecorder.EventRecorderData.fra[0].analogArray[13];
            Analog[14] = nforceMsging.EventRecorder.EventRecorderData.fra[0].analogArray[14];
            Analog[15] = nforceMsging.EventRecorder.EventRecorderData.fra[0].analogArray[15];
        }

        /// <summary>
        /// Returns the index of the first analog signal whose description, lower-cased and trimmed,
        /// is "brake cylinder" or "bc pres", so " BC Pres " matches. Returns -1 when the list is
        /// empty or nothing matches.
        /// </summary>
        private int GetBrakeCylinderAnalogIndex()
        {
            int index = -1;
            for (int i = 0; i < m_lstAnalogInputSignals.Count; i++)
            {
                string szName = m_lstAnalogInputSignals[i].sDesc;
                szName = szName.ToLower().Trim();
                if (szName == "brake cylinder" || szName == "bc pres")
                {
                    index = i;
                    break;
                }
            }
            return index;
        }


        /// <summary>
        /// Same search as the brake cylinder lookup, matching "brake pipe" or "bp pres" and
        /// returning -1 when there is no match.
        /// </summary>
        private int GetBrakePipeAnalogIndex()
        {
            int index = -1;
            for (int i = 0; i < m_lstAnalogInputSignals.Count; i++)
            {
                string szName = m_lstAnalogInputSignals[i].sDesc;
                szName = szName.ToLower().Trim();
                if (szName == "brake pipe" || szName == "bp pres")
                {
                    index = i;
                    break;
                }
            }
            return index;
        }



        /// <summary>
        /// Formats the current contents of Analog[] into the display boxes, so one of the
        /// Update*Analog methods has to fill the buffer first for fresh values. Slot 14 is speed
        /// and slot 15 is distance.
        /// </summary>
        public void UpdateDisplayData(bool metric)
        {
            // When speed comes from the database, the metric parameter is ignored. Distance is
            // converted only if the distance label already contains "km", so 12.5 becomes "20.11",
            // and speed is always shown as stored.
            if (m_bSpeedExistsInDatabase)
            {
                EventWheelDiaBox.Text = (nforceMsging.EvrThresholds.wheelDia / 10.0f).ToString();
                textBoxSpeed.Text = Analog[14].ToString();
                if(labelDistance.Text.ToLower().Contains("km") == true)   
                    DistanceBox.Text = (Analog[15] * 1.609).ToString("0.00");
                else
                    DistanceBox.Text = Analog[15].ToString("0.00");
            }
            else
            {
                if (metric == true)
                {
                    EventWheelDiaBox.Text = (((float)nforceMsging.EvrThresholds.wheelDia) * 2.54).ToString();
                    // 1.609 converts miles to kilometres: a speed of 60 shows "96.5" and a
                    // distance of 10 shows "16.09".
                    textBoxSpeed.Text = (Analog[14] * 1.609).ToString("0.0");
                    DistanceBox.Text = (Analog[15] * 1.609).ToString("0.00");
                 }
                else
                {
                    EventWheelDiaBox.Text = (nforceMsging.EvrThresholds.wheelDia / 10.0f).ToString();
                    textBoxSpeed.Text = Analog[14].ToString();
                    DistanceBox.Text = Analog[15].ToString("0.00");
                }
            }

            // Only colorize the analog input values if we are have not changed the database
            if (m_lstAnalogInputSignals.Count < 1)
            {
                // Fixed-layout display. Analog[1] goes to input box 2 and Analog[2] to input box
                // 1. With EvrPressUnits 1 both are multiplied by 6.895, so 100 psi shows "689.5".
                if (EvrPressUnits == 1) //KPa,
                {
                    textBoxAnalogInput2.Text = (Analog[1] * 6.895).ToString("0.0"); //PSI to KPa conversion
                    textBoxAnalogInput1.Text = (Analog[2] * 6.895).ToString("0.0");

                    RdpRtGraph.PeString.YAxisLabel = "kPa";
                }
                else
                {
                    textBoxAnalogInput2.Text = (Analog[1]).ToString("0.0");
                    textBoxAnalogInput1.Text = (Analog[2]).ToString("0.0");

                    RdpRtGraph.PeString.YAxisLabel = "psig";
                }

                textBoxAnalogInput9.Text = Analog[0].ToString();
                textBoxAnalogInput10.Text = Analog[7].ToString();
                textBoxAnalogInput11.Text = Analog[8].ToString();

                // Input box 12 is written only when the NCorder version is 486, dividing
                // Analog[13] by 60, so 3600 shows "60.0". For other versions the box keeps its
                // previous text.
                if (m_iActualNCorderVersion == 486)
                {
                    textBoxAnalogInput12.Text = (Analog[13] / (60.0f)).ToString("0.0");
                }

                textBoxAnalogInput5.Text = Analog[3].ToString("0.0");
                textBoxAnalogInput6.Text = Analog[4].ToString("0.0");
                textBoxAnalogInput4.Text = (Analog[5]).ToString("0.0");

                // This box reads psAnaIn[0] straight from the real-time data, not from Analog[],
                // and shows "NA" while a chamber test runs.
                if (ChamberTestStart == false)
                    textBoxAnalogInput7.Text = nforceMsging.Nforce.rtd.psAnaIn[0].ToString("0.0");
                else
                    textBoxAnalogInput7.Text = "NA";


                // Analog[6] uses -1 to mean the EOT unit has no pressure and -2 to mean an error.
                // The group box is disabled only for -1; for -2 its enabled state is left as it
                // was. Valid readings re-enable it.
                if (Analog[6] == -1f)
                {
                    EotBpPressBox.Text = "NA";
                    groupBox16.Enabled = false;    // When EOT unit has no pressure, all values are shown NA
                }
                else if (Analog[6] == -2f)
                {
                    EotBpPressBox.Text = "Error";
                }
                else
                {
                    if (EvrPressUnits == 1)
                    {
                        // kPa conversion here uses 6.89 and prints the value without a fixed
                        // format.
                        EotBpPressBox.Text = (Analog[6] * 6.89).ToString();
                    }
                    else
                    {
                        EotBpPressBox.Text = Analog[6].ToString();
                    }

                    groupBox16.Enabled = true;
                }

                textBoxAnalogInput8.Text = Analog[9].ToString();

                // The two fault words are shown as unpadded hex with an "x" prefix: 5 shows "x5",
                // and 416 shows "x1A0".
                textBoxAnalogInput13.Text = String.Format("x{0:X}", (UInt16)(Analog[11]));
                textBoxAnalogInput14.Text = String.Format("x{0:X}", (UInt16)(Analog[12]));
            }
            else
            {
                // With database analog signals, the fixed box layout above is skipped and the
                // values are shown by the database-driven routine.
                UpdateAnalogSignalValues();
            }
        }
    }
}
