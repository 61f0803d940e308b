namespace NALYSIS
{
    partial class MdiParentForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MdiParentForm));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.fToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.commportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.commportToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.firmwareUpdateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nFORCEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.standardLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eventRecorderLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.processToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ncorderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.diagnosticToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.faultEPLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nVision3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.makeNVisionDBImportFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.adminToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.getToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.getDiagnosticMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ePLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.faultToolMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statisticsToolMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.flashBackUpToolMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eventRecorderToolMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.allToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.sinceLastToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.injectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.allToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.allToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.sinceLastToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.sinceLastToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.allToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.sinceLastToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.setToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.realTimeClockToolMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wheelDiameterToolMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nForcePPRToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.locoIDToolMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.extendedPerfomanceLogDownloadToolMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eventRecorderPeriodicIntervalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.speedIndicatorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.spareSignalsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.customerSpecsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.k0001ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.NcaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.k0008ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.genericToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.BcylToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.k0012000ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.captureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.realTimeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statsPowerDistanceToolMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.faultDataLogMonitorToolMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.excitationTractionToolMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.engineGensetToolMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.activeFaultsToolMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.iOTestToolMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadTestToolMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rtCloseMessageItem = new System.Windows.Forms.ToolStripMenuItem();
            this.echoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resetCPUToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.getFWVersionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.languageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.spanishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.frenchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fWUpdateAutomanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manualToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.plotOptionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.analog1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.a0ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wheelDiameterToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.marker1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.marker2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearMarkersToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.changePlotSignalsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.processDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fRAScanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fuelEstimateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dutyCycleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.findToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.speedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zoomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.unZoomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.maxZoomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.maxUnZoomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zoomToMarkersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.graphToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.terminalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileProcessToolMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.applicationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nFORCEToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.NalysispdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manualToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.commportToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.button36 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.PgmSelectBox = new System.Windows.Forms.GroupBox();
            this.button38 = new System.Windows.Forms.Button();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.contextMenuStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.PgmSelectBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 10;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(93, 26);
            // 
            // fToolStripMenuItem
            // 
            this.fToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.commportToolStripMenuItem});
            this.fToolStripMenuItem.Name = "fToolStripMenuItem";
            this.fToolStripMenuItem.Size = new System.Drawing.Size(92, 22);
            this.fToolStripMenuItem.Text = "File";
            // 
            // commportToolStripMenuItem
            // 
            this.commportToolStripMenuItem.Name = "commportToolStripMenuItem";
            this.commportToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.commportToolStripMenuItem.Text = "Commport";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.getToolStripMenuItem,
            this.setToolStripMenuItem,
            this.captureToolStripMenuItem,
            this.realTimeToolStripMenuItem,
            this.optionsToolStripMenuItem,
            this.plotOptionsToolStripMenuItem,
            this.processDataToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.printToolStripMenuItem,
            this.windowToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(282, 24);
            this.menuStrip1.TabIndex = 4;
            this.menuStrip1.Text = "menuStrip1";
            this.menuStrip1.Visible = false;
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.commportToolStripMenuItem1,
            this.firmwareUpdateToolStripMenuItem,
            this.openToolStripMenuItem,
            this.processToolStripMenuItem,
            this.exportToolStripMenuItem,
            this.makeNVisionDBImportFilesToolStripMenuItem,
            this.adminToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "&File";
            this.fileToolStripMenuItem.Click += new System.EventHandler(this.fileToolStripMenuItem_Click);
            this.fileToolStripMenuItem.MouseHover += new System.EventHandler(this.fileToolStripMenuItem_MouseHover);
            // 
            // commportToolStripMenuItem1
            // 
            this.commportToolStripMenuItem1.Name = "commportToolStripMenuItem1";
            this.commportToolStripMenuItem1.Size = new System.Drawing.Size(230, 22);
            this.commportToolStripMenuItem1.Text = "Commport";
            this.commportToolStripMenuItem1.Click += new System.EventHandler(this.commportToolStripMenuItem1_Click);
            // 
            // firmwareUpdateToolStripMenuItem
            // 
            this.firmwareUpdateToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nFORCEToolStripMenuItem,
            this.sTToolStripMenuItem});
            this.firmwareUpdateToolStripMenuItem.Name = "firmwareUpdateToolStripMenuItem";
            this.firmwareUpdateToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.firmwareUpdateToolStripMenuItem.Text = "Firmware Update";
            this.firmwareUpdateToolStripMenuItem.ToolTipText = "Upload new CPU Firmware (ecm file)";
            // 
            // nFORCEToolStripMenuItem
            // 
            this.nFORCEToolStripMenuItem.Name = "nFORCEToolStripMenuItem";
            this.nFORCEToolStripMenuItem.Size = new System.Drawing.Size(97, 22);
            this.nFORCEToolStripMenuItem.Text = "CPU";
            this.nFORCEToolStripMenuItem.Click += new System.EventHandler(this.nFORCEToolStripMenuItem_Click);
            // 
            // sTToolStripMenuItem
            // 
            this.sTToolStripMenuItem.Name = "sTToolStripMenuItem";
            this.sTToolStripMenuItem.Size = new System.Drawing.Size(97, 22);
            this.sTToolStripMenuItem.Text = "ST";
            this.sTToolStripMenuItem.Click += new System.EventHandler(this.sTToolStripMenuItem_Click);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.standardLogToolStripMenuItem,
            this.eventRecorderLogToolStripMenuItem});
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.openToolStripMenuItem.Text = "Open (*.pro)";
            // 
            // standardLogToolStripMenuItem
            // 
            this.standardLogToolStripMenuItem.Enabled = false;
            this.standardLogToolStripMenuItem.Name = "standardLogToolStripMenuItem";
            this.standardLogToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.standardLogToolStripMenuItem.Text = "Standard Log";
            this.standardLogToolStripMenuItem.ToolTipText = "Open a Standard Log for Processing";
            this.standardLogToolStripMenuItem.Visible = false;
            this.standardLogToolStripMenuItem.Click += new System.EventHandler(this.standardLogToolStripMenuItem_Click);
            // 
            // eventRecorderLogToolStripMenuItem
            // 
            this.eventRecorderLogToolStripMenuItem.Enabled = false;
            this.eventRecorderLogToolStripMenuItem.Name = "eventRecorderLogToolStripMenuItem";
            this.eventRecorderLogToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.eventRecorderLogToolStripMenuItem.Text = "NCorder Log";
            this.eventRecorderLogToolStripMenuItem.ToolTipText = "Open an Event Recorder Log for Processing";
            this.eventRecorderLogToolStripMenuItem.Click += new System.EventHandler(this.eventRecorderLogToolStripMenuItem_Click);
            // 
            // processToolStripMenuItem
            // 
            this.processToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ncorderToolStripMenuItem});
            this.processToolStripMenuItem.Name = "processToolStripMenuItem";
            this.processToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.processToolStripMenuItem.Text = "Process (*.bli)";
            // 
            // ncorderToolStripMenuItem
            // 
            this.ncorderToolStripMenuItem.Enabled = false;
            this.ncorderToolStripMenuItem.Name = "ncorderToolStripMenuItem";
            this.ncorderToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.ncorderToolStripMenuItem.Text = "NCorder";
            this.ncorderToolStripMenuItem.ToolTipText = "Process an NCorder *.bli file";
            this.ncorderToolStripMenuItem.Click += new System.EventHandler(this.ncorderToolStripMenuItem_Click);
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.diagnosticToolStripMenuItem,
            this.nVision3ToolStripMenuItem,
            this.faultEPLToolStripMenuItem});
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            this.exportToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.exportToolStripMenuItem.Text = "Convert";
            this.exportToolStripMenuItem.ToolTipText = "Convert playback text file to csv";
            this.exportToolStripMenuItem.Click += new System.EventHandler(this.exportToolStripMenuItem_Click);
            // 
            // diagnosticToolStripMenuItem
            // 
            this.diagnosticToolStripMenuItem.Name = "diagnosticToolStripMenuItem";
            this.diagnosticToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.diagnosticToolStripMenuItem.Text = "NAlysis RTD (.BIN)";
            this.diagnosticToolStripMenuItem.Click += new System.EventHandler(this.diagnosticToolStripMenuItem_Click);
            // 
            // faultEPLToolStripMenuItem
            // 
            this.faultEPLToolStripMenuItem.Name = "faultEPLToolStripMenuItem";
            this.faultEPLToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.faultEPLToolStripMenuItem.Text = "NCompass Fault/EPL (.BIN)";
            this.faultEPLToolStripMenuItem.Click += new System.EventHandler(this.faultEPLToolStripMenuItem_Click);
            // 
            // nVision3ToolStripMenuItem
            // 
            this.nVision3ToolStripMenuItem.Name = "nVision3ToolStripMenuItem";
            this.nVision3ToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.nVision3ToolStripMenuItem.Text = "NVision Fault/EPL (.NV3)";
            this.nVision3ToolStripMenuItem.Click += new System.EventHandler(this.nVision3ToolStripMenuItem_Click);
            // 
            // makeNVisionDBImportFilesToolStripMenuItem
            // 
            this.makeNVisionDBImportFilesToolStripMenuItem.Enabled = false;
            this.makeNVisionDBImportFilesToolStripMenuItem.Name = "makeNVisionDBImportFilesToolStripMenuItem";
            this.makeNVisionDBImportFilesToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.makeNVisionDBImportFilesToolStripMenuItem.Text = "Make NVision DB Import Files";
            this.makeNVisionDBImportFilesToolStripMenuItem.Click += new System.EventHandler(this.makeNVisionDBImportFilesToolStripMenuItem_Click);
            // 
            // adminToolStripMenuItem
            // 
            this.adminToolStripMenuItem.Name = "adminToolStripMenuItem";
            this.adminToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.adminToolStripMenuItem.Text = "Admin";
            this.adminToolStripMenuItem.Click += new System.EventHandler(this.adminToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // getToolStripMenuItem
            // 
            this.getToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.getDiagnosticMenuItem,
            this.ePLToolStripMenuItem,
            this.faultToolMenuItem,
            this.statisticsToolMenuItem,
            this.reportToolStripMenuItem,
            this.flashBackUpToolMenuItem,
            this.eventRecorderToolMenuItem,
            this.injectionToolStripMenuItem});
            this.getToolStripMenuItem.Name = "getToolStripMenuItem";
            this.getToolStripMenuItem.Size = new System.Drawing.Size(96, 20);
            this.getToolStripMenuItem.Text = "&Download Log";
            this.getToolStripMenuItem.ToolTipText = "Download Logs";
            // 
            // getDiagnosticMenuItem
            // 
            this.getDiagnosticMenuItem.Name = "getDiagnosticMenuItem";
            this.getDiagnosticMenuItem.Size = new System.Drawing.Size(146, 22);
            this.getDiagnosticMenuItem.Text = "Diagnostic";
            this.getDiagnosticMenuItem.Click += new System.EventHandler(this.getDiagnosticMenuItem_Click);
            // 
            // ePLToolStripMenuItem
            // 
            this.ePLToolStripMenuItem.Name = "ePLToolStripMenuItem";
            this.ePLToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.ePLToolStripMenuItem.Text = "EPL";
            this.ePLToolStripMenuItem.Click += new System.EventHandler(this.ePLToolStripMenuItem_Click);
            // 
            // faultToolMenuItem
            // 
            this.faultToolMenuItem.Name = "faultToolMenuItem";
            this.faultToolMenuItem.Size = new System.Drawing.Size(146, 22);
            this.faultToolMenuItem.Text = "Fault";
            this.faultToolMenuItem.Click += new System.EventHandler(this.faultToolMenuItem_Click);
            // 
            // statisticsToolMenuItem
            // 
            this.statisticsToolMenuItem.Name = "statisticsToolMenuItem";
            this.statisticsToolMenuItem.Size = new System.Drawing.Size(146, 22);
            this.statisticsToolMenuItem.Text = "Statistics";
            this.statisticsToolMenuItem.Click += new System.EventHandler(this.statisticsToolMenuItem_Click);
            // 
            // reportToolStripMenuItem
            // 
            this.reportToolStripMenuItem.Enabled = false;
            this.reportToolStripMenuItem.Name = "reportToolStripMenuItem";
            this.reportToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.reportToolStripMenuItem.Text = "Report";
            this.reportToolStripMenuItem.Click += new System.EventHandler(this.reportToolStripMenuItem_Click);
            // 
            // flashBackUpToolMenuItem
            // 
            this.flashBackUpToolMenuItem.Name = "flashBackUpToolMenuItem";
            this.flashBackUpToolMenuItem.Size = new System.Drawing.Size(146, 22);
            this.flashBackUpToolMenuItem.Text = "Flash Back up";
            this.flashBackUpToolMenuItem.Click += new System.EventHandler(this.flashBackUpToolMenuItem_Click);
            // 
            // eventRecorderToolMenuItem
            // 
            this.eventRecorderToolMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.allToolStripMenuItem,
            this.sinceLastToolStripMenuItem});
            this.eventRecorderToolMenuItem.Name = "eventRecorderToolMenuItem";
            this.eventRecorderToolMenuItem.Size = new System.Drawing.Size(146, 22);
            this.eventRecorderToolMenuItem.Text = "NCorder";
            this.eventRecorderToolMenuItem.ToolTipText = "Download an Event Recorder log to a binary log image file";
            this.eventRecorderToolMenuItem.Click += new System.EventHandler(this.eventRecorderToolMenuItem_Click);
            // 
            // allToolStripMenuItem
            // 
            this.allToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2,
            this.toolStripMenuItem3,
            this.toolStripMenuItem4,
            this.toolStripMenuItem5,
            this.toolStripMenuItem6});
            this.allToolStripMenuItem.Name = "allToolStripMenuItem";
            this.allToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.allToolStripMenuItem.Text = "Percentage";
            this.allToolStripMenuItem.Click += new System.EventHandler(this.allToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(102, 22);
            this.toolStripMenuItem2.Text = "100%";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(102, 22);
            this.toolStripMenuItem3.Text = "75%";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(102, 22);
            this.toolStripMenuItem4.Text = "50%";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(102, 22);
            this.toolStripMenuItem5.Text = "25%";
            this.toolStripMenuItem5.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(102, 22);
            this.toolStripMenuItem6.Text = "10%";
            this.toolStripMenuItem6.Click += new System.EventHandler(this.toolStripMenuItem6_Click);
            // 
            // sinceLastToolStripMenuItem
            // 
            this.sinceLastToolStripMenuItem.Name = "sinceLastToolStripMenuItem";
            this.sinceLastToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.sinceLastToolStripMenuItem.Text = "Since Last";
            this.sinceLastToolStripMenuItem.Click += new System.EventHandler(this.sinceLastToolStripMenuItem_Click);
            // 
            // injectionToolStripMenuItem
            // 
            this.injectionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.allToolStripMenuItem1,
            this.sinceLastToolStripMenuItem1});
            this.injectionToolStripMenuItem.Name = "injectionToolStripMenuItem";
            this.injectionToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.injectionToolStripMenuItem.Text = "NJection";
            this.injectionToolStripMenuItem.Visible = false;
            // 
            // allToolStripMenuItem1
            // 
            this.allToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.allToolStripMenuItem2,
            this.sinceLastToolStripMenuItem2});
            this.allToolStripMenuItem1.Name = "allToolStripMenuItem1";
            this.allToolStripMenuItem1.Size = new System.Drawing.Size(106, 22);
            this.allToolStripMenuItem1.Text = "Signal";
            // 
            // allToolStripMenuItem2
            // 
            this.allToolStripMenuItem2.Name = "allToolStripMenuItem2";
            this.allToolStripMenuItem2.Size = new System.Drawing.Size(126, 22);
            this.allToolStripMenuItem2.Text = "All";
            this.allToolStripMenuItem2.Click += new System.EventHandler(this.allToolStripMenuItem2_Click);
            // 
            // sinceLastToolStripMenuItem2
            // 
            this.sinceLastToolStripMenuItem2.Enabled = false;
            this.sinceLastToolStripMenuItem2.Name = "sinceLastToolStripMenuItem2";
            this.sinceLastToolStripMenuItem2.Size = new System.Drawing.Size(126, 22);
            this.sinceLastToolStripMenuItem2.Text = "Since Last";
            // 
            // sinceLastToolStripMenuItem1
            // 
            this.sinceLastToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.allToolStripMenuItem3,
            this.sinceLastToolStripMenuItem3});
            this.sinceLastToolStripMenuItem1.Name = "sinceLastToolStripMenuItem1";
            this.sinceLastToolStripMenuItem1.Size = new System.Drawing.Size(106, 22);
            this.sinceLastToolStripMenuItem1.Text = "Event";
            // 
            // allToolStripMenuItem3
            // 
            this.allToolStripMenuItem3.Name = "allToolStripMenuItem3";
            this.allToolStripMenuItem3.Size = new System.Drawing.Size(126, 22);
            this.allToolStripMenuItem3.Text = "All";
            this.allToolStripMenuItem3.Click += new System.EventHandler(this.allToolStripMenuItem3_Click);
            // 
            // sinceLastToolStripMenuItem3
            // 
            this.sinceLastToolStripMenuItem3.Enabled = false;
            this.sinceLastToolStripMenuItem3.Name = "sinceLastToolStripMenuItem3";
            this.sinceLastToolStripMenuItem3.Size = new System.Drawing.Size(126, 22);
            this.sinceLastToolStripMenuItem3.Text = "Since Last";
            // 
            // setToolStripMenuItem
            // 
            this.setToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.realTimeClockToolMenuItem,
            this.wheelDiameterToolMenuItem,
            this.nForcePPRToolStripMenuItem,
            this.locoIDToolMenuItem,
            this.extendedPerfomanceLogDownloadToolMenuItem,
            this.eventRecorderPeriodicIntervalToolStripMenuItem,
            this.speedIndicatorToolStripMenuItem,
            this.spareSignalsToolStripMenuItem,
            this.customerSpecsToolStripMenuItem});
            this.setToolStripMenuItem.Name = "setToolStripMenuItem";
            this.setToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
            this.setToolStripMenuItem.Text = "&Set";
            this.setToolStripMenuItem.Click += new System.EventHandler(this.setToolStripMenuItem_Click);
            // 
            // realTimeClockToolMenuItem
            // 
            this.realTimeClockToolMenuItem.Name = "realTimeClockToolMenuItem";
            this.realTimeClockToolMenuItem.Size = new System.Drawing.Size(299, 22);
            this.realTimeClockToolMenuItem.Text = "System Real Time Clock";
            this.realTimeClockToolMenuItem.Click += new System.EventHandler(this.realTimeClockToolStripMenuItem_Click);
            // 
            // wheelDiameterToolMenuItem
            // 
            this.wheelDiameterToolMenuItem.Name = "wheelDiameterToolMenuItem";
            this.wheelDiameterToolMenuItem.Size = new System.Drawing.Size(299, 22);
            this.wheelDiameterToolMenuItem.Text = "NForce Wheel Diameter";
            this.wheelDiameterToolMenuItem.Click += new System.EventHandler(this.wheelDiameterToolStripMenuItem_Click);
            // 
            // nForcePPRToolStripMenuItem
            // 
            this.nForcePPRToolStripMenuItem.Name = "nForcePPRToolStripMenuItem";
            this.nForcePPRToolStripMenuItem.Size = new System.Drawing.Size(299, 22);
            this.nForcePPRToolStripMenuItem.Text = "NForce PPR";
            this.nForcePPRToolStripMenuItem.Click += new System.EventHandler(this.nForcePPRToolStripMenuItem_Click);
            // 
            // locoIDToolMenuItem
            // 
            this.locoIDToolMenuItem.Name = "locoIDToolMenuItem";
            this.locoIDToolMenuItem.Size = new System.Drawing.Size(299, 22);
            this.locoIDToolMenuItem.Text = "NForce Loco ID";
            this.locoIDToolMenuItem.Click += new System.EventHandler(this.locoIDToolMenuItem_Click);
            // 
            // extendedPerfomanceLogDownloadToolMenuItem
            // 
            this.extendedPerfomanceLogDownloadToolMenuItem.Name = "extendedPerfomanceLogDownloadToolMenuItem";
            this.extendedPerfomanceLogDownloadToolMenuItem.Size = new System.Drawing.Size(299, 22);
            this.extendedPerfomanceLogDownloadToolMenuItem.Text = "Extended Perfomance Log Download";
            this.extendedPerfomanceLogDownloadToolMenuItem.Click += new System.EventHandler(this.extendedPerfomanceLogDownloadToolMenuItem_Click);
            // 
            // eventRecorderPeriodicIntervalToolStripMenuItem
            // 
            this.eventRecorderPeriodicIntervalToolStripMenuItem.Name = "eventRecorderPeriodicIntervalToolStripMenuItem";
            this.eventRecorderPeriodicIntervalToolStripMenuItem.Size = new System.Drawing.Size(299, 22);
            this.eventRecorderPeriodicIntervalToolStripMenuItem.Text = "Event Recorder Thresholds and Parameters";
            this.eventRecorderPeriodicIntervalToolStripMenuItem.Click += new System.EventHandler(this.eventRecorderPeriodicIntervalToolStripMenuItem_Click);
            // 
            // speedIndicatorToolStripMenuItem
            // 
            this.speedIndicatorToolStripMenuItem.Name = "speedIndicatorToolStripMenuItem";
            this.speedIndicatorToolStripMenuItem.Size = new System.Drawing.Size(299, 22);
            this.speedIndicatorToolStripMenuItem.Text = "Speed Indicator";
            this.speedIndicatorToolStripMenuItem.Click += new System.EventHandler(this.speedIndicatorToolStripMenuItem_Click);
            // 
            // spareSignalsToolStripMenuItem
            // 
            this.spareSignalsToolStripMenuItem.Name = "spareSignalsToolStripMenuItem";
            this.spareSignalsToolStripMenuItem.Size = new System.Drawing.Size(299, 22);
            this.spareSignalsToolStripMenuItem.Text = "Spare Signals";
            this.spareSignalsToolStripMenuItem.Click += new System.EventHandler(this.spareSignalsToolStripMenuItem_Click);
            // 
            // customerSpecsToolStripMenuItem
            // 
            this.customerSpecsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.k0001ToolStripMenuItem,
            this.NcaToolStripMenuItem,
            this.k0008ToolStripMenuItem,
            this.genericToolStripMenuItem,
            this.BcylToolStripMenuItem,
            this.k0012000ToolStripMenuItem});
            this.customerSpecsToolStripMenuItem.Name = "customerSpecsToolStripMenuItem";
            this.customerSpecsToolStripMenuItem.Size = new System.Drawing.Size(299, 22);
            this.customerSpecsToolStripMenuItem.Text = "Ncorder Kit #";
            this.customerSpecsToolStripMenuItem.Click += new System.EventHandler(this.customerSpecsToolStripMenuItem_Click);
            // 
            // k0001ToolStripMenuItem
            // 
            this.k0001ToolStripMenuItem.Name = "k0001ToolStripMenuItem";
            this.k0001ToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            this.k0001ToolStripMenuItem.Text = "920-K0001";
            this.k0001ToolStripMenuItem.Click += new System.EventHandler(this.k0001ToolStripMenuItem_Click_1);
            // 
            // NcaToolStripMenuItem
            // 
            this.NcaToolStripMenuItem.Name = "NcaToolStripMenuItem";
            this.NcaToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            this.NcaToolStripMenuItem.Text = "920-K0002";
            this.NcaToolStripMenuItem.Click += new System.EventHandler(this.NcaToolStripMenuItem_Click);
            // 
            // k0008ToolStripMenuItem
            // 
            this.k0008ToolStripMenuItem.Name = "k0008ToolStripMenuItem";
            this.k0008ToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            this.k0008ToolStripMenuItem.Text = "920-K0008";
            this.k0008ToolStripMenuItem.Click += new System.EventHandler(this.k0008ToolStripMenuItem_Click);
            // 
            // genericToolStripMenuItem
            // 
            this.genericToolStripMenuItem.Name = "genericToolStripMenuItem";
            this.genericToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            this.genericToolStripMenuItem.Text = "920-K0010";
            this.genericToolStripMenuItem.Click += new System.EventHandler(this.genericToolStripMenuItem_Click);
            // 
            // BcylToolStripMenuItem
            // 
            this.BcylToolStripMenuItem.Name = "BcylToolStripMenuItem";
            this.BcylToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            this.BcylToolStripMenuItem.Text = "920-K0011";
            this.BcylToolStripMenuItem.Click += new System.EventHandler(this.BcylToolStripMenuItem_Click);
            // 
            // k0012000ToolStripMenuItem
            // 
            this.k0012000ToolStripMenuItem.Name = "k0012000ToolStripMenuItem";
            this.k0012000ToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            this.k0012000ToolStripMenuItem.Text = "920-K0012";
            this.k0012000ToolStripMenuItem.Click += new System.EventHandler(this.k0012000ToolStripMenuItem_Click);
            // 
            // captureToolStripMenuItem
            // 
            this.captureToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.startToolStripMenuItem});
            this.captureToolStripMenuItem.Name = "captureToolStripMenuItem";
            this.captureToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.captureToolStripMenuItem.Text = "&Capture";
            this.captureToolStripMenuItem.ToolTipText = "Capture Screen to File";
            // 
            // startToolStripMenuItem
            // 
            this.startToolStripMenuItem.Name = "startToolStripMenuItem";
            this.startToolStripMenuItem.Size = new System.Drawing.Size(98, 22);
            this.startToolStripMenuItem.Text = "Start";
            this.startToolStripMenuItem.Click += new System.EventHandler(this.startToolStripMenuItem_Click);
            // 
            // realTimeToolStripMenuItem
            // 
            this.realTimeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statsPowerDistanceToolMenuItem,
            this.faultDataLogMonitorToolMenuItem,
            this.excitationTractionToolMenuItem,
            this.engineGensetToolMenuItem,
            this.activeFaultsToolMenuItem,
            this.iOTestToolMenuItem,
            this.loadTestToolMenuItem});
            this.realTimeToolStripMenuItem.Name = "realTimeToolStripMenuItem";
            this.realTimeToolStripMenuItem.Size = new System.Drawing.Size(71, 20);
            this.realTimeToolStripMenuItem.Text = "&Real Time";
            this.realTimeToolStripMenuItem.Visible = false;
            // 
            // statsPowerDistanceToolMenuItem
            // 
            this.statsPowerDistanceToolMenuItem.Name = "statsPowerDistanceToolMenuItem";
            this.statsPowerDistanceToolMenuItem.Size = new System.Drawing.Size(196, 22);
            this.statsPowerDistanceToolMenuItem.Text = "Stats Power/Distance";
            this.statsPowerDistanceToolMenuItem.Click += new System.EventHandler(this.statsPowerDistanceToolMenuItem_Click);
            // 
            // faultDataLogMonitorToolMenuItem
            // 
            this.faultDataLogMonitorToolMenuItem.Name = "faultDataLogMonitorToolMenuItem";
            this.faultDataLogMonitorToolMenuItem.Size = new System.Drawing.Size(196, 22);
            this.faultDataLogMonitorToolMenuItem.Text = "Fault Data Log Monitor";
            this.faultDataLogMonitorToolMenuItem.Click += new System.EventHandler(this.faultDataLogMonitorToolMenuItem_Click);
            // 
            // excitationTractionToolMenuItem
            // 
            this.excitationTractionToolMenuItem.Name = "excitationTractionToolMenuItem";
            this.excitationTractionToolMenuItem.Size = new System.Drawing.Size(196, 22);
            this.excitationTractionToolMenuItem.Text = "Excitation/Traction";
            this.excitationTractionToolMenuItem.Click += new System.EventHandler(this.excitationTractionToolMenuItem_Click);
            // 
            // engineGensetToolMenuItem
            // 
            this.engineGensetToolMenuItem.Name = "engineGensetToolMenuItem";
            this.engineGensetToolMenuItem.Size = new System.Drawing.Size(196, 22);
            this.engineGensetToolMenuItem.Text = "Engine/Genset";
            this.engineGensetToolMenuItem.Click += new System.EventHandler(this.engineGensetToolMenuItem_Click);
            // 
            // activeFaultsToolMenuItem
            // 
            this.activeFaultsToolMenuItem.Name = "activeFaultsToolMenuItem";
            this.activeFaultsToolMenuItem.Size = new System.Drawing.Size(196, 22);
            this.activeFaultsToolMenuItem.Text = "Active Faults";
            this.activeFaultsToolMenuItem.Click += new System.EventHandler(this.activeFaultsToolMenuItem_Click);
            // 
            // iOTestToolMenuItem
            // 
            this.iOTestToolMenuItem.Name = "iOTestToolMenuItem";
            this.iOTestToolMenuItem.Size = new System.Drawing.Size(196, 22);
            this.iOTestToolMenuItem.Text = "I/O Test";
            this.iOTestToolMenuItem.Click += new System.EventHandler(this.iOTestToolMenuItem_Click);
            // 
            // loadTestToolMenuItem
            // 
            this.loadTestToolMenuItem.Name = "loadTestToolMenuItem";
            this.loadTestToolMenuItem.Size = new System.Drawing.Size(196, 22);
            this.loadTestToolMenuItem.Text = "Load Test";
            this.loadTestToolMenuItem.Click += new System.EventHandler(this.loadTestToolMenuItem_Click);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rtCloseMessageItem,
            this.echoMenuItem,
            this.resetCPUToolStripMenuItem,
            this.getFWVersionToolStripMenuItem,
            this.languageToolStripMenuItem,
            this.fWUpdateAutomanToolStripMenuItem});
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.optionsToolStripMenuItem.Text = "&Options";
            // 
            // rtCloseMessageItem
            // 
            this.rtCloseMessageItem.Checked = true;
            this.rtCloseMessageItem.CheckOnClick = true;
            this.rtCloseMessageItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rtCloseMessageItem.Name = "rtCloseMessageItem";
            this.rtCloseMessageItem.Size = new System.Drawing.Size(196, 22);
            this.rtCloseMessageItem.Text = "Auto Close RT Window";
            this.rtCloseMessageItem.Click += new System.EventHandler(this.rtCloseMessageItem_Click);
            // 
            // echoMenuItem
            // 
            this.echoMenuItem.Checked = true;
            this.echoMenuItem.CheckOnClick = true;
            this.echoMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.echoMenuItem.Name = "echoMenuItem";
            this.echoMenuItem.Size = new System.Drawing.Size(196, 22);
            this.echoMenuItem.Text = "Echo Characters";
            this.echoMenuItem.Click += new System.EventHandler(this.echoMenuItem_Click);
            // 
            // resetCPUToolStripMenuItem
            // 
            this.resetCPUToolStripMenuItem.Name = "resetCPUToolStripMenuItem";
            this.resetCPUToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.resetCPUToolStripMenuItem.Text = "Reset CPU";
            this.resetCPUToolStripMenuItem.ToolTipText = "Reset the CPU";
            this.resetCPUToolStripMenuItem.Click += new System.EventHandler(this.resetCPUToolStripMenuItem_Click);
            // 
            // getFWVersionToolStripMenuItem
            // 
            this.getFWVersionToolStripMenuItem.Name = "getFWVersionToolStripMenuItem";
            this.getFWVersionToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.getFWVersionToolStripMenuItem.Text = "Get FW Version";
            this.getFWVersionToolStripMenuItem.Click += new System.EventHandler(this.getFWVersionToolStripMenuItem_Click);
            // 
            // languageToolStripMenuItem
            // 
            this.languageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.englishToolStripMenuItem,
            this.spanishToolStripMenuItem,
            this.frenchToolStripMenuItem});
            this.languageToolStripMenuItem.Name = "languageToolStripMenuItem";
            this.languageToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.languageToolStripMenuItem.Text = "Language";
            // 
            // englishToolStripMenuItem
            // 
            this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
            this.englishToolStripMenuItem.Size = new System.Drawing.Size(115, 22);
            this.englishToolStripMenuItem.Text = "English";
            this.englishToolStripMenuItem.Click += new System.EventHandler(this.englishToolStripMenuItem_Click);
            // 
            // spanishToolStripMenuItem
            // 
            this.spanishToolStripMenuItem.Name = "spanishToolStripMenuItem";
            this.spanishToolStripMenuItem.Size = new System.Drawing.Size(115, 22);
            this.spanishToolStripMenuItem.Text = "Spanish";
            this.spanishToolStripMenuItem.Click += new System.EventHandler(this.spanishToolStripMenuItem_Click);
            // 
            // frenchToolStripMenuItem
            // 
            this.frenchToolStripMenuItem.Name = "frenchToolStripMenuItem";
            this.frenchToolStripMenuItem.Size = new System.Drawing.Size(115, 22);
            this.frenchToolStripMenuItem.Text = "French";
            this.frenchToolStripMenuItem.Click += new System.EventHandler(this.frenchToolStripMenuItem_Click);
            // 
            // fWUpdateAutomanToolStripMenuItem
            // 
            this.fWUpdateAutomanToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.autoToolStripMenuItem,
            this.manualToolStripMenuItem});
            this.fWUpdateAutomanToolStripMenuItem.Name = "fWUpdateAutomanToolStripMenuItem";
            this.fWUpdateAutomanToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.fWUpdateAutomanToolStripMenuItem.Text = "FW Update auto/man";
            this.fWUpdateAutomanToolStripMenuItem.Click += new System.EventHandler(this.fWUpdateAutomanToolStripMenuItem_Click);
            this.fWUpdateAutomanToolStripMenuItem.MouseHover += new System.EventHandler(this.fWUpdateAutomanToolStripMenuItem_MouseHover);
            // 
            // autoToolStripMenuItem
            // 
            this.autoToolStripMenuItem.Checked = true;
            this.autoToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.autoToolStripMenuItem.Name = "autoToolStripMenuItem";
            this.autoToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
            this.autoToolStripMenuItem.Text = "Auto";
            this.autoToolStripMenuItem.Click += new System.EventHandler(this.autoToolStripMenuItem_Click);
            // 
            // manualToolStripMenuItem
            // 
            this.manualToolStripMenuItem.Name = "manualToolStripMenuItem";
            this.manualToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
            this.manualToolStripMenuItem.Text = "Manual";
            this.manualToolStripMenuItem.Click += new System.EventHandler(this.manualToolStripMenuItem_Click);
            // 
            // plotOptionsToolStripMenuItem
            // 
            this.plotOptionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.analog1ToolStripMenuItem,
            this.a0ToolStripMenuItem,
            this.wheelDiameterToolStripMenuItem1,
            this.marker1ToolStripMenuItem,
            this.marker2ToolStripMenuItem,
            this.clearMarkersToolStripMenuItem1,
            this.changePlotSignalsToolStripMenuItem});
            this.plotOptionsToolStripMenuItem.Name = "plotOptionsToolStripMenuItem";
            this.plotOptionsToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.plotOptionsToolStripMenuItem.Size = new System.Drawing.Size(85, 20);
            this.plotOptionsToolStripMenuItem.Text = "Plot Options";
            this.plotOptionsToolStripMenuItem.Visible = false;
            this.plotOptionsToolStripMenuItem.MouseHover += new System.EventHandler(this.plotOptionsToolStripMenuItem_MouseHover);
            // 
            // analog1ToolStripMenuItem
            // 
            this.analog1ToolStripMenuItem.Name = "analog1ToolStripMenuItem";
            this.analog1ToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.analog1ToolStripMenuItem.Text = "Units";
            this.analog1ToolStripMenuItem.Click += new System.EventHandler(this.analog1ToolStripMenuItem_Click);
            // 
            // a0ToolStripMenuItem
            // 
            this.a0ToolStripMenuItem.Name = "a0ToolStripMenuItem";
            this.a0ToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.a0ToolStripMenuItem.Text = "Mile Post";
            this.a0ToolStripMenuItem.Click += new System.EventHandler(this.a0ToolStripMenuItem_Click);
            // 
            // wheelDiameterToolStripMenuItem1
            // 
            this.wheelDiameterToolStripMenuItem1.Name = "wheelDiameterToolStripMenuItem1";
            this.wheelDiameterToolStripMenuItem1.Size = new System.Drawing.Size(178, 22);
            this.wheelDiameterToolStripMenuItem1.Text = "Wheel Diameter";
            this.wheelDiameterToolStripMenuItem1.Click += new System.EventHandler(this.wheelDiameterToolStripMenuItem1_Click);
            // 
            // marker1ToolStripMenuItem
            // 
            this.marker1ToolStripMenuItem.Name = "marker1ToolStripMenuItem";
            this.marker1ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.marker1ToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.marker1ToolStripMenuItem.Text = "Marker1  ";
            this.marker1ToolStripMenuItem.Click += new System.EventHandler(this.marker1ToolStripMenuItem_Click);
            // 
            // marker2ToolStripMenuItem
            // 
            this.marker2ToolStripMenuItem.Name = "marker2ToolStripMenuItem";
            this.marker2ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F2;
            this.marker2ToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.marker2ToolStripMenuItem.Text = "Marker2";
            this.marker2ToolStripMenuItem.Click += new System.EventHandler(this.masker2ToolStripMenuItem_Click);
            // 
            // clearMarkersToolStripMenuItem1
            // 
            this.clearMarkersToolStripMenuItem1.Name = "clearMarkersToolStripMenuItem1";
            this.clearMarkersToolStripMenuItem1.Size = new System.Drawing.Size(178, 22);
            this.clearMarkersToolStripMenuItem1.Text = "Clear Markers";
            this.clearMarkersToolStripMenuItem1.Click += new System.EventHandler(this.clearMarkersToolStripMenuItem1_Click);
            // 
            // changePlotSignalsToolStripMenuItem
            // 
            this.changePlotSignalsToolStripMenuItem.Name = "changePlotSignalsToolStripMenuItem";
            this.changePlotSignalsToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.changePlotSignalsToolStripMenuItem.Text = "Change plot signals";
            this.changePlotSignalsToolStripMenuItem.Click += new System.EventHandler(this.changePlotSignalsToolStripMenuItem_Click);
            // 
            // processDataToolStripMenuItem
            // 
            this.processDataToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fRAScanToolStripMenuItem,
            this.fuelEstimateToolStripMenuItem,
            this.dutyCycleToolStripMenuItem,
            this.findToolStripMenuItem});
            this.processDataToolStripMenuItem.Name = "processDataToolStripMenuItem";
            this.processDataToolStripMenuItem.Size = new System.Drawing.Size(84, 20);
            this.processDataToolStripMenuItem.Text = "&Inspect Data";
            this.processDataToolStripMenuItem.Visible = false;
            // 
            // fRAScanToolStripMenuItem
            // 
            this.fRAScanToolStripMenuItem.Name = "fRAScanToolStripMenuItem";
            this.fRAScanToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.fRAScanToolStripMenuItem.Text = "FRA Scan";
            this.fRAScanToolStripMenuItem.Click += new System.EventHandler(this.fRAScanToolStripMenuItem_Click);
            // 
            // fuelEstimateToolStripMenuItem
            // 
            this.fuelEstimateToolStripMenuItem.Name = "fuelEstimateToolStripMenuItem";
            this.fuelEstimateToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.fuelEstimateToolStripMenuItem.Text = "Fuel Estimate";
            this.fuelEstimateToolStripMenuItem.Click += new System.EventHandler(this.fuelEstimateToolStripMenuItem_Click);
            // 
            // dutyCycleToolStripMenuItem
            // 
            this.dutyCycleToolStripMenuItem.Name = "dutyCycleToolStripMenuItem";
            this.dutyCycleToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.dutyCycleToolStripMenuItem.Text = "Duty Cycle";
            this.dutyCycleToolStripMenuItem.Click += new System.EventHandler(this.dutyCycleToolStripMenuItem_Click);
            // 
            // findToolStripMenuItem
            // 
            this.findToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.speedToolStripMenuItem,
            this.timeToolStripMenuItem});
            this.findToolStripMenuItem.Name = "findToolStripMenuItem";
            this.findToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.findToolStripMenuItem.Text = "Find";
            // 
            // speedToolStripMenuItem
            // 
            this.speedToolStripMenuItem.Name = "speedToolStripMenuItem";
            this.speedToolStripMenuItem.Size = new System.Drawing.Size(106, 22);
            this.speedToolStripMenuItem.Text = "Signal";
            this.speedToolStripMenuItem.Click += new System.EventHandler(this.speedToolStripMenuItem_Click);
            // 
            // timeToolStripMenuItem
            // 
            this.timeToolStripMenuItem.Name = "timeToolStripMenuItem";
            this.timeToolStripMenuItem.Size = new System.Drawing.Size(106, 22);
            this.timeToolStripMenuItem.Text = "Time";
            this.timeToolStripMenuItem.Click += new System.EventHandler(this.timeToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zoomToolStripMenuItem,
            this.unZoomToolStripMenuItem,
            this.maxZoomToolStripMenuItem,
            this.maxUnZoomToolStripMenuItem,
            this.zoomToMarkersToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F7;
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.viewToolStripMenuItem.Text = "View";
            this.viewToolStripMenuItem.Visible = false;
            // 
            // zoomToolStripMenuItem
            // 
            this.zoomToolStripMenuItem.Name = "zoomToolStripMenuItem";
            this.zoomToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F3;
            this.zoomToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.zoomToolStripMenuItem.Text = "Zoom";
            this.zoomToolStripMenuItem.Click += new System.EventHandler(this.zoomToolStripMenuItem_Click);
            // 
            // unZoomToolStripMenuItem
            // 
            this.unZoomToolStripMenuItem.Name = "unZoomToolStripMenuItem";
            this.unZoomToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F4;
            this.unZoomToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.unZoomToolStripMenuItem.Text = "UnZoom";
            this.unZoomToolStripMenuItem.Click += new System.EventHandler(this.unZoomToolStripMenuItem_Click);
            // 
            // maxZoomToolStripMenuItem
            // 
            this.maxZoomToolStripMenuItem.Name = "maxZoomToolStripMenuItem";
            this.maxZoomToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.maxZoomToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.maxZoomToolStripMenuItem.Text = "Max Zoom";
            this.maxZoomToolStripMenuItem.Click += new System.EventHandler(this.maxZoomToolStripMenuItem_Click);
            // 
            // maxUnZoomToolStripMenuItem
            // 
            this.maxUnZoomToolStripMenuItem.Name = "maxUnZoomToolStripMenuItem";
            this.maxUnZoomToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.maxUnZoomToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.maxUnZoomToolStripMenuItem.Text = "Max UnZoom";
            this.maxUnZoomToolStripMenuItem.Click += new System.EventHandler(this.maxUnZoomToolStripMenuItem_Click);
            // 
            // zoomToMarkersToolStripMenuItem
            // 
            this.zoomToMarkersToolStripMenuItem.Name = "zoomToMarkersToolStripMenuItem";
            this.zoomToMarkersToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F7;
            this.zoomToMarkersToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.zoomToMarkersToolStripMenuItem.Text = "Zoom to Markers";
            this.zoomToMarkersToolStripMenuItem.Click += new System.EventHandler(this.zoomToMarkersToolStripMenuItem_Click);
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.graphToolStripMenuItem,
            this.tableToolStripMenuItem});
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.printToolStripMenuItem.Text = "&Print";
            this.printToolStripMenuItem.Visible = false;
            // 
            // graphToolStripMenuItem
            // 
            this.graphToolStripMenuItem.Name = "graphToolStripMenuItem";
            this.graphToolStripMenuItem.Size = new System.Drawing.Size(106, 22);
            this.graphToolStripMenuItem.Text = "Graph";
            this.graphToolStripMenuItem.Click += new System.EventHandler(this.graphToolStripMenuItem_Click);
            // 
            // tableToolStripMenuItem
            // 
            this.tableToolStripMenuItem.Name = "tableToolStripMenuItem";
            this.tableToolStripMenuItem.Size = new System.Drawing.Size(106, 22);
            this.tableToolStripMenuItem.Text = "Table";
            this.tableToolStripMenuItem.Click += new System.EventHandler(this.tableToolStripMenuItem_Click);
            // 
            // windowToolStripMenuItem
            // 
            this.windowToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.terminalToolStripMenuItem,
            this.fileProcessToolMenuItem,
            this.applicationToolStripMenuItem});
            this.windowToolStripMenuItem.Name = "windowToolStripMenuItem";
            this.windowToolStripMenuItem.Size = new System.Drawing.Size(63, 20);
            this.windowToolStripMenuItem.Text = "&Window";
            // 
            // terminalToolStripMenuItem
            // 
            this.terminalToolStripMenuItem.Name = "terminalToolStripMenuItem";
            this.terminalToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
            this.terminalToolStripMenuItem.Text = "Terminal";
            this.terminalToolStripMenuItem.Click += new System.EventHandler(this.terminalToolStripMenuItem_Click);
            // 
            // fileProcessToolMenuItem
            // 
            this.fileProcessToolMenuItem.Name = "fileProcessToolMenuItem";
            this.fileProcessToolMenuItem.Size = new System.Drawing.Size(135, 22);
            this.fileProcessToolMenuItem.Text = "Process file";
            this.fileProcessToolMenuItem.Click += new System.EventHandler(this.plotToolStripMenuItem_Click);
            // 
            // applicationToolStripMenuItem
            // 
            this.applicationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nFORCEToolStripMenuItem1});
            this.applicationToolStripMenuItem.Name = "applicationToolStripMenuItem";
            this.applicationToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
            this.applicationToolStripMenuItem.Text = "Application";
            this.applicationToolStripMenuItem.Visible = false;
            // 
            // nFORCEToolStripMenuItem1
            // 
            this.nFORCEToolStripMenuItem1.Name = "nFORCEToolStripMenuItem1";
            this.nFORCEToolStripMenuItem1.Size = new System.Drawing.Size(119, 22);
            this.nFORCEToolStripMenuItem1.Text = "NFORCE";
            this.nFORCEToolStripMenuItem1.Click += new System.EventHandler(this.nFORCEToolStripMenuItem1_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem,
            this.NalysispdatesToolStripMenuItem,
            this.manualToolStripMenuItem1});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // NalysispdatesToolStripMenuItem
            // 
            this.NalysispdatesToolStripMenuItem.Name = "NalysispdatesToolStripMenuItem";
            this.NalysispdatesToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.NalysispdatesToolStripMenuItem.Text = "Check for Updates";
            this.NalysispdatesToolStripMenuItem.Click += new System.EventHandler(this.nALYSISUpdatesToolStripMenuItem_Click);
            // 
            // manualToolStripMenuItem1
            // 
            this.manualToolStripMenuItem1.Name = "manualToolStripMenuItem1";
            this.manualToolStripMenuItem1.Size = new System.Drawing.Size(171, 22);
            this.manualToolStripMenuItem1.Text = "Manual";
            this.manualToolStripMenuItem1.Click += new System.EventHandler(this.manualToolStripMenuItem1_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(372, 88);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(205, 100);
            this.panel1.TabIndex = 8;
            this.panel1.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(23, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(166, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Loading Application...Please Wait";
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.commportToolStripMenuItem2});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(134, 26);
            // 
            // commportToolStripMenuItem2
            // 
            this.commportToolStripMenuItem2.Name = "commportToolStripMenuItem2";
            this.commportToolStripMenuItem2.Size = new System.Drawing.Size(133, 22);
            this.commportToolStripMenuItem2.Text = "Commport";
            this.commportToolStripMenuItem2.Click += new System.EventHandler(this.commportToolStripMenuItem2_Click);
            // 
            // button36
            // 
            this.button36.BackColor = System.Drawing.Color.Black;
            this.button36.FlatAppearance.BorderColor = System.Drawing.Color.Green;
            this.button36.FlatAppearance.BorderSize = 3;
            this.button36.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button36.ForeColor = System.Drawing.Color.Black;
            this.button36.Image = ((System.Drawing.Image)(resources.GetObject("button36.Image")));
            this.button36.Location = new System.Drawing.Point(15, 125);
            this.button36.Name = "button36";
            this.button36.Size = new System.Drawing.Size(110, 90);
            this.button36.TabIndex = 77;
            this.button36.Text = "NCORDER";
            this.button36.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolTip1.SetToolTip(this.button36, "NCORDER");
            this.button36.UseVisualStyleBackColor = true;
            this.button36.Click += new System.EventHandler(this.button36_Click);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Black;
            this.button1.FlatAppearance.BorderColor = System.Drawing.Color.Green;
            this.button1.FlatAppearance.BorderSize = 3;
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.ForeColor = System.Drawing.Color.Black;
            this.button1.Image = ((System.Drawing.Image)(resources.GetObject("button1.Image")));
            this.button1.Location = new System.Drawing.Point(15, 25);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(110, 90);
            this.button1.TabIndex = 78;
            this.button1.Text = "NFORCE";
            this.button1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolTip1.SetToolTip(this.button1, "NFORCE");
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.Black;
            this.button2.FlatAppearance.BorderColor = System.Drawing.Color.Green;
            this.button2.FlatAppearance.BorderSize = 3;
            this.button2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button2.ForeColor = System.Drawing.Color.Black;
            this.button2.Image = ((System.Drawing.Image)(resources.GetObject("button2.Image")));
            this.button2.Location = new System.Drawing.Point(150, 25);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(110, 90);
            this.button2.TabIndex = 79;
            this.button2.Text = "NCOMPASS";
            this.button2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolTip1.SetToolTip(this.button2, "NCOMPASS");
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.Color.Black;
            this.button3.FlatAppearance.BorderColor = System.Drawing.Color.Green;
            this.button3.FlatAppearance.BorderSize = 3;
            this.button3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button3.ForeColor = System.Drawing.Color.White;
            this.button3.Location = new System.Drawing.Point(15, 225);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(110, 90);
            this.button3.TabIndex = 80;
            this.button3.Text = "TEST CELL";
            this.toolTip1.SetToolTip(this.button3, "TEST CELL");
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button4
            // 
            this.button4.BackColor = System.Drawing.Color.Black;
            this.button4.FlatAppearance.BorderColor = System.Drawing.Color.Green;
            this.button4.FlatAppearance.BorderSize = 3;
            this.button4.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button4.ForeColor = System.Drawing.Color.Black;
            this.button4.Image = ((System.Drawing.Image)(resources.GetObject("button4.Image")));
            this.button4.Location = new System.Drawing.Point(150, 125);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(110, 90);
            this.button4.TabIndex = 81;
            this.button4.Text = "TERMINAL";
            this.button4.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolTip1.SetToolTip(this.button4, "Launch a terminal interface");
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // PgmSelectBox
            // 
            this.PgmSelectBox.Controls.Add(this.button4);
            this.PgmSelectBox.Controls.Add(this.button3);
            this.PgmSelectBox.Controls.Add(this.button2);
            this.PgmSelectBox.Controls.Add(this.button1);
            this.PgmSelectBox.Controls.Add(this.button36);
            this.PgmSelectBox.Controls.Add(this.button38);
            this.PgmSelectBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PgmSelectBox.Location = new System.Drawing.Point(2, 3);
            this.PgmSelectBox.Name = "PgmSelectBox";
            this.PgmSelectBox.Size = new System.Drawing.Size(280, 330);
            this.PgmSelectBox.TabIndex = 72;
            this.PgmSelectBox.TabStop = false;
            this.PgmSelectBox.Text = "Application Select";
            // 
            // button38
            // 
            this.button38.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button38.Location = new System.Drawing.Point(15, 339);
            this.button38.Name = "button38";
            this.button38.Size = new System.Drawing.Size(70, 23);
            this.button38.TabIndex = 49;
            this.button38.Text = "OK";
            this.button38.UseVisualStyleBackColor = true;
            this.button38.Visible = false;
            this.button38.Click += new System.EventHandler(this.button38_Click);
            // 
            // webBrowser1
            // 
            this.webBrowser1.Location = new System.Drawing.Point(673, 148);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(108, 63);
            this.webBrowser1.TabIndex = 74;
            this.webBrowser1.Visible = false;
            // 
            // MdiParentForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(282, 227);
            this.ContextMenuStrip = this.contextMenuStrip2;
            this.Controls.Add(this.webBrowser1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.PgmSelectBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MdiParentForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Nalysis";
            this.contextMenuStrip1.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.contextMenuStrip2.ResumeLayout(false);
            this.PgmSelectBox.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem commportToolStripMenuItem;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem commportToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem getToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem getDiagnosticMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem realTimeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem realTimeClockToolMenuItem;
        private System.Windows.Forms.ToolStripMenuItem wheelDiameterToolMenuItem;
        private System.Windows.Forms.ToolStripMenuItem locoIDToolMenuItem;
        private System.Windows.Forms.ToolStripMenuItem extendedPerfomanceLogDownloadToolMenuItem;
        private System.Windows.Forms.ToolStripMenuItem faultToolMenuItem;
        private System.Windows.Forms.ToolStripMenuItem statisticsToolMenuItem;
        private System.Windows.Forms.ToolStripMenuItem flashBackUpToolMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eventRecorderToolMenuItem;
        private System.Windows.Forms.ToolStripMenuItem statsPowerDistanceToolMenuItem;
        private System.Windows.Forms.ToolStripMenuItem faultDataLogMonitorToolMenuItem;
        private System.Windows.Forms.ToolStripMenuItem excitationTractionToolMenuItem;
        private System.Windows.Forms.ToolStripMenuItem engineGensetToolMenuItem;
        private System.Windows.Forms.ToolStripMenuItem activeFaultsToolMenuItem;
        private System.Windows.Forms.ToolStripMenuItem iOTestToolMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadTestToolMenuItem;
        private System.Windows.Forms.ToolStripMenuItem windowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fileProcessToolMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem terminalToolStripMenuItem;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStripMenuItem captureToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem startToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem commportToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem standardLogToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eventRecorderLogToolStripMenuItem;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rtCloseMessageItem;
        private System.Windows.Forms.ToolStripMenuItem plotOptionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem a0ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem analog1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem allToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sinceLastToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eventRecorderPeriodicIntervalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem echoMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ePLToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem firmwareUpdateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem resetCPUToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem speedIndicatorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem NalysispdatesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nFORCEToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sTToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem getFWVersionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem adminToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem injectionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem allToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem sinceLastToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem allToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem sinceLastToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem allToolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem sinceLastToolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem processDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem processToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ncorderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem graphToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tableToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem findToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem speedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem timeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem spareSignalsToolStripMenuItem;
        private System.Windows.Forms.GroupBox PgmSelectBox;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button36;
        private System.Windows.Forms.Button button38;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.ToolStripMenuItem applicationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nFORCEToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem nForcePPRToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem diagnosticToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem faultEPLToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem languageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem englishToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem spanishToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem frenchToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fWUpdateAutomanToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem autoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem manualToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem customerSpecsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem genericToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem NcaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem BcylToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem k0012000ToolStripMenuItem;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.ToolStripMenuItem k0001ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zoomToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem unZoomToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem maxZoomToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem maxUnZoomToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zoomToMarkersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fRAScanToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fuelEstimateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem wheelDiameterToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem marker1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem marker2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearMarkersToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem changePlotSignalsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dutyCycleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem k0008ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem manualToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem nVision3ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem makeNVisionDBImportFilesToolStripMenuItem;
    }
}
