/*
 * Main MDI window of the program: a launcher group box picks one application, then a shared menu
 * bar drives a single terminal child form (childForm) and, when it is open, a plot window
 * (plotForm). A launcher button sets ApplicationSelect and hides the menu items that do not fit
 * that application. It then calls button38_Click, which prepares childForm and starts timer1. The
 * first tick attaches and shows the child and runs the licence and commport flow. Most Set and
 * Options items open a Form2 dialog on childForm after setting childForm.PanelSelect. Download
 * items open a log or .bli file and then send a command or queue a message through
 * childForm.nforceMsging.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.IO;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using NALYSIS;
using NALYSIS.FileIO;
using NALYSIS.GUI;

namespace NALYSIS
{
    public partial class MdiParentForm : Form
    {
        /// <summary>
        /// Guards against opening a second DiagnosticForm; set when one opens and cleared only
        /// through DiagnosticFormClose.
        /// </summary>
        public bool DiagnosticFormIsOpen;
        /// <summary>
        /// Built with the form and replaced only in terminalToolStripMenuItem_Click once its
        /// MainChildFormIsOpen flag reads false, so every handler here works on the current
        /// instance through this field.
        /// </summary>
        private NALYSIS.GUI.Form1 childForm = new NALYSIS.GUI.Form1();
        /// <summary>
        /// One finder/calculation dialog reused by the Find, Fuel Estimate and Duty Cycle items, so
        /// values left in FindParameters, CalcRange or FuelEstimateUsage from one use are still
        /// there when the next use starts, until it clears or repopulates them.
        /// </summary>
        private NcorderPanelForm NcorderPanel = new NcorderPanelForm();
        /// <summary>
        /// Placeholder built with no terminal form so that PlotFormIsOpen can be read before any
        /// plot window exists; plotToolStripMenuItem_Click replaces it with one built on childForm.
        /// </summary>
        private PlotForm plotForm = new PlotForm(null);
        /// <summary>
        /// Wheel diameter last chosen in the plot's Wheel Diameter dialog; 0 means none chosen yet,
        /// and wheelDiameterToolStripMenuItem1_Click then seeds it from the plot.
        /// </summary>
        private float WheelDia;
        /// <summary>
        /// Set by the launcher buttons and passed to childForm.SetupProgram; timer1_Tick also reads
        /// it to choose the window size.
        /// </summary>
        public APPLICATION ApplicationSelect;

        /// <summary>
        /// Only the first three members carry explicit values; TEST_CELL, TERMINAL and WINGOV
        /// follow on as 3, 4 and 5, so inserting a member before them shifts those numbers.
        /// </summary>
        public enum APPLICATION
        {
            NFORCE = 0,
            NCORDER = 1,
            NCOMPASS = 2,
            TEST_CELL,
            TERMINAL,
            WINGOV
        }

        public MdiParentForm()
        {
            InitializeComponent();

            // Moves the loading panel from its designer position (left 372) to 45, so it sits over
            // the launcher area while the child form loads.
            panel1.Left = 45;
            
            this.BringToFront();
        }

        public void DiagnosticFormClose()
        {
            DiagnosticFormIsOpen = false;
        }

        public void DisableEventThresholdSelect()
        {
            eventRecorderPeriodicIntervalToolStripMenuItem.Enabled = false;
        }

        public void EnableEventThresholdSelect()
        {
            eventRecorderPeriodicIntervalToolStripMenuItem.Enabled = true;
        }

        /// <summary>
        /// One-shot start-up step: button38_Click enables the timer (10 ms), and the tick runs
        /// after that handler has returned, so the loading panel and wait cursor appear before the
        /// slow work below.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // MdiParent must be set before Show so the child opens inside this window rather than
            // as a separate top-level form.
            childForm.MdiParent = this;
            childForm.BringToFront();
            this.LayoutMdi(MdiLayout.TileVertical);
            // Must be true before the commport call below, because
            // commportToolStripMenuItem1_Click returns at once while this flag is false.
            childForm.MainChildFormIsOpen = true;
            // Disabling here makes the tick run once; a later enable only happens through another
            // launcher click.
            timer1.Enabled = false;
            // The licence check and connection dialog run only when the child reports that a
            // commport exists; otherwise the user connects later from the File menu.
            if (childForm.CommportExists == true)
            {
                commportToolStripMenuItem1_Click(null, null);
            }
            panel1.Visible = false;
            childForm.Show();

            // The launcher window starts as a fixed tool window; switching to Sizable lets the
            // user resize it once an application is running.
            this.FormBorderStyle = FormBorderStyle.Sizable;
            // TEST_CELL gets a fixed 800 x 800 window; every other application is maximized.
            if (ApplicationSelect == APPLICATION.TEST_CELL)
            {
                this.Width = 800;
                this.Height = 800;
            }
            else
            {
                this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            }
            Cursor = Cursors.Default;           
        }

        /// <summary>
        /// Public because timer1_Tick, both context menus and CommportSelection_Click all route
        /// here. It first loads saved settings into a Form2 and copies the echo flag, metric flag
        /// and pressure units into childForm. It validates the stored licence key and then opens
        /// the connection dialog or disconnects. Finally it sets the Connect/Disconnect text on
        /// both commport items from the port state.
        /// </summary>
        public void commportToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            ulong pcKey;
            LicenceKey.cKeyCheck licenceKeyCheck = new LicenceKey.cKeyCheck();
            // Does nothing before the child form is up, so the early call from the context menu on
            // the launcher screen is ignored.
            if (childForm.MainChildFormIsOpen == false)
            {
                return;
            }
            Form2 nalysisDialog = new Form2(childForm);
            // GetSetupInfo fills serialSettings; the values read on the next lines come from it,
            // so this call has to come first.
            nalysisDialog.GetSetupInfo();
            // The saved field spare1 holds the echo setting, so the menu check mark follows the
            // stored value rather than the designer default of checked.
            echoMenuItem.Checked = nalysisDialog.serialSettings.spare1;
            childForm.EchoChecked = echoMenuItem.Checked;
            childForm.EvrMetric = nalysisDialog.serialSettings.evrMetric;
            childForm.EvrPressUnits = nalysisDialog.serialSettings.pressUnits;
     
            if (licenceKeyCheck.CheckLicenceKey(nalysisDialog.serialSettings.licenceKey) == false)
            {
                // Cancel leads to the registration-number path and ends the program; OK lets the
                // user type a key, which must pass GetKeyValidity before it is saved.
                if (MessageBox.Show("Invalid license Key\nClick OK to enter new license key, or\nCancel to get a license registration number from SYDENOR Electronics", "Nalysis License", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                {
                    // Each opener sets childForm.PanelSelect and then builds a fresh Form2 on
                    // childForm; the panel number reaches the dialog this way rather than as an
                    // argument.
                    childForm.PanelSelect = 9;
                    nalysisDialog = new Form2(childForm);
                    // The PC key is computed here and handed to the dialog so the user can quote
                    // it; after the dialog closes, this window closes, so the program does not run
                    // unlicensed.
                    pcKey = licenceKeyCheck.GetPcKey();
                    licenceKeyCheck.CalcKey(pcKey);
                    nalysisDialog.SetKeyGenValue(pcKey);
                    nalysisDialog.ShowDialog();
                    this.Close();
                    return;
                }
                else
                {
                    childForm.PanelSelect = 8;
                    nalysisDialog = new Form2(childForm);
                    nalysisDialog.ShowDialog();
                    if (nalysisDialog.GetKeyValidity() == false)
                    {
                        MessageBox.Show("Invalid license Key", "Nalysis License", MessageBoxButtons.OK);
                        // A key that still fails after entry also closes the main window and stops
                        // here before any connection attempt.
                        this.Close();
                        return;
                    }
                    else
                    {
                        // Only a key that passed GetKeyValidity is written back to the saved
                        // settings.
                        nalysisDialog.SaveSetupInfo();
                    }
                }
            }
            // Runs on the licensed path, so display units are refreshed from the saved settings
            // before the connection dialog opens.
            childForm.UpdateDisplayText(childForm.EvrMetric, childForm.EvrPressUnits);
            childForm.PanelSelect = 5;
            nalysisDialog = new Form2(childForm);
         
            // The menu text is the only connection state kept here: when it reads Disconnect, the
            // dialog's disconnect handler is called directly without showing the dialog.
            if (commportToolStripMenuItem1.Text == "Disconnect")
            {
                nalysisDialog.button11_Click(null, null);
            }
            else
            {
                nalysisDialog.ShowDialog();
            }
            
            // Both commport items are relabelled from the real port state, so the text stays right
            // even when the dialog was cancelled or the connect failed.
            if (childForm.nforceMsging.CheckPort() == true)
            {
                commportToolStripMenuItem1.Text = "Disconnect";
                commportToolStripMenuItem2.Text = "Disconnect";
            }
            else
            {
                commportToolStripMenuItem1.Text = "Connect";
                commportToolStripMenuItem2.Text = "Connect";
            }
        }
        
        private void realTimeClockToolStripMenuItem_Click(object sender, EventArgs e)
        {
            childForm.PanelSelect = 1;
            Form2 nalysisDialog = new Form2(childForm);
            nalysisDialog.ShowDialog();
        }

        private void wheelDiameterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            childForm.PanelSelect = 2;
            Form2 nalysisDialog = new Form2(childForm);
            nalysisDialog.ShowDialog();
        }

        /// <summary>
        /// Refused while the child's RDP button shows Stop, meaning a recording run is active; the
        /// user must stop it before thresholds can be edited.
        /// </summary>
        private void eventRecorderPeriodicIntervalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (childForm.GetRDPButtonStatus() == "Stop")
            {
                MessageBox.Show("Please press 'Stop' before setting thresholds!", "Thresholds",MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
              
            childForm.PanelSelect = 6;
            ShowThresholdsDialog();
        }

        /// <summary>
        /// Public so other code can reopen the thresholds dialog; it does not set PanelSelect
        /// itself, so the caller must set it to 6 first. It passes the NCorder major and actual
        /// versions, part number and single/dual string, all read from childForm.
        /// </summary>
        public void ShowThresholdsDialog()
        {
            Form2 nalysisDialog = new Form2(childForm);
            nalysisDialog.SetFWVersion(childForm.NcorderMajorVersion, childForm.m_iActualNCorderVersion,childForm.m_sPartNumber, childForm.m_sDualOrSingle);
            nalysisDialog.ShowDialog();
        }

        private void speedIndicatorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            childForm.PanelSelect = 10;
            Form2 nalysisDialog = new Form2(childForm);
            nalysisDialog.ShowDialog();
        }

        private void locoIDToolMenuItem_Click(object sender, EventArgs e)
        {
            childForm.PanelSelect = 3;
            Form2 nalysisDialog = new Form2(childForm);
            nalysisDialog.ShowDialog();
        }

        private void extendedPerfomanceLogDownloadToolMenuItem_Click(object sender, EventArgs e)
        {
            // Unlike the other openers, this one takes its panel number from Form2's
            // PROGRAM_SELECT enum instead of a bare integer.
            childForm.PanelSelect = (int)Form2.PROGRAM_SELECT.SET_EXTENDABLE_PERF_TEST;
            Form2 nalysisDialog = new Form2(childForm);
            nalysisDialog.ShowDialog();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WindowsFormsApplication5.AboutBox1 nalysisDialog = new WindowsFormsApplication5.AboutBox1();
            nalysisDialog.ShowDialog();
        }

        /// <summary>
        /// Each log download follows the same order: build a timestamped name, make sure real-time
        /// data is running, open the log file, then send the two-letter command and start the
        /// download checker. If InitLogfile fails, no command is sent.
        /// </summary>
        private void getDiagnosticMenuItem_Click(object sender, EventArgs e)
        {
            string dts = childForm.GetDateTimeString();
            // Starts the RTD stream when it is not already running, since the log arrives through
            // it.
            if (childForm.GetRtdBtnState() == false)
            {
                childForm.StartRtdBtn_Click_1(null, null);
             }
            if (childForm.InitLogfile("Diagnostic_" + dts + ".txt") == false)
            {
                return;
            }
            childForm.nforceMsging.SendNforceCommand("GD");
            childForm.StartDownloadLogChecker();
        }

        private void ePLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string dts = childForm.GetDateTimeString();
            if (childForm.GetRtdBtnState() == false)
            {
                childForm.StartRtdBtn_Click_1(null, null);
            }
            if (childForm.InitLogfile("EPL_" + dts + ".txt") == false)
            {
                return;
            }
            childForm.nforceMsging.SendNforceCommand("GE");
            childForm.StartDownloadLogChecker();
        }

        private void faultToolMenuItem_Click(object sender, EventArgs e)
        {
            string dts = childForm.GetDateTimeString();
            if (childForm.GetRtdBtnState() == false)
            {
                childForm.StartRtdBtn_Click_1(null, null);
            }
           
            if (childForm.InitLogfile("Fault_" + dts + ".txt") == false)
            {
                return;
            }
            childForm.nforceMsging.SendNforceCommand("GF");
            childForm.StartDownloadLogChecker();
        }
        
        /// <summary>
        /// Unlike the Diagnostic, EPL and Fault items, Statistics and Flash Back up do not start
        /// the RTD stream first, so they rely on it already running.
        /// </summary>
        private void statisticsToolMenuItem_Click(object sender, EventArgs e)
        {
            string dts = childForm.GetDateTimeString();

            if (childForm.InitLogfile("Statistics_" + dts + ".txt") == false)
            {
                return;
            }
            childForm.nforceMsging.SendNforceCommand("GS");
            childForm.StartDownloadLogChecker();
        }
    
        private void flashBackUpToolMenuItem_Click(object sender, EventArgs e)
        {
            string dts = childForm.GetDateTimeString();

            if (childForm.InitLogfile("FlashBackedup_" + dts + ".txt") == false)
            {
                return;
            }
            childForm.nforceMsging.SendNforceCommand("GB");
            childForm.StartDownloadLogChecker();
        }

        private void eventRecorderToolMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Each Real Time item sends one FS command with its own suffix (0, 5, 6, 7, C, D, E); the
        /// whole Real Time menu is hidden in the designer.
        /// </summary>
        private void statsPowerDistanceToolMenuItem_Click(object sender, EventArgs e)
        {
            childForm.nforceMsging.SendNforceCommand("FS0");
        }

        private void faultDataLogMonitorToolMenuItem_Click(object sender, EventArgs e)
        {
            childForm.nforceMsging.SendNforceCommand("FS5");
        }

        private void excitationTractionToolMenuItem_Click(object sender, EventArgs e)
        {
            childForm.nforceMsging.SendNforceCommand("FS6");
        }

        private void engineGensetToolMenuItem_Click(object sender, EventArgs e)
        {
            childForm.nforceMsging.SendNforceCommand("FS7");
        }

        private void activeFaultsToolMenuItem_Click(object sender, EventArgs e)
        {
            childForm.nforceMsging.SendNforceCommand("FSC");
        }

        private void iOTestToolMenuItem_Click(object sender, EventArgs e)
        {
            childForm.nforceMsging.SendNforceCommand("FSD");
        }

        private void loadTestToolMenuItem_Click(object sender, EventArgs e)
        {
            childForm.nforceMsging.SendNforceCommand("FSE");
        }

        /// <summary>
        /// Wired to Window &gt; Process file. An open plot window is brought forward instead of
        /// opening a second one, and the new one is built on the current childForm.
        /// </summary>
        private void plotToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (plotForm.PlotFormIsOpen == true)
            {
                plotForm.BringToFront();
                return;
            }

            this.plotForm = new PlotForm(childForm);
            plotForm.PlotFormIsOpen = true;
            plotForm.MdiParent = this;
            plotForm.Show();
            // Enabling the plot menus right away means they work without waiting for the File
            // menu's click or hover refresh.
            EnablePlotMenus();
            plotForm.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// The File &gt; Open and Process items and Plot Options act on plotForm, so they are
        /// switched on and off together with the plot window's open flag.
        /// </summary>
        private void EnablePlotMenus()
        {
            standardLogToolStripMenuItem.Enabled = true;
            eventRecorderLogToolStripMenuItem.Enabled = true;
            ncorderToolStripMenuItem.Enabled = true;
            plotOptionsToolStripMenuItem.Enabled = true;
        }

        private void DisablePlotMenus()
        {
            standardLogToolStripMenuItem.Enabled = false;
            eventRecorderLogToolStripMenuItem.Enabled = false;
            ncorderToolStripMenuItem.Enabled = false;
            plotOptionsToolStripMenuItem.Enabled = false;
        }

        /// <summary>
        /// The form is given this window so it can call DiagnosticFormClose; until that happens
        /// further calls return at the guard.
        /// </summary>
        private void diagnosticToolMenuItem_Click(object sender, EventArgs e)
        {
            if (DiagnosticFormIsOpen == true)
            {
                return;
            }
            DiagnosticForm diagForm = new DiagnosticForm(this);
            DiagnosticFormIsOpen = true;
            diagForm.MdiParent = this;
            diagForm.Show();
            diagForm.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// If the child form has been closed, a new one is created, set up for the chosen
        /// application, and timer1_Tick is called directly. Refresh paints the loading panel
        /// first, because no painting happens until this handler returns.
        /// </summary>
        private void terminalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (childForm.MainChildFormIsOpen == false)
            {
                panel1.Visible = true;
                this.Refresh();
                childForm = new NALYSIS.GUI.Form1();
                childForm.SetupProgram(ApplicationSelect);
                timer1_Tick(null, null);
                panel1.Visible = false;
            }
            else
            {
                childForm.BringToFront();
            }
        }


        /// <summary>
        /// The menu text doubles as the capture state: Start opens a timestamped capture file and
        /// flips to Stop only if that succeeds, and Stop ends the capture.
        /// </summary>
        private void startToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (startToolStripMenuItem.Text == "Start")
            {
                string dts = childForm.GetDateTimeString();
                if (childForm.InitCaptureFile("Capture_" + dts) == false)
                {
                    return;
                }
                startToolStripMenuItem.Text = "Stop";
            }
            else
            {
                startToolStripMenuItem.Text = "Start";
                childForm.stopFileCapture();

            }
        }

        private void nCompassToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Queues a READ_NCORDER message on the child's message buffer; nothing is sent directly
        /// from here.
        /// </summary>
        public void Send()
        {
            childForm.nforceMsging.PushIntoBuffer((int)NFORCE_MESSSAGES.READ_NCORDER, childForm.nforceMsging.MsgBuf);
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            MessageBox.Show("Real time screen has stoppped updating, do you wish to close", "FS", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Runs as the File menu opens, so the commport text and the plot-dependent items match the
        /// current state before the user sees them.
        /// </summary>
        private void fileToolStripMenuItem_Click(object sender, EventArgs e)
        {           
             if (childForm.nforceMsging.CheckPort() == true)
             {
                 commportToolStripMenuItem1.Text = "Disconnect";
                 commportToolStripMenuItem2.Text = "Disconnect";
             }
             else
             {
                 commportToolStripMenuItem1.Text = "Connect";
                 commportToolStripMenuItem2.Text = "Connect";
             }
             if (plotForm.PlotFormIsOpen == true)
             {
                 EnablePlotMenus();
             }
             else
             { 
                 DisablePlotMenus();
             }
             this.Refresh();
        }
               
        private void CommportSelection_Click(object sender, EventArgs e)
        {
            commportToolStripMenuItem1_Click(null, null);
        }
        
        private void commportToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            commportToolStripMenuItem1_Click(null, null);
        }

        private void standardLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            plotForm.OpenStandardLogFile();
        }

        private void eventRecorderLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            plotForm.OpenEventRecorderLogFile("");
            marker1ToolStripMenuItem.Checked = false;
            marker2ToolStripMenuItem.Checked = false;
            plotForm.ClearMarkers();
        }

        /// <summary>
        /// With CheckOnClick set, WinForms has already toggled Checked when Click fires, so the
        /// value copied here is the new state.
        /// </summary>
        private void rtCloseMessageItem_Click(object sender, EventArgs e)
        {
            if (rtCloseMessageItem.Checked == true)
            { 
                childForm.RtMessageChecked = true;
            }
            else
            {
                childForm.RtMessageChecked = false;
            }
        }

        /// <summary>
        /// Same plot-menu refresh as the click handler, for when the user only hovers over File.
        /// </summary>
        private void fileToolStripMenuItem_MouseHover(object sender, EventArgs e)
        {
            if (plotForm.PlotFormIsOpen == true)
            {
                EnablePlotMenus();
            }
            else
            {
                DisablePlotMenus();
            }
            this.Refresh();
        }

        private void plotOptionsToolStripMenuItem_MouseHover(object sender, EventArgs e)
        {

        }

        private void allToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Event recorder Since Last download, used by the NCorder menu: needs an open port, opens
        /// a timestamped .bli file (second argument false, unlike the other .bli downloads) and
        /// resets the flash read counters. It then queues READ_MASTER_EVENT_RECORDER.
        /// </summary>
        private void sinceLastToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string dts = childForm.GetDateTimeString();
            if (childForm.nforceMsging.CheckPort() == false)
            {
                System.Windows.Forms.MessageBox.Show("No serial port is open", "Commport", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (childForm.InitEventRecorderLogFile("Event Recorder_" + dts + ".bli", false) == false)
            {
                return;
            }
            // Page 0, bank 1 and zero bytes uploaded are the starting point for every .bli
            // download here; skipping the reset would continue from where the last download
            // stopped.
            childForm.nforceMsging.CpuData.flashPage = 0;
            childForm.nforceMsging.CpuData.flashBank = 1;
            childForm.nforceMsging.CpuData.bytesUploaded = 0;
            childForm.nforceMsging.PushIntoBuffer((int)NFORCE_MESSSAGES.READ_MASTER_EVENT_RECORDER, childForm.nforceMsging.MsgBuf);
          }

        /// <summary>
        /// Checked has already been toggled by CheckOnClick; the new value goes to the child and is
        /// saved in spare1, the field commportToolStripMenuItem1_Click reads it back from.
        /// </summary>
        private void echoMenuItem_Click(object sender, EventArgs e)
        {
            Form2 nalysisDialog = new Form2(childForm);
            childForm.EchoChecked = echoMenuItem.Checked;
            nalysisDialog.serialSettings.spare1 = childForm.EchoChecked;            
            nalysisDialog.SaveSetupInfo();
        }

        private void exportToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void resetCPUToolStripMenuItem_Click(object sender, EventArgs e)
        {
            childForm.ResetCpu();
        }

        /// <summary>
        /// Starts the external updater only when some network interface is up; if starting it
        /// throws, the Form2 panel 11 dialog is shown instead, and an error from that dialog is
        /// caught as well.
        /// </summary>
        private void nALYSISUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
        {

            if (System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable() == true)
            {
                try
                {
                    System.Diagnostics.Process.Start("C:\\Nalysis\\updater.exe");
                }
                catch (Exception ex)
                {
                    try
                    {
                        childForm.PanelSelect = 11;
                        Form2 form2 = new Form2(childForm);
                        form2.ShowDialog();
                    }
                    catch (Exception e3)
                    {
                    }
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("A network connection is required to check for updates", "WinGov update", MessageBoxButtons.OK);
            }
        
        }

        /// <summary>
        /// Real-time traffic is stopped before FirmwareUpdate so it does not share the port with
        /// the upload; 0 selects the CPU target and 1 (sTToolStripMenuItem) the ST target.
        /// </summary>
        private void nFORCEToolStripMenuItem_Click(object sender, EventArgs e)
        {
            childForm.StopRealTimeActivity();
            childForm.FirmwareUpdate(0);
        }

        private void sTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            childForm.StopRealTimeActivity();
            childForm.FirmwareUpdate(1);
        }

        /// <summary>
        /// Reuses the child form's own button handler for reading the firmware version.
        /// </summary>
        private void getFWVersionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            childForm.button29_Click(null, null);
        }

        /// <summary>
        /// The download menu is rebuilt after the admin dialog closes, so changes made in it take
        /// effect at once.
        /// </summary>
        private void adminToolStripMenuItem_Click(object sender, EventArgs e)
        {
            childForm.PanelSelect = 13;
            Form2 nalysisDialog = new Form2(childForm);
            nalysisDialog.ShowDialog();
            childForm.RefreshDownloadMenu();
        }
 
        /// <summary>
        /// NJection Signal &gt; All: same port and counter steps as the other .bli downloads,
        /// writing Signal_&lt;timestamp&gt;.bli and queuing READ_INJECTORS; the NJection menu is
        /// hidden in the designer.
        /// </summary>
        private void allToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            string dts = childForm.GetDateTimeString();
            if (childForm.nforceMsging.CheckPort() == false)
            {
                System.Windows.Forms.MessageBox.Show("No serial port is open", "Commport", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (childForm.InitEventRecorderLogFile("Signal_" + dts + ".bli", true) == false)
            {
                return;
            }
            childForm.nforceMsging.CpuData.flashPage = 0;
            childForm.nforceMsging.CpuData.flashBank = 1;
            childForm.nforceMsging.CpuData.bytesUploaded = 0;
            childForm.nforceMsging.PushIntoBuffer((int)NFORCE_MESSSAGES.READ_INJECTORS, childForm.nforceMsging.MsgBuf);
        }

        /// <summary>
        /// NJection Event &gt; All: same steps, writing Event_&lt;timestamp&gt;.bli and queuing
        /// READ_EVENT_TRIGGERS.
        /// </summary>
        private void allToolStripMenuItem3_Click(object sender, EventArgs e)
        {
            string dts = childForm.GetDateTimeString();
            if (childForm.nforceMsging.CheckPort() == false)
            {
                System.Windows.Forms.MessageBox.Show("No serial port is open", "Commport", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (childForm.InitEventRecorderLogFile("Event_" + dts + ".bli", true) == false)
            {
                return;
            }
            childForm.nforceMsging.CpuData.flashPage = 0;
            childForm.nforceMsging.CpuData.flashBank = 1;
            childForm.nforceMsging.CpuData.bytesUploaded = 0;
            childForm.nforceMsging.PushIntoBuffer((int)NFORCE_MESSSAGES.READ_EVENT_TRIGGERS, childForm.nforceMsging.MsgBuf);
        }

        private void eventRecorderMetricToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void milePostToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void wheelDiameterToolStripMenuItem_Click_1(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The Percentage items (100, 75, 50, 25, 10) only differ in the DumpPercentage they store
        /// before the shared download starts.
        /// </summary>
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            childForm.DumpPercentage = 100;
            StartSaerDownload();
        }

        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            childForm.DumpPercentage = 75;
            StartSaerDownload();
        }

        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            childForm.DumpPercentage = 50;
            StartSaerDownload();
        }

        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            childForm.DumpPercentage = 25;
            StartSaerDownload();
        }

        private void toolStripMenuItem6_Click(object sender, EventArgs e)
        {
            childForm.DumpPercentage = 10;
            StartSaerDownload();
        }

        /// <summary>
        /// Percentage download of the NCorder log: queues DUMP_NCORDER, waits 250 ms on the UI
        /// thread, then opens the .bli file, resets the flash counters, locks the child's controls
        /// and queues READ_MASTER_EVENT_RECORDER.
        /// </summary>
        private void StartSaerDownload()
        {
            string dts = childForm.GetDateTimeString();

            if (childForm.nforceMsging.CheckPort() == false)
            {
                System.Windows.Forms.MessageBox.Show("No serial port is open", "Commport", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // DUMP_NCORDER goes out before the file is opened, so it has already been queued even
            // when InitEventRecorderLogFile then fails and the method returns.
            childForm.nforceMsging.PushIntoBuffer((int)NFORCE_MESSSAGES.DUMP_NCORDER, childForm.nforceMsging.MsgBuf);
            System.Threading.Thread.Sleep(250);
            if (childForm.InitEventRecorderLogFile("Ncorder_" + dts + ".bli", true) == false)
            {
                return;
            }
            childForm.nforceMsging.CpuData.flashPage = 0;
            childForm.nforceMsging.CpuData.flashBank = 1;
            childForm.nforceMsging.CpuData.bytesUploaded = 0;
            // Controls are locked before the read message is queued, so the user cannot start
            // another action during the transfer.
            childForm.DisableNcorderControl();
            childForm.EnableControlButtons(false);
            childForm.nforceMsging.PushIntoBuffer((int)NFORCE_MESSSAGES.READ_MASTER_EVENT_RECORDER, childForm.nforceMsging.MsgBuf);
        }

        private void tag1ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void tag2ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void clearMarkersToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void plotSignalsToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Process &gt; NCorder always processes the whole file: PercentProcess is set to 100
        /// before the plot's processing handler runs.
        /// </summary>
        private void ncorderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            plotForm.PercentProcess = 100;
            plotForm.button3_Click_1(null, null);
        }

        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            plotForm.PrintGraph();
        }

        private void tableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            plotForm.PrintTable();
        }

        /// <summary>
        /// Find &gt; Signal: fills the finder with every plot signal name, passing nbrAnalogs + 1
        /// as the second argument each time. If the first FindParameters entry has a signal other
        /// than -1 after the dialog, it searches for an analog or digital event depending on that
        /// entry's analog flag.
        /// </summary>
        private void speedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int nbrSignals = plotForm.GetNumberPlotSignals();
            int ctr = 0;
            NcorderPanel.ClearFinderPanel();
            for (int Q = 0; Q < nbrSignals; Q++)
            {
                NcorderPanel.PopulateFinderPanel(plotForm.GetPlotStrings(Q), plotForm.PlotParameters.nbrAnalogs + 1);
                ctr++;
            }
            NcorderPanel.ShowDialog();
            if (NcorderPanel.FindParameters[0].item.signal != -1)
            {
                if (NcorderPanel.FindParameters[0].item.analog == true)
                {
                    plotForm.FindEvent(NcorderPanel.FindParameters);
                }
                else
                {
                    plotForm.FindDigitalEvent(NcorderPanel.FindParameters);
                }
            }
        }

        /// <summary>
        /// Find &gt; Time: a signal of -1 in the first entry after the dialog means no search;
        /// otherwise that entry's value is passed as the time to find.
        /// </summary>
        private void timeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            NcorderPanel.ClearFinderPanel();
            NcorderPanel.PopulateTimeFinderPanel();
            NcorderPanel.ShowDialog();
            if (NcorderPanel.FindParameters[0].item.signal != -1)
            {
                plotForm.FindTimeEvent(NcorderPanel.FindParameters[0].item.value);
            }
        }

        /// <summary>
        /// Disabled in the designer. Sends E, waits 100 ms, opens the report log, turns on printing
        /// in the child form, then sends GR, so printing is set before the report is requested.
        /// </summary>
        private void reportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string dts = childForm.GetDateTimeString();

            if (childForm.GetRtdBtnState() == false)
            {
                childForm.StartRtdBtn_Click_1(null, null);
            }
            childForm.nforceMsging.SendNforceCommand("E");
            System.Threading.Thread.Sleep(100);
            if (childForm.InitLogfile("Report_" + dts + ".txt") == false)
            {
                return;
            }
            childForm.PrintFileToPrinter(true);
            childForm.nforceMsging.SendNforceCommand("GR");
        }

        private void spareSignalsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            childForm.PanelSelect = 19;
            Form2 nalysisDialog = new Form2(childForm);
            nalysisDialog.ShowDialog();
        }

        private void toolStripMenuItem9_Click(object sender, EventArgs e)
        {
            plotForm.PercentProcess = 100;
            plotForm.button3_Click_1(null, null);
        }

        private void toolStripMenuItem10_Click(object sender, EventArgs e)
        {
            plotForm.PercentProcess = 50;
            plotForm.button3_Click_1(null, null);
        }

        private void toolStripMenuItem8_Click(object sender, EventArgs e)
        {
            plotForm.PercentProcess = 25;
            plotForm.button3_Click_1(null, null);
        }

        private void toolStripMenuItem7_Click(object sender, EventArgs e)
        {
            plotForm.PercentProcess = 10;
            plotForm.button3_Click_1(null, null);
        }


        /// <summary>
        /// Shared tail of every launcher button: hides the selector, shows the loading panel and
        /// the menu bar, and prepares the child for ApplicationSelect. Enabling the timer rather
        /// than calling timer1_Tick lets this handler return first, so the panel and wait cursor
        /// are painted before the child form loads.
        /// </summary>
        private void button38_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            this.PgmSelectBox.Visible = false;
            this.panel1.Visible = true;
            this.menuStrip1.Visible = true;
            childForm.SetupProgram(ApplicationSelect);
            timer1.Enabled = true;
        }

        /// <summary>
        /// Each launcher button only hides or shows menu items and never restores ones hidden by
        /// another choice, so the menus fit only the application picked first on this window.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            ApplicationSelect = APPLICATION.NFORCE;
            this.openToolStripMenuItem.Visible = false;
            this.processToolStripMenuItem.Visible = false;
            this.eventRecorderToolMenuItem.Visible = false;
            this.eventRecorderPeriodicIntervalToolStripMenuItem.Visible = false;
            this.speedIndicatorToolStripMenuItem.Visible = true;
            this.spareSignalsToolStripMenuItem.Visible = false;
            this.customerSpecsToolStripMenuItem.Visible = false;
            button38_Click(null,null);
        }

        /// <summary>
        /// NCorder hides the NForce-only Set items and the log downloads, and shows the plot menus
        /// (Inspect Data, Print, View, Plot Options) that the designer hides.
        /// </summary>
        private void button36_Click(object sender, EventArgs e)
        {
            ApplicationSelect = APPLICATION.NCORDER;
            this.wheelDiameterToolMenuItem.Visible = false;
            this.nForcePPRToolStripMenuItem.Visible = false;
            this.locoIDToolMenuItem.Visible = false;
            this.extendedPerfomanceLogDownloadToolMenuItem.Visible = false;
            this.speedIndicatorToolStripMenuItem.Visible = true;
            this.getDiagnosticMenuItem.Visible = false;
            this.ePLToolStripMenuItem.Visible = false;
            this.faultToolMenuItem.Visible = false;
            this.statisticsToolMenuItem.Visible = false;
            this.reportToolStripMenuItem.Visible = false;
            this.flashBackUpToolMenuItem.Visible = false;
            this.exportToolStripMenuItem.Visible = false;
            this.processDataToolStripMenuItem.Visible = true;
            this.customerSpecsToolStripMenuItem.Visible = true;
            this.printToolStripMenuItem.Visible = true;
            this.viewToolStripMenuItem.Visible = true;
            this.plotOptionsToolStripMenuItem.Visible = true;
            this.processDataToolStripMenuItem.Visible = true;
            button38_Click(null, null);
            // Called after button38_Click, so it acts on the child form that SetupProgram has just
            // prepared.
            childForm.SetEraseButtons(false);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            ApplicationSelect = APPLICATION.NCOMPASS;
            this.eventRecorderPeriodicIntervalToolStripMenuItem.Visible = false;
            this.speedIndicatorToolStripMenuItem.Visible = false;
            this.customerSpecsToolStripMenuItem.Visible = false;
            this.spareSignalsToolStripMenuItem.Visible = false;
            this.viewToolStripMenuItem.Visible = false;
            button38_Click(null, null);
        }

        /// <summary>
        /// Test Cell hides the same items as NFORCE plus Speed Indicator and View; timer1_Tick
        /// later gives it a fixed 800 x 800 window instead of maximizing.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            ApplicationSelect = APPLICATION.TEST_CELL;
            this.openToolStripMenuItem.Visible = false;
            this.processToolStripMenuItem.Visible = false;
            this.eventRecorderToolMenuItem.Visible = false;
            this.eventRecorderPeriodicIntervalToolStripMenuItem.Visible = false;
            this.speedIndicatorToolStripMenuItem.Visible = false;
            this.spareSignalsToolStripMenuItem.Visible = false;
            this.customerSpecsToolStripMenuItem.Visible = false;
            this.viewToolStripMenuItem.Visible = false;
            button38_Click(null, null);
        }

        private void button4_Click(object sender, EventArgs e)
        {
            ApplicationSelect = APPLICATION.TERMINAL;
            this.openToolStripMenuItem.Visible = false;
            this.processToolStripMenuItem.Visible = false;
            this.eventRecorderToolMenuItem.Visible = false;
            this.eventRecorderPeriodicIntervalToolStripMenuItem.Visible = false;
            this.speedIndicatorToolStripMenuItem.Visible = true;
            this.spareSignalsToolStripMenuItem.Visible = false;
            this.customerSpecsToolStripMenuItem.Visible = false;
            this.viewToolStripMenuItem.Visible = false;
            button38_Click(null,null);
        }

        /// <summary>
        /// The hidden Window &gt; Application &gt; NFORCE item repeats the NFORCE launcher,
        /// including a second SetupProgram call and timer start.
        /// </summary>
        private void nFORCEToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            button1_Click(null,null);
        }

        private void nForcePPRToolStripMenuItem_Click(object sender, EventArgs e)
        {
            childForm.PanelSelect = 21;
            Form2 nalysisDialog = new Form2(childForm);
            nalysisDialog.ShowDialog();
        }

        /// <summary>
        /// Convert &gt; NAlysis RTD passes mode 1 and Convert &gt; NCompass Fault/EPL passes mode 0
        /// to the same export; the wait cursor covers the conversion, and the boolean result picks
        /// the message.
        /// </summary>
        private void diagnosticToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            bool ok = plotForm.ExportRealtimeLogFile("", 1);
            Cursor = Cursors.Default;
            if (ok == true)
            {
                MessageBox.Show("File conversion complete", "File txt to CSV", MessageBoxButtons.OK);
            }
            else
            {
                MessageBox.Show("File conversion terminated", "File txt to CSV", MessageBoxButtons.OK);
            }
        }

        private void faultEPLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            bool ok = plotForm.ExportRealtimeLogFile("", 0);
            Cursor = Cursors.Default;
            if (ok == true)
            {
                MessageBox.Show("File conversion complete", "File txt to CSV", MessageBoxButtons.OK);
            }
            else
            {
                MessageBox.Show("File conversion terminated", "File txt to CSV", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Language codes are 0 English, 1 Spanish, 2 French. Each is saved, the strip text is
        /// updated, and the fault strings are reloaded in that language for the message layer.
        /// </summary>
        private void englishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form2 form2 = new Form2(childForm);
            form2.serialSettings.language = 0;
            form2.SaveSetupInfo();
            form2.UpdateStripText();
            childForm.nforceMsging.Nforce.GetFaultStrings(form2.serialSettings.language);
        }

        private void spanishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form2 form2 = new Form2(childForm);
            form2.serialSettings.language = 1;
            form2.SaveSetupInfo();
            form2.UpdateStripText();
            childForm.nforceMsging.Nforce.GetFaultStrings(form2.serialSettings.language); 
        }

        private void frenchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form2 form2 = new Form2(childForm);
            form2.serialSettings.language = 2;
            form2.SaveSetupInfo();
            form2.UpdateStripText();
            childForm.nforceMsging.Nforce.GetFaultStrings(form2.serialSettings.language);
        }

        /// <summary>
        /// Auto and Manual work as a pair: one is checked, the other cleared, and the child is told
        /// true for auto and false for manual.
        /// </summary>
        private void autoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            autoToolStripMenuItem.Checked = true;
            manualToolStripMenuItem.Checked = false;
            childForm.SetFwUpdateOption(true);
        }

        private void manualToolStripMenuItem_Click(object sender, EventArgs e)
        {
            autoToolStripMenuItem.Checked = false;
            manualToolStripMenuItem.Checked = true;
            childForm.SetFwUpdateOption(false);
        }

        /// <summary>
        /// Rebuilds the Auto/Manual check marks from the child's stored option, so the submenu
        /// shows the child's setting even when it was changed elsewhere.
        /// </summary>
        private void fWUpdateAutomanToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (childForm.GetFwUpdateOption() == true)
            {
                autoToolStripMenuItem.Checked = true;
                manualToolStripMenuItem.Checked = false;
            }
            else
            {
                autoToolStripMenuItem.Checked = false;
                manualToolStripMenuItem.Checked = true;
            }
        }

        private void fWUpdateAutomanToolStripMenuItem_MouseHover(object sender, EventArgs e)
        {
            fWUpdateAutomanToolStripMenuItem_Click(null, null);
        }

        private void rJBelrelorToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Every kit item sends its code in Payload[0] as a CUSTOMER_SPEC message, waits 100 ms,
        /// then saves fixed display units and refreshes the child's display. Codes and units per
        /// item: K0001 5 metric/1, K0002 3 metric/0, K0008 6 metric/1, K0010 0 metric/1, K0011 2
        /// non-metric/0, K0012 1 non-metric/0.
        /// </summary>
        private void genericToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Payload[0] must be written before PushIntoBuffer, since the message is built from
            // the shared payload.
            childForm.nforceMsging.Payload[0] = 0;
            childForm.nforceMsging.PushIntoBuffer((int)NFORCE_MESSSAGES.CUSTOMER_SPEC, childForm.nforceMsging.MsgBuf);
            System.Threading.Thread.Sleep(100);
            // Set to 0 before the Form2 is built; that Form2 is used only to save serialSettings
            // and is never shown.
            childForm.PanelSelect = 0;
            Form2 nalysisDialog = new Form2(childForm);
            childForm.EvrMetric = true;
            childForm.EvrPressUnits = 1;
            nalysisDialog.serialSettings.evrMetric = childForm.EvrMetric;
            nalysisDialog.serialSettings.pressUnits = childForm.EvrPressUnits;            
            nalysisDialog.SaveSetupInfo();
            childForm.UpdateDisplayText(childForm.EvrMetric, childForm.EvrPressUnits);
        }

        private void setToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void bCYLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
        }

        private void NcaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            childForm.nforceMsging.Payload[0] = 3;
            childForm.nforceMsging.PushIntoBuffer((int)NFORCE_MESSSAGES.CUSTOMER_SPEC, childForm.nforceMsging.MsgBuf);
            System.Threading.Thread.Sleep(100);
            childForm.PanelSelect = 0;
            Form2 nalysisDialog = new Form2(childForm);
            childForm.EvrMetric = true;
            childForm.EvrPressUnits = 0;
            nalysisDialog.serialSettings.evrMetric = childForm.EvrMetric;
            nalysisDialog.serialSettings.pressUnits = childForm.EvrPressUnits;
            nalysisDialog.SaveSetupInfo();
            childForm.UpdateDisplayText(childForm.EvrMetric, childForm.EvrPressUnits);
        }

        private void BcylToolStripMenuItem_Click(object sender, EventArgs e)
        {
            childForm.nforceMsging.Payload[0] = 2;
            childForm.nforceMsging.PushIntoBuffer((int)NFORCE_MESSSAGES.CUSTOMER_SPEC, childForm.nforceMsging.MsgBuf);
            System.Threading.Thread.Sleep(100);
            childForm.PanelSelect = 0;
            Form2 nalysisDialog = new Form2(childForm);
            childForm.EvrMetric = false;
            childForm.EvrPressUnits = 0;
            nalysisDialog.serialSettings.evrMetric = childForm.EvrMetric;
            nalysisDialog.serialSettings.pressUnits = childForm.EvrPressUnits;
            nalysisDialog.SaveSetupInfo();
            childForm.UpdateDisplayText(childForm.EvrMetric, childForm.EvrPressUnits);
        }

        private void k0012000ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            childForm.nforceMsging.Payload[0] = 1;
            childForm.nforceMsging.PushIntoBuffer((int)NFORCE_MESSSAGES.CUSTOMER_SPEC, childForm.nforceMsging.MsgBuf);
            System.Threading.Thread.Sleep(100);
            childForm.PanelSelect = 0;
            Form2 nalysisDialog = new Form2(childForm);
            childForm.EvrMetric = false;
            childForm.EvrPressUnits = 0;
            nalysisDialog.serialSettings.evrMetric = childForm.EvrMetric;
            nalysisDialog.serialSettings.pressUnits = childForm.EvrPressUnits;
            nalysisDialog.SaveSetupInfo();
            childForm.UpdateDisplayText(childForm.EvrMetric, childForm.EvrPressUnits);
        }

        private void customerSpecsToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void k0001ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void k0001ToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            childForm.nforceMsging.Payload[0] = 5;
            childForm.nforceMsging.PushIntoBuffer((int)NFORCE_MESSSAGES.CUSTOMER_SPEC, childForm.nforceMsging.MsgBuf);
            System.Threading.Thread.Sleep(100);
            childForm.PanelSelect = 0;
            Form2 nalysisDialog = new Form2(childForm);
            childForm.EvrMetric = true;
            childForm.EvrPressUnits = 1;
            nalysisDialog.serialSettings.evrMetric = childForm.EvrMetric;
            nalysisDialog.serialSettings.pressUnits = childForm.EvrPressUnits;
            nalysisDialog.SaveSetupInfo();
            childForm.UpdateDisplayText(childForm.EvrMetric, childForm.EvrPressUnits);
        }

        /// <summary>
        /// Zoom commands map to ZoomPlotDataControl codes: UnZoom 0, Zoom 1, Max UnZoom 2 (with
        /// second argument 0), Max Zoom 3; the second argument is -1 for all but Max UnZoom.
        /// </summary>
        private void unZoomToolStripMenuItem_Click(object sender, EventArgs e)
        {
            plotForm.ZoomPlotDataControl(0, -1);
        }

        private void zoomToolStripMenuItem_Click(object sender, EventArgs e)
        {
            plotForm.ZoomPlotDataControl(1, -1);
        }
 
        private void maxZoomToolStripMenuItem_Click(object sender, EventArgs e)
        {
            plotForm.ZoomPlotDataControl(3, -1);
        }

        private void maxUnZoomToolStripMenuItem_Click(object sender, EventArgs e)
        {
            plotForm.ZoomPlotDataControl(2, 0);
        }

        private void zoomToMarkersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            plotForm.ZoomToMarkers();
        }

        private void fRAScanToolStripMenuItem_Click(object sender, EventArgs e)
        {
            plotForm.FraScan();
        }

        /// <summary>
        /// Two dialogs in turn on the shared panel: first the range, then the fuel usage values. A
        /// first usage value of -1 skips the calculation, but the range dialog is always shown
        /// first.
        /// </summary>
        private void fuelEstimateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            NcorderPanel.PopulateCalcRangePanel();
            NcorderPanel.ShowDialog();
            NcorderPanel.PopulateFuelEstimatePanel();
            NcorderPanel.ShowDialog();
            if (NcorderPanel.FuelEstimateUsage[0] != -1)
            {
                plotForm.CalculateFuelUsage(NcorderPanel.CalcRange, NcorderPanel.FuelEstimateUsage);
            }
        }

        /// <summary>
        /// The Mile Post dialog starts from the plot's selected distance and the metric flag. Only
        /// a changed setting is applied: distance, direction and selected distance are stored in
        /// MilePost, and the plot's redraw handler is run.
        /// </summary>
        private void a0ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            childForm.PanelSelect = 14;
            Form2 nalysisDialog = new Form2(childForm);
            nalysisDialog.SetMilePostSetting(plotForm.GetDistanceselected(), childForm.EvrMetric);
            nalysisDialog.ShowDialog();
            if (nalysisDialog.MilePostChanged == false)
            {
                return;
            }
            plotForm.MilePost.distance = nalysisDialog.GetMilePostSetting();
            plotForm.MilePost.direction = nalysisDialog.GetMilePostDirection();
            plotForm.MilePost.distanceSelected = plotForm.GetDistanceselected();
            plotForm.button7_Click(null, null);
        }

        /// <summary>
        /// Units dialog: the chosen metric flag and pressure units are copied to the child. If
        /// reading them throws, the code falls back to metric with pressure units 1 before the
        /// display is refreshed.
        /// </summary>
        private void analog1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            childForm.PanelSelect = 22;
            Form2 nalysisDialog = new Form2(childForm);
            nalysisDialog.ShowDialog();
            try
            {
                childForm.EvrMetric = nalysisDialog.serialSettings.evrMetric;
                childForm.EvrPressUnits = nalysisDialog.serialSettings.pressUnits;
            }
            catch (Exception e2)
            {   
                    nalysisDialog.serialSettings.evrMetric = true;
                    nalysisDialog.serialSettings.pressUnits = 1;
                    childForm.EvrMetric = nalysisDialog.serialSettings.evrMetric;                    
                    childForm.EvrPressUnits = nalysisDialog.serialSettings.pressUnits;            
            }
            childForm.UpdateDisplayText(childForm.EvrMetric, childForm.EvrPressUnits);            
            nalysisDialog = null;
        }

        /// <summary>
        /// Seeds WheelDia from the plot on first use and shows one tenth of it in the dialog. A
        /// changed value replaces WheelDia and sets the rescale factor relative to the plot's own
        /// diameter. For example, plotWheelDiameter 400 gives WheelDia 400 and a dialog value of
        /// 40; if GetEvrDiameterSetting returns 420, diameterRescale becomes 420 / 400 = 1.05.
        /// </summary>
        private void wheelDiameterToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            childForm.PanelSelect = 15;
            Form2 nalysisDialog = new Form2(childForm);
            if (WheelDia == 0)
            {
                WheelDia = plotForm.MilePost.plotWheelDiameter;
            }
            nalysisDialog.SetEvrDiameterSetting((WheelDia / 10), childForm.EvrMetric);
            nalysisDialog.ShowDialog();
            if (nalysisDialog.WheelDiameterChanged == false)
            {
                return;
            }
            WheelDia = nalysisDialog.GetEvrDiameterSetting();
            plotForm.MilePost.diameterRescale = WheelDia / plotForm.MilePost.plotWheelDiameter;
            plotForm.button7_Click(null, null);
        }

        /// <summary>
        /// Markers 1 and 2 are exclusive: choosing one disables the other on the plot and swaps the
        /// menu check marks.
        /// </summary>
        private void marker1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            plotForm.Marker1Enabled = true;
            plotForm.Marker2Enabled = false;
            marker1ToolStripMenuItem.Checked = true;
            marker2ToolStripMenuItem.Checked = false;
        }

        private void masker2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            plotForm.Marker1Enabled = false;
            plotForm.Marker2Enabled = true;
            // Only Marker 2 also switches on graph hot spots in the plot's graph control.
            plotForm.PESGraph.PeUserInterface.HotSpot.Graph = true;
            marker1ToolStripMenuItem.Checked = false;
            marker2ToolStripMenuItem.Checked = true;
         }

        /// <summary>
        /// Clears both check marks together with the markers, as the NCorder Log open does, so the
        /// menu and the plot stay in step.
        /// </summary>
        private void clearMarkersToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            marker1ToolStripMenuItem.Checked = false;
            marker2ToolStripMenuItem.Checked = false;
            plotForm.ClearMarkers();
        }

        /// <summary>
        /// Lists every plot signal in the dialog's checked list: a row named speed (compared
        /// lower-case and trimmed) is added as Indeterminate. Other rows are checked when
        /// GetPlotSignalCheckedState returns 1.
        /// </summary>
        private void changePlotSignalsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            childForm.PanelSelect = 16;
            Form2 nalysisDialog = new Form2(childForm);
            nalysisDialog.PanelPlotItemCheckedListBox.Items.Clear();
            int nbrItems = plotForm.GetNumberPlotSignals();
            for (int addV = 0; addV < nbrItems; addV++)
            {
                if (plotForm.GetPlotStrings(addV).ToLower().Trim() == "speed")
                {
                    nalysisDialog.PanelPlotItemCheckedListBox.Items.Add(plotForm.GetPlotStrings(addV), CheckState.Indeterminate);
                }
                else
                {
                    if (plotForm.GetPlotSignalCheckedState(addV) == 1)
                    {
                        nalysisDialog.PanelPlotItemCheckedListBox.Items.Add(plotForm.GetPlotStrings(addV), true);
                    }
                    else
                    {
                        nalysisDialog.PanelPlotItemCheckedListBox.Items.Add(plotForm.GetPlotStrings(addV), false);
                    }
                }
            }
            // After the dialog, Checked and Indeterminate rows both count as selected and every
            // row is written back to the plot; the plot is redrawn only when the dialog was not
            // cancelled.
            nalysisDialog.ShowDialog();
            // This check looks only at item 0, where speed is expected to be listed, when there is one.
            if (nbrItems > 0 && nalysisDialog.PanelPlotItemCheckedListBox.GetItemCheckState(0) == CheckState.Unchecked)
            {
                // Rechecking item 0 before the write-back loop means it is passed to
                // SetPlotSignals rather than ClearPlotSignals.
                nalysisDialog.PanelPlotItemCheckedListBox.SetItemCheckState(0, CheckState.Checked);
                MessageBox.Show("Speed cannot be de-selected", "Plot Signals", MessageBoxButtons.OK);
              }
            for (int addVal = 0; addVal < nbrItems; addVal++)
            {
                if (nalysisDialog.PanelPlotItemCheckedListBox.GetItemCheckState(addVal) == CheckState.Checked || nalysisDialog.PanelPlotItemCheckedListBox.GetItemCheckState(addVal) == CheckState.Indeterminate)         
                {
                    plotForm.SetPlotSignals(addVal);
                }
                else
                {
                    plotForm.ClearPlotSignals(addVal);
                }
            }
            if (nalysisDialog.CheckIfCancel() == false)
            {
                plotForm.button4_Click_1(null, null);
            }
        }

        /// <summary>
        /// A CalcRange of -1 after the dialog skips the duty cycle calculation.
        /// </summary>
        private void dutyCycleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            NcorderPanel.PopulateCalcRangePanel();
            NcorderPanel.ShowDialog();
            if (NcorderPanel.CalcRange != -1)
            {
                plotForm.CalculateDutyCycle(NcorderPanel.CalcRange);
            }
        }

        private void k0008ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            childForm.nforceMsging.Payload[0] = 6;
            childForm.nforceMsging.PushIntoBuffer((int)NFORCE_MESSSAGES.CUSTOMER_SPEC, childForm.nforceMsging.MsgBuf);
            System.Threading.Thread.Sleep(100);
            childForm.PanelSelect = 0;
            Form2 nalysisDialog = new Form2(childForm);
            childForm.EvrMetric = true;
            childForm.EvrPressUnits = 1;
            nalysisDialog.serialSettings.evrMetric = childForm.EvrMetric;
            nalysisDialog.serialSettings.pressUnits = childForm.EvrPressUnits;
            nalysisDialog.SaveSetupInfo();
            childForm.UpdateDisplayText(childForm.EvrMetric, childForm.EvrPressUnits);
        }

        /// <summary>
        /// Opens the user manual through the shell by a path relative to the working directory; any
        /// failure is reported in a message box with the exception text.
        /// </summary>
        private void manualToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(".\\\\Manual\\A-820-J-007-3_NALYSIS User Manual.pdf");
            }
            catch (System.Exception e2)
            {
                MessageBox.Show("Error opening file: " + e2.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// NVision conversion: the user picks one .nv3 file, which CNVisionFile processes to CSV;
        /// Process's boolean result chooses the success or error message, and cancelling the picker
        /// does nothing.
        /// </summary>
        private void nVision3ToolStripMenuItem_Click(object sender, EventArgs e)
        {

            OpenFileDialog openFileDialog = new OpenFileDialog();

            openFileDialog.Filter = "Binary File (*.nv3)|*.nv3";
            openFileDialog.Title = "NVision III Log File";

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                CNVisionFile nvf = new CNVisionFile();
                nvf.SetNV3File(openFileDialog.FileName);
                if(nvf.Process())
                    MessageBox.Show("NV3 file was processed successfully!", "NV3 to CSV", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    MessageBox.Show("NV3 file processing encountered errors!", "NV3 to CSV", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
 
        }

        /// <summary>
        /// Disabled in the designer. Builds the database import files in one call and shows a fixed
        /// completion message whatever the outcome, since no result is checked.
        /// </summary>
        private void makeNVisionDBImportFilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CNVisionFile nvf = new CNVisionFile();
            nvf.MakeDatabaseImportFiles();
            MessageBox.Show("Parse file was processed! Look in folder 'C:\\Temp' for your files", "NV3 to CSV", MessageBoxButtons.OK, MessageBoxIcon.Information);    
        }

    }
}
