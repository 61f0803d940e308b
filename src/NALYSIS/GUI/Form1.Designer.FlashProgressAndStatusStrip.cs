#pragma warning disable 1591

namespace NALYSIS.GUI
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Places what the other parts create but leave unplaced (the flash and memory viewer of
        /// the Diagnostic tab, the progress panels, the status strip), wires the timers and the
        /// form, and resumes the layouts InitializeComponent suspended.
        /// </summary>
        private void InitializeComponentPart7()
        {
            this.label178.Location = new System.Drawing.Point(389, 25);
            this.label178.Name = "label178";
            this.label178.Size = new System.Drawing.Size(38, 13);
            this.label178.TabIndex = 4;
            this.label178.Text = "Ready";
            // 
            // label179
            // 
            this.label179.AutoSize = true;
            this.label179.Location = new System.Drawing.Point(215, 25);
            this.label179.Name = "label179";
            this.label179.Size = new System.Drawing.Size(48, 13);
            this.label179.TabIndex = 3;
            this.label179.Text = "Maker ID";
            // 
            // labelIERFlashPage
            // 
            this.labelIERFlashPage.AutoSize = true;
            this.labelIERFlashPage.Location = new System.Drawing.Point(6, 53);
            this.labelIERFlashPage.Name = "labelIERFlashPage";
            this.labelIERFlashPage.Size = new System.Drawing.Size(32, 13);
            this.labelIERFlashPage.TabIndex = 2;
            this.labelIERFlashPage.Text = "Page";
            // 
            // label181
            // 
            this.label181.AutoSize = true;
            this.label181.Location = new System.Drawing.Point(115, 25);
            this.label181.Name = "label181";
            this.label181.Size = new System.Drawing.Size(55, 13);
            this.label181.TabIndex = 1;
            this.label181.Text = "Device ID";
            // 
            // label182
            // 
            this.label182.AutoSize = true;
            this.label182.Location = new System.Drawing.Point(300, 25);
            this.label182.Name = "label182";
            this.label182.Size = new System.Drawing.Size(37, 13);
            this.label182.TabIndex = 0;
            this.label182.Text = "Status";
            // 
            // RepairCalibrationBtn
            // 
            this.RepairCalibrationBtn.Location = new System.Drawing.Point(735, 470);
            this.RepairCalibrationBtn.Name = "RepairCalibrationBtn";
            this.RepairCalibrationBtn.Size = new System.Drawing.Size(110, 23);
            this.RepairCalibrationBtn.TabIndex = 19;
            this.RepairCalibrationBtn.Text = "Repair Calibration";
            this.RepairCalibrationBtn.UseVisualStyleBackColor = true;
            // 
            // buttonGetFlashInfo
            // 
            this.buttonGetFlashInfo.Location = new System.Drawing.Point(625, 470);
            this.buttonGetFlashInfo.Name = "buttonGetFlashInfo";
            this.buttonGetFlashInfo.Size = new System.Drawing.Size(100, 23);
            this.buttonGetFlashInfo.TabIndex = 18;
            this.buttonGetFlashInfo.Text = "Get Flash Info";
            this.buttonGetFlashInfo.UseVisualStyleBackColor = true;
            this.buttonGetFlashInfo.Click += new System.EventHandler(this.buttonGetFlashInfo_Click);
            // 
            // FlashStatusGroupBox
            // 
            this.FlashStatusGroupBox.Controls.Add(this.label151);
            this.FlashStatusGroupBox.Controls.Add(this.label148);
            this.FlashStatusGroupBox.Controls.Add(this.label145);
            this.FlashStatusGroupBox.Controls.Add(this.label61);
            this.FlashStatusGroupBox.Controls.Add(this.label60);
            this.FlashStatusGroupBox.Controls.Add(this.label65);
            this.FlashStatusGroupBox.Location = new System.Drawing.Point(625, 360);
            this.FlashStatusGroupBox.Name = "FlashStatusGroupBox";
            this.FlashStatusGroupBox.Size = new System.Drawing.Size(487, 95);
            this.FlashStatusGroupBox.TabIndex = 15;
            this.FlashStatusGroupBox.TabStop = false;
            this.FlashStatusGroupBox.Text = "Flash Status";
            // 
            // label151
            // 
            this.label151.AutoSize = true;
            this.label151.Location = new System.Drawing.Point(6, 20);
            this.label151.Name = "label151";
            this.label151.Size = new System.Drawing.Size(45, 13);
            this.label151.TabIndex = 5;
            this.label151.Text = "Version:";
            // 
            // label148
            // 
            this.label148.AutoSize = true;
            this.label148.Location = new System.Drawing.Point(187, 20);
            this.label148.Name = "label148";
            this.label148.Size = new System.Drawing.Size(22, 13);
            this.label148.TabIndex = 4;
            this.label148.Text = "NA";
            // 
            // label145
            // 
            this.label145.AutoSize = true;
            this.label145.Location = new System.Drawing.Point(6, 45);
            this.label145.Name = "label145";
            this.label145.Size = new System.Drawing.Size(64, 13);
            this.label145.TabIndex = 3;
            this.label145.Text = "Bad Blocks:";
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(6, 70);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(85, 13);
            this.label61.TabIndex = 2;
            this.label61.Text = "Calibration Data";
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(187, 70);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(34, 13);
            this.label60.TabIndex = 1;
            this.label60.Text = "Task:";
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(283, 70);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(40, 13);
            this.label65.TabIndex = 0;
            this.label65.Text = "Status:";
            // 
            // FlashInfo2GroupBox
            // 
            this.FlashInfo2GroupBox.Controls.Add(this.label149);
            this.FlashInfo2GroupBox.Controls.Add(this.label138);
            this.FlashInfo2GroupBox.Controls.Add(this.label52);
            this.FlashInfo2GroupBox.Controls.Add(this.label53);
            this.FlashInfo2GroupBox.Controls.Add(this.label54);
            this.FlashInfo2GroupBox.Controls.Add(this.label55);
            this.FlashInfo2GroupBox.Controls.Add(this.label56);
            this.FlashInfo2GroupBox.Controls.Add(this.label57);
            this.FlashInfo2GroupBox.Controls.Add(this.label58);
            this.FlashInfo2GroupBox.Controls.Add(this.label59);
            this.FlashInfo2GroupBox.Location = new System.Drawing.Point(625, 132);
            this.FlashInfo2GroupBox.Name = "FlashInfo2GroupBox";
            this.FlashInfo2GroupBox.Size = new System.Drawing.Size(487, 90);
            this.FlashInfo2GroupBox.TabIndex = 16;
            this.FlashInfo2GroupBox.TabStop = false;
            this.FlashInfo2GroupBox.Text = "EPL Flash Information";
            // 
            // label149
            // 
            this.label149.AutoSize = true;
            this.label149.Location = new System.Drawing.Point(283, 53);
            this.label149.Name = "label149";
            this.label149.Size = new System.Drawing.Size(28, 13);
            this.label149.TabIndex = 10;
            this.label149.Text = "Wrap";
            // 
            // label138
            // 
            this.label138.AutoSize = true;
            this.label138.Location = new System.Drawing.Point(389, 53);
            this.label138.Name = "label138";
            this.label138.Size = new System.Drawing.Size(34, 13);
            this.label138.TabIndex = 9;
            this.label138.Text = "Stats";
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(6, 25);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(79, 13);
            this.label52.TabIndex = 7;
            this.label52.Text = "Flash Enabled";
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(187, 53);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(23, 13);
            this.label53.TabIndex = 6;
            this.label53.Text = "End";
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(115, 53);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(34, 13);
            this.label54.TabIndex = 5;
            this.label54.Text = "Start";
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(389, 25);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(34, 13);
            this.label55.TabIndex = 4;
            this.label55.Text = "Ready";
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(215, 25);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(51, 13);
            this.label56.TabIndex = 3;
            this.label56.Text = "Maker ID";
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(6, 53);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(28, 13);
            this.label57.TabIndex = 2;
            this.label57.Text = "Page";
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(115, 25);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(56, 13);
            this.label58.TabIndex = 1;
            this.label58.Text = "Device ID";
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(300, 25);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(40, 13);
            this.label59.TabIndex = 0;
            this.label59.Text = "Status";
            // 
            // FlashInfo1GroupBox
            // 
            this.FlashInfo1GroupBox.Controls.Add(this.label150);
            this.FlashInfo1GroupBox.Controls.Add(this.label144);
            this.FlashInfo1GroupBox.Controls.Add(this.FlashEnabledLbl);
            this.FlashInfo1GroupBox.Controls.Add(this.EndLbl);
            this.FlashInfo1GroupBox.Controls.Add(this.StartLbl);
            this.FlashInfo1GroupBox.Controls.Add(this.ReadyLbl);
            this.FlashInfo1GroupBox.Controls.Add(this.MakerIdLbl);
            this.FlashInfo1GroupBox.Controls.Add(this.PageLbl);
            this.FlashInfo1GroupBox.Controls.Add(this.DevIdLbl);
            this.FlashInfo1GroupBox.Controls.Add(this.StatusLbl);
            this.FlashInfo1GroupBox.Location = new System.Drawing.Point(625, 18);
            this.FlashInfo1GroupBox.Name = "FlashInfo1GroupBox";
            this.FlashInfo1GroupBox.Size = new System.Drawing.Size(487, 90);
            this.FlashInfo1GroupBox.TabIndex = 17;
            this.FlashInfo1GroupBox.TabStop = false;
            this.FlashInfo1GroupBox.Text = "Fault Log Flash Information";
            // 
            // label150
            // 
            this.label150.AutoSize = true;
            this.label150.Location = new System.Drawing.Point(283, 53);
            this.label150.Name = "label150";
            this.label150.Size = new System.Drawing.Size(28, 13);
            this.label150.TabIndex = 10;
            this.label150.Text = "Wrap";
            // 
            // label144
            // 
            this.label144.AutoSize = true;
            this.label144.Location = new System.Drawing.Point(389, 53);
            this.label144.Name = "label144";
            this.label144.Size = new System.Drawing.Size(34, 13);
            this.label144.TabIndex = 9;
            this.label144.Text = "Stats";
            // 
            // FlashEnabledLbl
            // 
            this.FlashEnabledLbl.AutoSize = true;
            this.FlashEnabledLbl.Location = new System.Drawing.Point(6, 25);
            this.FlashEnabledLbl.Name = "FlashEnabledLbl";
            this.FlashEnabledLbl.Size = new System.Drawing.Size(79, 13);
            this.FlashEnabledLbl.TabIndex = 7;
            this.FlashEnabledLbl.Text = "Flash Enabled";
            // 
            // EndLbl
            // 
            this.EndLbl.AutoSize = true;
            this.EndLbl.Location = new System.Drawing.Point(187, 53);
            this.EndLbl.Name = "EndLbl";
            this.EndLbl.Size = new System.Drawing.Size(23, 13);
            this.EndLbl.TabIndex = 6;
            this.EndLbl.Text = "End";
            // 
            // StartLbl
            // 
            this.StartLbl.AutoSize = true;
            this.StartLbl.Location = new System.Drawing.Point(115, 53);
            this.StartLbl.Name = "StartLbl";
            this.StartLbl.Size = new System.Drawing.Size(34, 13);
            this.StartLbl.TabIndex = 5;
            this.StartLbl.Text = "Start";
            // 
            // ReadyLbl
            // 
            this.ReadyLbl.AutoSize = true;
            this.ReadyLbl.Location = new System.Drawing.Point(389, 25);
            this.ReadyLbl.Name = "ReadyLbl";
            this.ReadyLbl.Size = new System.Drawing.Size(34, 13);
            this.ReadyLbl.TabIndex = 4;
            this.ReadyLbl.Text = "Ready";
            // 
            // MakerIdLbl
            // 
            this.MakerIdLbl.AutoSize = true;
            this.MakerIdLbl.Location = new System.Drawing.Point(215, 25);
            this.MakerIdLbl.Name = "MakerIdLbl";
            this.MakerIdLbl.Size = new System.Drawing.Size(51, 13);
            this.MakerIdLbl.TabIndex = 3;
            this.MakerIdLbl.Text = "Maker ID";
            // 
            // PageLbl
            // 
            this.PageLbl.AutoSize = true;
            this.PageLbl.Location = new System.Drawing.Point(6, 53);
            this.PageLbl.Name = "PageLbl";
            this.PageLbl.Size = new System.Drawing.Size(28, 13);
            this.PageLbl.TabIndex = 2;
            this.PageLbl.Text = "Page";
            // 
            // DevIdLbl
            // 
            this.DevIdLbl.AutoSize = true;
            this.DevIdLbl.Location = new System.Drawing.Point(115, 25);
            this.DevIdLbl.Name = "DevIdLbl";
            this.DevIdLbl.Size = new System.Drawing.Size(56, 13);
            this.DevIdLbl.TabIndex = 1;
            this.DevIdLbl.Text = "Device ID";
            // 
            // StatusLbl
            // 
            this.StatusLbl.AutoSize = true;
            this.StatusLbl.Location = new System.Drawing.Point(300, 25);
            this.StatusLbl.Name = "StatusLbl";
            this.StatusLbl.Size = new System.Drawing.Size(40, 13);
            this.StatusLbl.TabIndex = 0;
            this.StatusLbl.Text = "Status";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.button31);
            this.groupBox2.Controls.Add(this.bankNumericUpDown);
            this.groupBox2.Controls.Add(this.label26);
            this.groupBox2.Controls.Add(this.label25);
            this.groupBox2.Controls.Add(this.flashAddrText);
            this.groupBox2.Controls.Add(this.PrevBtn);
            this.groupBox2.Controls.Add(this.NextBtn);
            this.groupBox2.Controls.Add(this.ReadFlashBtn);
            this.groupBox2.Controls.Add(this.readRamBtn);
            this.groupBox2.Location = new System.Drawing.Point(6, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(440, 90);
            this.groupBox2.TabIndex = 10;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Memory";
            // 
            // button31
            // 
            this.button31.Location = new System.Drawing.Point(270, 55);
            this.button31.Name = "button31";
            this.button31.Size = new System.Drawing.Size(75, 23);
            this.button31.TabIndex = 4;
            this.button31.Text = "Write Flash";
            this.button31.UseVisualStyleBackColor = true;
            this.button31.Visible = false;
            this.button31.Click += new System.EventHandler(this.button31_Click);
            // 
            // bankNumericUpDown
            // 
            this.bankNumericUpDown.Location = new System.Drawing.Point(45, 24);
            this.bankNumericUpDown.Name = "bankNumericUpDown";
            this.bankNumericUpDown.Size = new System.Drawing.Size(45, 20);
            this.bankNumericUpDown.TabIndex = 3;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(6, 58);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(32, 13);
            this.label26.TabIndex = 2;
            this.label26.Text = "Page";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(6, 27);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(32, 13);
            this.label25.TabIndex = 1;
            this.label25.Text = "Bank";
            // 
            // flashAddrText
            // 
            this.flashAddrText.Location = new System.Drawing.Point(45, 55);
            this.flashAddrText.Name = "flashAddrText";
            this.flashAddrText.Size = new System.Drawing.Size(100, 20);
            this.flashAddrText.TabIndex = 0;
            this.flashAddrText.Text = "0";
            // 
            // dataGridView
            // 
            this.dataGridView.Location = new System.Drawing.Point(6, 120);
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.Size = new System.Drawing.Size(600, 598);
            this.dataGridView.TabIndex = 11;
            this.dataGridView.Paint += new System.Windows.Forms.PaintEventHandler(this.dataGridView_Paint);
            // 
            // button6
            // 
            DiagnosticTab.Controls.Add(this.button6);
            this.button6.Location = new System.Drawing.Point(515, 123);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(75, 23);
            this.button6.TabIndex = 12;
            this.button6.Text = "button6";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Visible = false;
            // 
            // progressBarPanel
            // 
            this.progressBarPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.progressBarPanel.Controls.Add(this.button3);
            this.progressBarPanel.Controls.Add(this.CancelTransferBtn);
            this.progressBarPanel.Controls.Add(this.BytesDownloadedLbl);
            this.progressBarPanel.Controls.Add(this.FileNameLbl);
            this.progressBarPanel.Controls.Add(this.TimeRemainingLbl);
            this.progressBarPanel.Controls.Add(this.updateProgressBar);
            this.progressBarPanel.Location = new System.Drawing.Point(220, 15);
            this.progressBarPanel.Name = "progressBarPanel";
            this.progressBarPanel.Size = new System.Drawing.Size(710, 70);
            this.progressBarPanel.TabIndex = 39;
            this.progressBarPanel.Visible = false;
            // 
            // BytesDownloadedLbl
            // 
            this.BytesDownloadedLbl.AutoSize = true;
            this.BytesDownloadedLbl.Location = new System.Drawing.Point(10, 45);
            this.BytesDownloadedLbl.Name = "BytesDownloadedLbl";
            this.BytesDownloadedLbl.Size = new System.Drawing.Size(135, 13);
            this.BytesDownloadedLbl.TabIndex = 1;
            this.BytesDownloadedLbl.Text = "Bytes Downloaded 0 Bytes";
            // 
            // FileNameLbl
            // 
            this.FileNameLbl.AutoSize = true;
            this.FileNameLbl.Location = new System.Drawing.Point(10, 2);
            this.FileNameLbl.Name = "FileNameLbl";
            this.FileNameLbl.Size = new System.Drawing.Size(0, 13);
            this.FileNameLbl.TabIndex = 2;
            // 
            // TimeRemainingLbl
            // 
            this.TimeRemainingLbl.AutoSize = true;
            this.TimeRemainingLbl.Location = new System.Drawing.Point(450, 45);
            this.TimeRemainingLbl.Name = "TimeRemainingLbl";
            this.TimeRemainingLbl.Size = new System.Drawing.Size(104, 13);
            this.TimeRemainingLbl.TabIndex = 3;
            this.TimeRemainingLbl.Text = "Time Remaining: NA";
            // 
            // updateProgressBar
            // 
            this.updateProgressBar.Location = new System.Drawing.Point(10, 18);
            this.updateProgressBar.Name = "updateProgressBar";
            this.updateProgressBar.Size = new System.Drawing.Size(600, 20);
            this.updateProgressBar.TabIndex = 0;
            this.updateProgressBar.Click += new System.EventHandler(this.updateProgressBar_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(625, 42);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 23);
            this.button3.TabIndex = 38;
            this.button3.Text = "button3";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Visible = false;
            // 
            // AsciiProgressPanel
            // 
            this.AsciiProgressPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.AsciiProgressPanel.Controls.Add(this.button8);
            this.AsciiProgressPanel.Controls.Add(this.label30);
            this.AsciiProgressPanel.Controls.Add(this.AsciiProgressBar);
            this.AsciiProgressPanel.Location = new System.Drawing.Point(96, 25);
            this.AsciiProgressPanel.Name = "AsciiProgressPanel";
            this.AsciiProgressPanel.Size = new System.Drawing.Size(600, 50);
            this.AsciiProgressPanel.TabIndex = 40;
            this.AsciiProgressPanel.Visible = false;
            // 
            // button8
            // 
            this.button8.Location = new System.Drawing.Point(515, 18);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(75, 23);
            this.button8.TabIndex = 2;
            this.button8.Text = "Cancel";
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(5, 3);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(0, 13);
            this.label30.TabIndex = 1;
            // 
            // AsciiProgressBar
            // 
            this.AsciiProgressBar.Location = new System.Drawing.Point(8, 20);
            this.AsciiProgressBar.Name = "AsciiProgressBar";
            this.AsciiProgressBar.Size = new System.Drawing.Size(500, 20);
            this.AsciiProgressBar.TabIndex = 0;
            // 
            // NalysisStrip
            // 
            this.NalysisStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLbl});
            this.NalysisStrip.Location = new System.Drawing.Point(0, 1119);
            this.NalysisStrip.Name = "NalysisStrip";
            this.NalysisStrip.Size = new System.Drawing.Size(1634, 22);
            this.NalysisStrip.TabIndex = 41;
            this.NalysisStrip.Text = "NalysisStrip";
            // 
            // toolStripStatusLbl
            // 
            this.toolStripStatusLbl.Name = "toolStripStatusLbl";
            this.toolStripStatusLbl.Size = new System.Drawing.Size(73, 17);
            this.toolStripStatusLbl.Text = "Disconnected";
            // 
            // label174
            // 
            this.label174.AutoSize = true;
            this.label174.Location = new System.Drawing.Point(190, 115);
            this.label174.Name = "label174";
            this.label174.Size = new System.Drawing.Size(62, 13);
            this.label174.TabIndex = 148;
            this.label174.Text = "Fuel Derate";
            // 
            // textBoxFuelDerateDelay
            // 
            this.textBoxFuelDerateDelay.Location = new System.Drawing.Point(290, 112);
            this.textBoxFuelDerateDelay.Name = "textBoxFuelDerateDelay";
            this.textBoxFuelDerateDelay.ReadOnly = true;
            this.textBoxFuelDerateDelay.Size = new System.Drawing.Size(40, 20);
            this.textBoxFuelDerateDelay.TabIndex = 149;
            this.textBoxFuelDerateDelay.Text = "0";
            // 
            // label176
            // 
            this.label176.AutoSize = true;
            this.label176.Location = new System.Drawing.Point(10, 175);
            this.label176.Name = "label176";
            this.label176.Size = new System.Drawing.Size(58, 13);
            this.label176.TabIndex = 150;
            this.label176.Text = "Eng Status";
            // 
            // textBoxEngStatus
            // 
            this.textBoxEngStatus.Location = new System.Drawing.Point(85, 172);
            this.textBoxEngStatus.Name = "textBoxEngStatus";
            this.textBoxEngStatus.ReadOnly = true;
            this.textBoxEngStatus.Size = new System.Drawing.Size(40, 20);
            this.textBoxEngStatus.TabIndex = 151;
            this.textBoxEngStatus.Text = "NA";
            // 
            // extendedToolStripMenuItem
            // 
            this.extendedToolStripMenuItem.Name = "extendedToolStripMenuItem";
            this.extendedToolStripMenuItem.Size = new System.Drawing.Size(274, 22);
            this.extendedToolStripMenuItem.Text = "Extended Perfomance Log Download";
            // 
            // commportToolStripMenuItem1
            // 
            this.commportToolStripMenuItem1.Click += new System.EventHandler(this.commportToolStripMenuItem_Click);
            // 
            // timers: intervals the code does not state are 1 s for the polls and 5 s for the
            // ASCII download watchdog; DownloadTimer_Tick doubles the bytes of one tick, so 500 ms.
            // 
            this.timer2.Interval = 1000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick_1);
            this.timer3.Interval = 1000;
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            this.timer5.Interval = 1000;
            this.timer5.Tick += new System.EventHandler(this.timer5_Tick);
            this.timer6.Interval = 1000;
            this.timer6.Tick += new System.EventHandler(this.timer6_Tick);
            this.timer7.Interval = 500;
            this.timer7.Tick += new System.EventHandler(this.timer7_Tick);
            this.timer8.Interval = 500;
            this.timer8.Tick += new System.EventHandler(this.timer8_Tick);
            this.timer9.Interval = NCORDER_REAL_TIME_UPDATE_INTERVAL;
            this.timer9.Tick += new System.EventHandler(this.timer9_Tick);
            this.timerDownloadLogChecker.Interval = 5000;
            this.timerDownloadLogChecker.Tick += new System.EventHandler(this.timerDownloadLogChecker_Tick);
            this.DownloadTimer.Interval = 500;
            this.DownloadTimer.Tick += new System.EventHandler(this.DownloadTimer_Tick);
            this.StatusTimer.Interval = 1000;
            this.StatusTimer.Tick += new System.EventHandler(this.StatusTimer_Tick);
            this.TestCellCommTimer.Interval = 500;
            this.TestCellCommTimer.Tick += new System.EventHandler(this.TestCellCommTimer_Tick);
            this.TimerGetNForceSetupStats.Interval = 1000;
            this.TimerGetNForceSetupStats.Tick += new System.EventHandler(this.TimerGetNForceSetupStats_Tick);
            this.timerPassThru.Tick += new System.EventHandler(this.timerPassThru_Tick);
            this.SetupGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.SetupGridView_DataError);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1634, 1141);
            this.Controls.Add(this.progressBarPanel);
            this.Controls.Add(this.AsciiProgressPanel);
            this.Controls.Add(this.FwUpdateBtn);
            this.Controls.Add(this.resetBtn);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.NalysisStrip);
            this.Controls.Add(this.menuStrip1);
            this.KeyPreview = true;
            this.Name = "Form1";
            this.Text = "Nalysis";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Form1_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.TargetRpmUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EngSelectUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NgenSelectUpDown)).EndInit();
            this.NcorderGroupBox.ResumeLayout(false);
            this.NcorderGroupBox.PerformLayout();
            this.WaitPanel.ResumeLayout(false);
            this.WaitPanel.PerformLayout();
            this.groupBox18.ResumeLayout(false);
            this.groupBox18.PerformLayout();
            this.commportPnl.ResumeLayout(false);
            this.commportPnl.PerformLayout();
            this.groupBox16.ResumeLayout(false);
            this.groupBox16.PerformLayout();
            this.groupBox15.ResumeLayout(false);
            this.groupBox15.PerformLayout();
            this.groupBoxNCorderVersion.ResumeLayout(false);
            this.groupBoxNCorderVersion.PerformLayout();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FuelRackPosTrackBar)).EndInit();
            this.EmailPanel.ResumeLayout(false);
            this.EmailPanel.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.MsgPnl.ResumeLayout(false);
            this.MsgPnl.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.TerminalTab.ResumeLayout(false);
            this.TerminalTab.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.NcompassTab.ResumeLayout(false);
            this.NcompassTab.PerformLayout();
            this.ApnPnl.ResumeLayout(false);
            this.ApnPnl.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.GpsGroupBox.ResumeLayout(false);
            this.GpsGroupBox.PerformLayout();
            this.RealtimeGroupBox.ResumeLayout(false);
            this.RealtimeGroupBox.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.RadioParamGroupBox.ResumeLayout(false);
            this.RadioParamGroupBox.PerformLayout();
            this.NForceTab.ResumeLayout(false);
            this.NForceTab.PerformLayout();
            this.SerialMsgBox.ResumeLayout(false);
            this.SerialMsgBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTempRecordingRequestInterval)).EndInit();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.MainDisplayGroupBox.ResumeLayout(false);
            this.MainDisplayGroupBox.PerformLayout();
            this.ScrnSelectGroupBox.ResumeLayout(false);
            this.ScrnSelectGroupBox.PerformLayout();
            this.NForceGeneralGroup.ResumeLayout(false);
            this.NForceGeneralGroup.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.EventRecorderTab.ResumeLayout(false);
            this.EventRecorderTab.PerformLayout();
            this.TestCellTab.ResumeLayout(false);
            this.TestCellTab.PerformLayout();
            this.SevenSegmentGroupBox.ResumeLayout(false);
            this.SevenSegmentGroupBox.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FaultCodesDataGrid)).EndInit();
            this.LampsGroupBox.ResumeLayout(false);
            this.LampsGroupBox.PerformLayout();
            this.groupBox20.ResumeLayout(false);
            this.groupBox20.PerformLayout();
            this.PressurePnl.ResumeLayout(false);
            this.PressurePnl.PerformLayout();
            this.TemperaturePnl.ResumeLayout(false);
            this.TemperaturePnl.PerformLayout();
            this.CoolantTempPnl.ResumeLayout(false);
            this.CoolantTempPnl.PerformLayout();
            this.RmpPnl.ResumeLayout(false);
            this.RmpPnl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EngineDataGrid)).EndInit();
            this.SetupTab.ResumeLayout(false);
            this.SetupTab.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SetupGridView)).EndInit();
            this.groupBox17.ResumeLayout(false);
            this.groupBox17.PerformLayout();
            this.groupBox19.ResumeLayout(false);
            this.groupBox19.PerformLayout();
            this.groupBox30.ResumeLayout(false);
            this.groupBox30.PerformLayout();
            this.groupBox29.ResumeLayout(false);
            this.groupBox29.PerformLayout();
            this.groupBox28.ResumeLayout(false);
            this.groupBox28.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.StatsGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EngStatsGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AessGridView)).EndInit();
            this.groupBox27.ResumeLayout(false);
            this.groupBox27.PerformLayout();
            this.WinGovRealTime.ResumeLayout(false);
            this.WinGovRealTime.PerformLayout();
            this.ShutDownGroupBox.ResumeLayout(false);
            this.ShutDownGroupBox.PerformLayout();
            this.EngTypePnl.ResumeLayout(false);
            this.EngTypePnl.PerformLayout();
            this.ControlGroupBox.ResumeLayout(false);
            this.ControlGroupBox.PerformLayout();
            this.DigitalGroupBox.ResumeLayout(false);
            this.DigitalGroupBox.PerformLayout();
            this.ReadingsGroupBox.ResumeLayout(false);
            this.ReadingsGroupBox.PerformLayout();
            this.WinGovEngConfig.ResumeLayout(false);
            this.WinGovEngConfig.PerformLayout();
            this.groupBox25.ResumeLayout(false);
            this.groupBox25.PerformLayout();
            this.groupBox24.ResumeLayout(false);
            this.groupBox24.PerformLayout();
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            this.groupBox21.ResumeLayout(false);
            this.groupBox21.PerformLayout();
            this.groupBox22.ResumeLayout(false);
            this.groupBox22.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EngConfigDataGridView)).EndInit();
            this.groupBox23.ResumeLayout(false);
            this.groupBox23.PerformLayout();
            this.DiagnosticTab.ResumeLayout(false);
            this.DiagnosticTab.PerformLayout();
            this.groupBox26.ResumeLayout(false);
            this.groupBox26.PerformLayout();
            this.FlashStatusGroupBox.ResumeLayout(false);
            this.FlashStatusGroupBox.PerformLayout();
            this.FlashInfo2GroupBox.ResumeLayout(false);
            this.FlashInfo2GroupBox.PerformLayout();
            this.FlashInfo1GroupBox.ResumeLayout(false);
            this.FlashInfo1GroupBox.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bankNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.progressBarPanel.ResumeLayout(false);
            this.progressBarPanel.PerformLayout();
            this.AsciiProgressPanel.ResumeLayout(false);
            this.AsciiProgressPanel.PerformLayout();
            this.NalysisStrip.ResumeLayout(false);
            this.NalysisStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

#pragma warning restore 1591
