/*
 * Refreshes the on-screen signal indicators of the main form from the two data sets held by
 * nforceMsging: frame 0 of the event recorder data and the real-time data block (rtd).
 * UpdateRtdAnalog or UpdateEvrAnalog fills the shared Analog array, and UpdateDisplayData then
 * formats those values into text boxes, so a fill must run before each display pass. SetEvrColors
 * turns the bits of the event recorder digital words into green or grey boxes. When the configured
 * signal lists (m_lstDigitalInputSignals, m_lstAnalogInputSignals) hold entries, the fixed layouts
 * here are skipped and the work goes to SetDigitalIOValuesFromRDU or UpdateAnalogSignalValues. Two
 * more handlers ask twice before calling PushIntoBuffer with 69 and close an open recording file
 * with an error message.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Threading;
using System.Security;
using Gigasoft.ProEssentials.Enums;
using Gigasoft.ProEssentials;
using Microsoft.Win32;
using NALYSIS.DataAccessLayer;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Linq;


namespace NALYSIS.GUI
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Set digital input box colors based on the event recorder bits
        /// </summary>
        private void SetEvrColors()
        {
            // With vigilance disabled, the two labels show a fault notice instead of the timeout.
            // When the default digital layout is drawn below, the bit 11 test sets LeadTrailLabel
            // again, so in that case only VigTimeLeftLbl keeps the notice.
            if (VigEnabled == false)
            {
                LeadTrailLabel.Text = "Disabled due to faults";
                VigTimeLeftLbl.Text = "Check Fault List";
            }
            else
            {
                uint setting = 0;
                // The timeout comes from the first spare word of event recorder frame 0. It is
                // read fresh on every call.
                setting = nforceMsging.EventRecorder.EventRecorderData.fra[0].spare[0];

                LeadTrailLabel.Text = "LEAD";
                // This is unsigned integer division, so the remainder is dropped. For example, a
                // stored 305 becomes 30 and the label reads "Vigilance Timeout in 30 seconds".
                setting = setting / 10;
                VigTimeLeftLbl.Text = "Vigilance Timeout in " + setting.ToString() + " seconds";
            }

            // An empty digital signal list means no signal definitions are loaded, so the fixed
            // wiring below maps each bit of digArray[0..3] to a named box. Otherwise the else
            // branch hands the work to SetDigitalIOValuesFromRDU.
            if (m_lstDigitalInputSignals.Count < 1)
            {

                // Each test masks one bit of word 0. The right shift that follows does not change
                // the result, because any nonzero masked value stays nonzero after the shift.
                // Boxes are not in bit order: bit 5 (0x20) lights D7Box, bit 8 (0x100) lights
                // D6Box and bit 15 (0x8000) lights D9Box.
                if ((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[0] & 0x1) != 0)
                {
                    D1Box.BackColor = Color.DarkGreen;
                }
                else
                {
                    D1Box.BackColor = Color.LightGray;
                }
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[0] & 0x2) >> 1) != 0)
                {
                    D2Box.BackColor = Color.DarkGreen;
                }
                else
                {
                    D2Box.BackColor = Color.LightGray;

                }
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[0] & 0x4) >> 2) != 0)
                {
                    D3Box.BackColor = Color.DarkGreen;
                }
                else
                {
                    D3Box.BackColor = Color.LightGray;
                }
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[0] & 0x8) >> 3) != 0)
                {
                    D4Box.BackColor = Color.DarkGreen;
                }
                else
                {
                    D4Box.BackColor = Color.LightGray;
                }
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[0] & 0x10) >> 4) != 0)
                {
                    D5Box.BackColor = Color.DarkGreen;
                }
                else
                {
                    D5Box.BackColor = Color.LightGray;
                }
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[0] & 0x20) >> 5) != 0)
                {
                    D7Box.BackColor = Color.DarkGreen;
                }
                else
                {
                    D7Box.BackColor = Color.LightGray;
                }
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[0] & 0x40) >> 6) != 0)
                {
                    D8Box.BackColor = Color.DarkGreen;
                }
                else
                {
                    D8Box.BackColor = Color.LightGray;
                }
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[0] & 0x80) >> 7) != 0)
                {
                    D11Box.BackColor = Color.DarkGreen;
                }
                else
                {
                    D11Box.BackColor = Color.LightGray;
                }
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[0] & 0x100) >> 8) != 0)
                {
                    D6Box.BackColor = Color.DarkGreen;
                }
                else
                {
                    D6Box.BackColor = Color.LightGray;
                }
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[0] & 0x200) >> 9) != 0)
                {
                    D12Box.BackColor = Color.DarkGreen;
                }
                else
                {
                    D12Box.BackColor = Color.LightGray;
                }
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[0] & 0x400) >> 10) != 0)
                {
                    D15Box.BackColor = Color.DarkGreen;
                }
                else
                {
                    D15Box.BackColor = Color.LightGray;
                }
                // Bit 11 sets both NullifyBox and the lead/trail text. A set bit shows "TRAIL" and
                // a clear bit shows "LEAD", and this replaces whatever text the vigilance block
                // above wrote.
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[0] & 0x800) >> 11) != 0)
                {
                    NullifyBox.BackColor = Color.DarkGreen;
                    LeadTrailLabel.Text = "TRAIL";
                }
                else
                {
                    NullifyBox.BackColor = Color.LightGray;
                    LeadTrailLabel.Text = "LEAD";
                }
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[0] & 0x1000) >> 12) != 0)
                {
                    D10Box.BackColor = Color.DarkGreen;
                }
                else
                {
                    D10Box.BackColor = Color.LightGray;
                }
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[0] & 0x2000) >> 13) != 0)
                {
                    D16Box.BackColor = Color.DarkGreen;
                }
                else
                {
                    D16Box.BackColor = Color.LightGray;
                }
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[0] & 0x4000) >> 14) != 0)
                {
                    D14Box.BackColor = Color.DarkGreen;
                }
                else
                {
                    D14Box.BackColor = Color.LightGray;
                }
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[0] & 0x8000) >> 15) != 0)
                {
                    D9Box.BackColor = Color.DarkGreen;
                }
                else
                {
                    D9Box.BackColor = Color.LightGray;
                }
                // Word 1 carries the brake, horn and emergency inputs in bits 0 to 2, then D13 and
                // D21 to D29 in bits 3 to 12.
                if ((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[1] & 0x1) != 0)
                {
                    AutoBrakeBox.BackColor = Color.DarkGreen;
                }
                else
                {
                    AutoBrakeBox.BackColor = Color.LightGray;
                }
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[1] & 0x2) >> 1) != 0)
                {
                    HornBox.BackColor = Color.DarkGreen;
                }
                else
                {
                    HornBox.BackColor = Color.LightGray;
                }
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[1] & 0x4) >> 2) != 0)
                {
                    EngEmergBox.BackColor = Color.DarkGreen;
                }
                else
                {
                    EngEmergBox.BackColor = Color.LightGray;
                }
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[1] & 0x8) >> 3) != 0)
                {
                    D13Box.BackColor = Color.DarkGreen;
                }
                else
                {
                    D13Box.BackColor = Color.LightGray;
                }
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[1] & 0x10) >> 4) != 0)
                {
                    D21Box.BackColor = Color.DarkGreen;
                }
                else
                {
                    D21Box.BackColor = Color.LightGray;
                }
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[1] & 0x20) >> 5) != 0)
                {
                    D22Box.BackColor = Color.DarkGreen;
                }
                else
                {
                    D22Box.BackColor = Color.LightGray;
                }
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[1] & 0x40) >> 6) != 0)
                {
                    D23Box.BackColor = Color.DarkGreen;
                }
                else
                {
                    D23Box.BackColor = Color.LightGray;
                }
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[1] & 0x80) >> 7) != 0)
                {
                    D24Box.BackColor = Color.DarkGreen;
                }
                else
                {
                    D24Box.BackColor = Color.LightGray;
                }
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[1] & 0x100) >> 8) != 0)
                {
                    D25Box.BackColor = Color.DarkGreen;
                }
                else
                {
                    D25Box.BackColor = Color.LightGray;
                }
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[1] & 0x200) >> 9) != 0)
                {
                    D26Box.BackColor = Color.DarkGreen;
                }
                else
                {
                    D26Box.BackColor = Color.LightGray;
                }
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[1] & 0x400) >> 10) != 0)
                {
                    D27Box.BackColor = Color.DarkGreen;
                }
                else
                {
                    D27Box.BackColor = Color.LightGray;
                }
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[1] & 0x800) >> 11) != 0)
                {
                    D28Box.BackColor = Color.DarkGreen;
                }
                else
                {
                    D28Box.BackColor = Color.LightGray;
                }
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[1] & 0x1000) >> 12) != 0)
                {
                    D29Box.BackColor = Color.DarkGreen;
                }
                else
                {
                    D29Box.BackColor = Color.LightGray;
                }
                // The top three bits of word 1 drive the vigilance alerter, the vigilance buzzer
                // and the mag valve boxes, in that order.
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[1] & 0x2000) >> 13) != 0)
                {
                    VigilanceAlerterBox.BackColor = Color.DarkGreen;
                }
                else
                {
                    VigilanceAlerterBox.BackColor = Color.LightGray;
                }
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[1] & 0x4000) >> 14) != 0)
                {
                    VigilanceBuzzerBox.BackColor = Color.DarkGreen;
                }
                else
                {
                    VigilanceBuzzerBox.BackColor = Color.LightGray;
                }
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[1] & 0x8000) >> 15) != 0)
                {
                    MagValveBox.BackColor = Color.DarkGreen;
                }
                else
                {
                    MagValveBox.BackColor = Color.LightGray;
                }
                // The low bits of word 2 drive the EOT input boxes. The numbering is not in bit
                // order: bit 8 lights textBoxEOTIn10 and bit 10 lights textBoxEOTIn8.
                if ((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[2] & 0x1) != 0)
                {
                    textBoxEOTIn1.BackColor = Color.DarkGreen;
                }
                else
                {
                    textBoxEOTIn1.BackColor = Color.LightGray;
                }
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[2] & 0x2) >> 1) != 0)
                {
                    textBoxEOTIn2.BackColor = Color.DarkGreen;
                }
                else
                {
                    textBoxEOTIn2.BackColor = Color.LightGray;
                }
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[2] & 0x4) >> 2) != 0)
                {
                    textBoxEOTIn3.BackColor = Color.DarkGreen;
                }
                else
                {
                    textBoxEOTIn3.BackColor = Color.LightGray;
                }
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[2] & 0x8) >> 3) != 0)
                {
                    textBoxEOTIn4.BackColor = Color.DarkGreen;
                }
                else
                {
                    textBoxEOTIn4.BackColor = Color.LightGray;
                }
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[2] & 0x10) >> 4) != 0)
                {
                    textBoxEOTIn5.BackColor = Color.DarkGreen;
                }
                else
                {
                    textBoxEOTIn5.BackColor = Color.LightGray;
                }
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[2] & 0x40) >> 6) != 0)
                {
                    textBoxEOTIn6.BackColor = Color.DarkGreen;
                }
                else
                {
                    textBoxEOTIn6.BackColor = Color.LightGray;
                }
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[2] & 0x80) >> 7) != 0)
                {
                    textBoxEOTIn7.BackColor = Color.DarkGreen;
                }
                else
                {
                    textBoxEOTIn7.BackColor = Color.LightGray;
                }
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[2] & 0x100) >> 8) != 0)
                {
                    textBoxEOTIn10.BackColor = Color.DarkGreen;
                }
                else
                {
                    textBoxEOTIn10.BackColor = Color.LightGray;
                }
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[2] & 0x200) >> 9) != 0)
                {
                    textBoxEOTIn9.BackColor = Color.DarkGreen;
                }
                else
                {
                    textBoxEOTIn9.BackColor = Color.LightGray;
                }
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[2] & 0x400) >> 10) != 0)
                {
                    textBoxEOTIn8.BackColor = Color.DarkGreen;
                }
                else
                {
                    textBoxEOTIn8.BackColor = Color.LightGray;
                }
                // Bits 11 to 15 of word 2 drive D30Box to D34Box in order.
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[2] & 0x800) >> 11) != 0)
                {
                    D30Box.BackColor = Color.DarkGreen;
                }
                else
                {
                    D30Box.BackColor = Color.LightGray;
                }
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[2] & 0x1000) >> 12) != 0)
                {
                    D31Box.BackColor = Color.DarkGreen;
                }
                else
                {
                    D31Box.BackColor = Color.LightGray;
                }
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[2] & 0x2000) >> 13) != 0)
                {
                    D32Box.BackColor = Color.DarkGreen;
                }
                else
                {
                    D32Box.BackColor = Color.LightGray;
                }
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[2] & 0x4000) >> 14) != 0)
                {
                    D33Box.BackColor = Color.DarkGreen;
                }
                else
                {
                    D33Box.BackColor = Color.LightGray;
                }
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[2] & 0x8000) >> 15) != 0)
                {
                    D34Box.BackColor = Color.DarkGreen;
                }
                else
                {
                    D34Box.BackColor = Color.LightGray;
                }
                // Only bits 0 and 1 of word 3 are used, for D35Box and D36Box.
                if ((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[3] & 0x1) != 0)
                {
                    D35Box.BackColor = Color.DarkGreen;
                }
                else
                {
                    D35Box.BackColor = Color.LightGray;
                }
                if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[3] & 0x2) >> 1) != 0)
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
                // Configured digital signal definitions replace the whole fixed bit-to-box mapping
                // above.
                SetDigitalIOValuesFromRDU();
            }
        }

        private void button30_Click(object sender, EventArgs e)
        {
            // The first dialog warns that RDU data will be cleared before any command is sent.
            DialogResult results = MessageBox.Show("All RDU data will be cleared and Synchronized with the NCorder. Do you wish to continue?"
                , "RDU Log Data", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);

            if (results == System.Windows.Forms.DialogResult.Yes)
            {
                // The second warning appears only after a Yes to the first, and it overwrites
                // results with the new answer.
                results = MessageBox.Show("RDU Synch can take up to 10 hours\nNCorder will not record data during this period, the locomotive should not be in operation during the synch\nAre you sure you wish to continue"
                , "RDU Log Data", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
            }

            // The push happens only when both dialogs return Yes. A No at the first dialog leaves
            // results at No, so the second dialog is skipped and so is this call.
            if (results == DialogResult.Yes)
            {
                nforceMsging.PushIntoBuffer(69,
                nforceMsging.MsgBuf);
            }
        }

        /// <summary>
        /// Stops recording and returns the controls to their idle state. The message argument picks
        /// the error text shown: 0 for missing rtd descriptions, 1 for a clock error, 2 for a file
        /// open failure. Any other value closes the file with no message.
        /// </summary>
        private void ShutDownRecording(int message)
        {
            RtdRxDescTimer = 0;
            timer7.Interval = 500;

            // The counter and timer interval are reset and the comm timers are disabled before the
            // file is closed. This keeps timer work from running on a recording that is being torn
            // down.
            DisableCommTimers();
            RecordBtn.Enabled = true;
            ReserverdRadioBtn.Checked = true;
            StartRtdBtn.Text = "Start";

            // Error messages appear only when a recording file is open. A call with fs already
            // null just resets the controls.
            if (fs != null)
            {
                if (0 == message) MessageBox.Show("Not all rtd descriptions received, please restart test", "Recording", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else if (1 == message) MessageBox.Show("Real time clock error, please restart test", "Recording", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else if (2 == message) MessageBox.Show("File Open Failure", "Recording", MessageBoxButtons.OK, MessageBoxIcon.Error);
                fhandle.Close(fs);
                // Clearing fs after the close makes a repeated shutdown skip both the message and
                // the second close.
                fs = null;
            }
        }

        private void button11_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Sets the unit labels, the wheel diameter text and the pressure labels for the chosen
        /// units. WheelDiamResolution is the divisor applied to the stored wheelDia, and it decides
        /// how many decimals are shown.
        /// </summary>
        public void UpdateDisplayText(bool metric, byte pressUnits)
        {
            // When speed comes from the database, the labels are left as they are. The unit is
            // read back from label104, so whatever an earlier metric or imperial pass wrote there
            // decides between mm and inches.
            if (m_bSpeedExistsInDatabase)
            {
                if (WheelDiamResolution == 10)
                {
                    if (label104.Text.ToLower().Contains("mm"))
                    {
                        // Example: wheelDia 420 with resolution 10 gives 420*25.4/10 = 1066.8,
                        // which shows as "1067". Without the "mm" label the same value shows as
                        // "42.0".
                        EventWheelDiaBox.Text = ((float)(nforceMsging.EvrThresholds.wheelDia * 25.4f / WheelDiamResolution)).ToString("0");
                    }
                    else
                    {
                        EventWheelDiaBox.Text = (nforceMsging.EvrThresholds.wheelDia / (float)WheelDiamResolution).ToString("0.0");
                    }
                }
                else
                {
                    if (label104.Text.ToLower().Contains("mm"))
                    {
                        EventWheelDiaBox.Text = ((float)(nforceMsging.EvrThresholds.wheelDia * 25.4f / WheelDiamResolution)).ToString("0.0");                        
                    }
                    else
                    {
                        // Example: wheelDia 42000 with resolution 1000 gives "42.000" in inches.
                        // With the "mm" label it gives 42000*25.4/1000 = 1066.8, shown as
                        // "1066.8".
                        EventWheelDiaBox.Text = ((float)(nforceMsging.EvrThresholds.wheelDia / (float)WheelDiamResolution)).ToString("0.000");
                    }
                }                
                                
            }

            else if (metric)
            {
                // The metric branch rewrites all three unit labels first, so a later
                // database-speed pass finds "mm" in label104.
                labelSpeed.Text = "Speed (KPH)";
                label104.Text = "Wheel Dia (mm)";
                labelDistance.Text = "Distance (km)";

                if (WheelDiamResolution == 10)
                {
                    // Here the arithmetic runs in double because 25.4 has no f suffix, and the
                    // result is then cast to float. A resolution of 10 rounds to whole
                    // millimetres.
                    EventWheelDiaBox.Text = ((float)(nforceMsging.EvrThresholds.wheelDia * 25.4 / WheelDiamResolution)).ToString("0");                       
                }
                else
                {                                            
                    EventWheelDiaBox.Text = ((float)(nforceMsging.EvrThresholds.wheelDia * 25.4 / WheelDiamResolution)).ToString("0.0");
                }                
            }

            else
            {
                labelSpeed.Text = "Speed (MPH)";
                label104.Text = "Wheel Dia (in)";
                labelDistance.Text = "Distance (mi)";
                // A resolution of 1000 shows three decimals. Any other resolution shows one.
                if (WheelDiamResolution == 1000)
                {                    
                    EventWheelDiaBox.Text = ((float)nforceMsging.EvrThresholds.wheelDia / WheelDiamResolution).ToString("0.000"); 
                }
                else
                {
                        EventWheelDiaBox.Text = ((float)nforceMsging.EvrThresholds.wheelDia / WheelDiamResolution).ToString("0.0");
                }
            }

            // Only labels and the graph's Y axis caption change here. The conversion of the values
            // themselves happens in UpdateDisplayData.
            if (pressUnits == 1)//kpa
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

        /// <summary>
        /// Scans all 16 bits of iVal_. For each set bit it adds the description at the same index
        /// of lst_ to EvrFaultListBox, and it returns true if at least one bit was set. lst_ must
        /// have an entry for every bit that can be set, or indexing it throws.
        /// </summary>
        private bool PopulateFaults(ushort iVal_, List<NALYSIS.DataAccessLayer.cNCorderFaultArrayRecord> lst_)
        {
            bool bNoFaultsms1 = false;

            for (int iCount = 0; iCount < 16; iCount++)
            {
                // Example: iVal_ 0x0005 adds lst_[0].sDesc and lst_[2].sDesc and returns true. An
                // iVal_ of 0 adds nothing and returns false.
                if (((iVal_ >> iCount) & 0x1) == 1)
                {
                    bNoFaultsms1 = true;
                    EvrFaultListBox.Items.Add(lst_[iCount].sDesc);
                }
            }

            return bNoFaultsms1;
        }

        /// <summary>
        /// Copies the real-time analog inputs into the shared Analog array, which UpdateDisplayData
        /// reads later.
        /// </summary>
        public void UpdateRtdAnalog()
        {
            int iCount = 0;

            // With configured signal definitions, the first MAX_ANALOG_INPUT_WIDGETS raw values
            // are copied unscaled, and scaling is left to UpdateAnalogSignalValues.
            if (m_lstAnalogInputSignals.Count > 0) // we're displaying the signal definitions
            {
                for (iCount = 0; iCount < MAX_ANALOG_INPUT_WIDGETS; iCount++)
                {
                    this.Analog[iCount] = (float)nforceMsging.Nforce.rtd.dspAnaIn[iCount];
                }
            }
            else // we're displaying the default signal definitions defined in this class
            {
                this.Analog[0] = (float)nforceMsging.Nforce.rtd.dspAnaIn[0];
                // Inputs 1, 2, 3, 5 and 9 arrive in tenths and are divided by 10. For example, a
                // raw 725 becomes 72.5.
                this.Analog[1] = (float)nforceMsging.Nforce.rtd.dspAnaIn[1] / 10;
                this.Analog[2] = (float)nforceMsging.Nforce.rtd.dspAnaIn[2] / 10;
                this.Analog[3] = (float)nforceMsging.Nforce.rtd.dspAnaIn[3] / 10;
                this.Analog[4] = (float)nforceMsging.Nforce.rtd.dspAnaIn[4];
                this.Analog[5] = (float)nforceMsging.Nforce.rtd.dspAnaIn[5] / 10;
                this.Analog[6] = nforceMsging.Nforce.rtd.dspAnaIn[6];
                this.Analog[7] = nforceMsging.Nforce.rtd.dspAnaIn[7];
                this.Analog[8] = nforceMsging.Nforce.rtd.dspAnaIn[8];

                // For this major version, slots 9, 10 and 13 are forced to 0 rather than read.
                if (NcorderMajorVersion == 0xF9)
                {
                    this.Analog[9] = 0;
                    this.Analog[10] = 0;
                }
                else
                {
                    this.Analog[9] = (float)nforceMsging.Nforce.rtd.dspAnaIn[9] / 10;
                    this.Analog[10] = (float)nforceMsging.Nforce.rtd.dspAnaIn[10];
                }

                // The list is cleared once here, before both fault words append to it, so faults
                // from word 11 and word 12 accumulate in one list.
                EvrFaultListBox.Items.Clear();
                this.Analog[11] = nforceMsging.Nforce.rtd.dspAnaIn[11];
                bool bNoFaults = PopulateFaults((ushort)nforceMsging.Nforce.rtd.dspAnaIn[11], m_lstFaultArray1);



                this.Analog[12] = nforceMsging.Nforce.rtd.dspAnaIn[12];
                bool bNoFaults1 = PopulateFaults((ushort)nforceMsging.Nforce.rtd.dspAnaIn[12], m_lstFaultArray2);

                // Each flag is true when its word had any bit set. "No Faults" is added only when
                // both fault words are zero.
                if ((!bNoFaults) && (!bNoFaults1))
                {
                    EvrFaultListBox.Items.Add("No Faults");
                }


                if (NcorderMajorVersion == 0xF9)
                {
                    this.Analog[13] = 0;
                }
                else
                {
                    // Slot 13 is filled from input 16, not input 13.
                    this.Analog[13] = nforceMsging.Nforce.rtd.dspAnaIn[16];
                }

                // Speed and distance arrive in tenths. Dividing by 10.0 runs in double before the
                // cast to float, so a raw 305 becomes 30.5.
                this.Analog[14] = (float)(nforceMsging.Nforce.rtd.dspSpdIn[0] / 10.0);
                this.Analog[15] = (float)(nforceMsging.Nforce.rtd.systemMessages[2] / 10.0);
            }
        }

        /// <summary>
        /// Loads the 16 analog values of event recorder frame 0 into the shared Analog array as
        /// they are. No tenths scaling, version check or fault list update is applied here, unlike
        /// UpdateRtdAnalog.
        /// </summary>
        public void UpdateEvrAnalog()
        {            
           this.Analog[0] = (float)nforceMsging.EventRecorder.EventRecorderData.fra[0].analogArray[0];
           this.Analog[1] = (float)nforceMsging.EventRecorder.EventRecorderData.fra[0].analogArray[1];
           this.Analog[2] = (float)nforceMsging.EventRecorder.EventRecorderData.fra[0].analogArray[2];
           this.Analog[3] = (float)nforceMsging.EventRecorder.EventRecorderData.fra[0].analogArray[3];
           this.Analog[4] = (float)nforceMsging.EventRecorder.EventRecorderData.fra[0].analogArray[4];
           this.Analog[5] = (float)nforceMsging.EventRecorder.EventRecorderData.fra[0].analogArray[5];
           this.Analog[6] = (float)nforceMsging.EventRecorder.EventRecorderData.fra[0].analogArray[6];
           this.Analog[7] = (float)nforceMsging.EventRecorder.EventRecorderData.fra[0].analogArray[7];
           this.Analog[8] = (float)nforceMsging.EventRecorder.EventRecorderData.fra[0].analogArray[8];
           this.Analog[9] = (float)nforceMsging.EventRecorder.EventRecorderData.fra[0].analogArray[9];
           this.Analog[10] = (float)nforceMsging.EventRecorder.EventRecorderData.fra[0].analogArray[10];
           this.Analog[11] = (float)nforceMsging.EventRecorder.EventRecorderData.fra[0].analogArray[11];
           this.Analog[12] = (float)nforceMsging.EventRecorder.EventRecorderData.fra[0].analogArray[12];
           this.Analog[13] = (float)nforceMsging.EventRecorder.EventRecorderData.fra[0].analogArray[13];
           this.Analog[14] = (float)nforceMsging.EventRecorder.EventRecorderData.fra[0].analogArray[14];
           this.Analog[15] = (float)nforceMsging.EventRecorder.EventRecorderData.fra[0].analogArray[15];
        }

        ///////////////////////////////////////////////////////
        // Get Brake Cylinder index
        ///////////////////////////////////////////////////////
        private int GetBrakeCylinderAnalogIndex()
        {
            // Returns the index of the first configured analog signal whose trimmed, lower-cased
            // description is "brake cylinder" or "bc pres". It returns -1 when no entry matches,
            // including when the list is empty.
            int iResult = -1;
            for (int iIdx = 0; iIdx < this.m_lstAnalogInputSignals.Count; iIdx++)
            {
                string sTemp = this.m_lstAnalogInputSignals[iIdx].sDesc;
                // A null sDesc would throw at ToLower, so every entry in the list needs a
                // description.
                sTemp = sTemp.ToLower().Trim();
                if (sTemp == "brake cylinder" || sTemp == "bc pres")
                {
                    iResult = iIdx;
                    break;
                }
            }
            return iResult;
        }

        private int GetBrakePipeAnalogIndex()
        {
            // Works like the brake cylinder lookup, matching "brake pipe" or "bp pres" and
            // returning -1 when there is no match.
            int iResult = -1;
            for (int iIdx = 0; iIdx < this.m_lstAnalogInputSignals.Count; iIdx++)
            {
                string sTemp = this.m_lstAnalogInputSignals[iIdx].sDesc;
                sTemp = sTemp.ToLower().Trim();
                if (sTemp == "brake pipe" || sTemp == "bp pres")
                {
                    iResult = iIdx;
                    break;
                }
            }
            return iResult;
        }


        /// <summary>
        /// Writes the Analog values filled by UpdateRtdAnalog or UpdateEvrAnalog into the text
        /// boxes, converting speed, distance, wheel diameter and pressure to the chosen units.
        /// </summary>
        public void UpdateDisplayData(bool metric, byte bytePressUnits_)
        {

            // With speed from the database, the wheel diameter unit follows label104, as in
            // UpdateDisplayText. Speed and distance are shown with no unit conversion.
            if (m_bSpeedExistsInDatabase)
            {
                if (WheelDiamResolution == 10)
                {
                    if (label104.Text.ToLower().Contains("mm"))
                    {
                        EventWheelDiaBox.Text = ((float)(nforceMsging.EvrThresholds.wheelDia * 25.4f / WheelDiamResolution)).ToString("0");
                    }
                    else
                    {
                        EventWheelDiaBox.Text = (nforceMsging.EvrThresholds.wheelDia / (float)WheelDiamResolution).ToString("0.0");
                    }
                }
                else
                {
                    if (label104.Text.ToLower().Contains("mm"))
                    {
                        EventWheelDiaBox.Text = ((float)(nforceMsging.EvrThresholds.wheelDia * 25.4f / WheelDiamResolution)).ToString("0.0");
                    }
                    else
                    {
                        EventWheelDiaBox.Text = ((float)(nforceMsging.EvrThresholds.wheelDia / (float)WheelDiamResolution)).ToString("0.000");
                    }
                }


                textBoxSpeed.Text = Analog[14].ToString();
                DistanceBox.Text = Analog[15].ToString("0.00");
            }

            else if (metric)
            {
                labelSpeed.Text = "Speed (KPH)";
                label104.Text = "Wheel Dia (mm)";
                labelDistance.Text = "Distance (km)";

                // The decimal choice is the reverse of the test in UpdateDisplayText, but the
                // results match: a resolution of 1000 gives one decimal of millimetres and any
                // other resolution gives whole millimetres.
                if (WheelDiamResolution == 1000)
                {
                    EventWheelDiaBox.Text = ((float)nforceMsging.EvrThresholds.wheelDia * 25.4 / WheelDiamResolution).ToString("0.0");
                }
                else
                {
                    EventWheelDiaBox.Text = ((float)nforceMsging.EvrThresholds.wheelDia * 25.4 / WheelDiamResolution).ToString("0");
                }

                // Speed and distance are multiplied by 1.609. For example, 30.0 becomes "48.3".
                textBoxSpeed.Text = (Analog[14]*1.609).ToString("0.0");
                DistanceBox.Text = (Analog[15]*1.609).ToString("0.00");
            }

            else
            {
                labelSpeed.Text = "Speed (MPH)";
                label104.Text = "Wheel Dia (in)";
                labelDistance.Text = "Distance (mi)";

                // In the imperial branch the wheel diameter uses default float formatting, so
                // 420/10 shows as "42" and not "42.0".
                EventWheelDiaBox.Text = ((float)nforceMsging.EvrThresholds.wheelDia / (float)WheelDiamResolution).ToString() ;

                textBoxSpeed.Text = Analog[14].ToString();
                DistanceBox.Text = Analog[15].ToString("0.00");
            }


            // The fixed box layout below applies only when no analog signal definitions are
            // loaded. The else branch hands the work to UpdateAnalogSignalValues.
            if (m_lstAnalogInputSignals.Count < 1)
            {
                if (bytePressUnits_ == 1)//kpa
                {
                    // For kPa, psi values are multiplied by 6.895, so 72.5 shows as "499.9". Note
                    // that Analog[1] goes to textBoxAnalogInput2 and Analog[2] goes to
                    // textBoxAnalogInput1.
                    textBoxAnalogInput2.Text = (Analog[1] * 6.895).ToString("0.0");
                    textBoxAnalogInput1.Text = (Analog[2] * 6.895).ToString("0.0");
                    RdpRtGraph.PeString.YAxisLabel = "kPa";
                }

                else
                {
                    textBoxAnalogInput2.Text = Analog[1].ToString("0.0");
                    textBoxAnalogInput1.Text = Analog[2].ToString("0.0");
                    RdpRtGraph.PeString.YAxisLabel = "psig";
                }
                textBoxAnalogInput9.Text = Analog[0].ToString();
                textBoxAnalogInput10.Text = Analog[7].ToString();
                textBoxAnalogInput11.Text = Analog[8].ToString();

                // textBoxAnalogInput12 is updated only for this version value and keeps its old
                // text otherwise. Analog[13] is divided by 60, so 3600 shows as "60.0".
                if (m_iActualNCorderVersion == 486)
                {
                    textBoxAnalogInput12.Text = (Analog[13] / 60.0f).ToString("0.0");
                }
                textBoxAnalogInput5.Text = Analog[3].ToString("0.0");
                textBoxAnalogInput6.Text = Analog[4].ToString("0.0");
                textBoxAnalogInput4.Text = Analog[5].ToString("0.0");


                // While a chamber test runs, input 7 shows "NA" instead of the first psAnaIn
                // value.
                if (!ChamberTestStart)
                {
                    textBoxAnalogInput7.Text = nforceMsging.Nforce.rtd.psAnaIn[0].ToString("0.0");
                }
                else
                {
                    textBoxAnalogInput7.Text = "NA";
                }

                // Analog[6] uses two exact marker values. A value of -1 shows "NA" and disables
                // groupBox16, while -2 shows "Error" and leaves groupBox16 as it was. Any other
                // value is shown and enables the group.
                if (Analog[6] == -1.0)
                {
                    EotBpPressBox.Text = "NA";
                    groupBox16.Enabled = false;
                }
                else if (Analog[6] == -2.0)
                {
                    EotBpPressBox.Text = "Error";
                }
                else
                {
                    if (bytePressUnits_ == 1)//kpa
                    {
                        // This path uses a factor of 6.89 with default formatting, so 90 psi shows
                        // as "620.1".
                        EotBpPressBox.Text = (Analog[6] * 6.89).ToString();
                    }
                    else
                    {
                        EotBpPressBox.Text = Analog[6].ToString();
                    }
                    groupBox16.Enabled = true;
                }

                textBoxAnalogInput8.Text = Analog[9].ToString();
                // The fault words are shown in hex after a cast to ushort. For example, 5 shows as
                // "x5" and 4096 shows as "x1000".
                textBoxAnalogInput13.Text = String.Format("x{0:X}", (ushort)Analog[11]);
                textBoxAnalogInput14.Text = String.Format("x{0:X}", (ushort)Analog[12]);
            }

            else
            {
                // UpdateAnalogSignalValues gets the pressure unit byte so it can apply the same
                // unit choice to the configured signals.
                UpdateAnalogSignalValues(bytePressUnits_);
            }
        }
    }
}
