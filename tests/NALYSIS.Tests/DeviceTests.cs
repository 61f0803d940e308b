using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;
using static NALYSIS.Tests.StartTests;

namespace NALYSIS.Tests
{
    public class DeviceTests
    {
        /// <summary>
        /// Starts the NFORCE application with a unit on COM1 and connects to it through the commport dialog, as a user does.
        /// </summary>
        private static GUI.Form1 Connect(MdiParentForm selector)
        {
            selector.Show();
            Field<Button>(selector, "button1").PerformClick();
            GUI.Form1 child = Field<GUI.Form1>(selector, "childForm");
            Pump(() => child.nforceMsging.CheckPort());
            Assert.True(child.nforceMsging.CheckPort());
            return child;
        }

        private static void Answer(Form dialog)
        {
            if (dialog is GUI.Form2 commport && Field<Button>(commport, "button11").Text == "Connect")
            {
                Field<ComboBox>(commport, "CommportComboBox").Text = "COM1";
                commport.button11_Click(null, null);
            }
        }

        // Options > Get FW Version asks the unit over the serial link (SerialFd, cNforceMsging, the receive threads) and
        // the NFORCE display shows the version it answers, as does the "FW Version" message box (waited for, so that it does
        // not outlive the test).
        [Fact]
        public void FirmwareVersionOfTheUnitIsShown()
        {
            using (RunFolder run = new RunFolder())
            {
                run.StartDevice("--fw", "820-0441-A12");
                List<string> messages = new List<string>();
                Action<Form> answer = StartTests.Answer(messages);
                using (CloseDialogs(f => { Answer(f); answer(f); }))
                using (MdiParentForm selector = new MdiParentForm())
                {
                    GUI.Form1 child = Connect(selector);
                    Field<ToolStripMenuItem>(selector, "getFWVersionToolStripMenuItem").PerformClick();
                    GroupBox general = Field<GroupBox>(child, "NForceGeneralGroup");
                    Pump(() => general.Text.Contains("820-0441-A12") && messages.Count > 0);
                    Assert.StartsWith("NFORCE   820-0441-A12", general.Text);
                    Assert.StartsWith("FW Version: 820-0441-A12", Assert.Single(messages));
                    selector.Close();
                }
            }
        }

        // Set > System Real Time Clock sends the date picked in the dialog (time as now) to the unit, which answers "Clock
        // Set"; starting the NForce tab's display then reads the unit's clock back into its time label.
        [Fact]
        public void RealTimeClockIsSetAndReadBack()
        {
            using (RunFolder run = new RunFolder())
            {
                run.StartDevice("--fw", "820-0441-A12");
                List<string> messages = new List<string>();
                Action<Form> answer = StartTests.Answer(messages);
                using (CloseDialogs(f =>
                {
                    if (f is GUI.Form2 dialog && Field<GroupBox>(dialog, "DateTimePickerBox").Visible)
                    {
                        Field<DateTimePicker>(dialog, "datePicker").Value = new DateTime(2031, 5, 6);
                        Field<Button>(dialog, "OKRTCSendBtn").PerformClick();
                    }
                    else
                    {
                        Answer(f);
                        answer(f);
                    }
                }))
                using (MdiParentForm selector = new MdiParentForm())
                {
                    GUI.Form1 child = Connect(selector);
                    Field<ToolStripMenuItem>(selector, "realTimeClockToolMenuItem").PerformClick();
                    Pump(() => messages.Contains("Clock Set"));
                    Assert.Contains("Clock Set", messages);
                    Field<TabControl>(child, "tabControl1").SelectedTab = Field<TabPage>(child, "NForceTab");
                    Button start = Field<Button>(child, "StartRtdBtn");
                    start.PerformClick();
                    Label time = Field<Label>(child, "label45");
                    Pump(() => time.Text.StartsWith("May 06, 2031"));
                    start.PerformClick();
                    Assert.StartsWith("May 06, 2031", time.Text);
                    selector.Close();
                }
            }
        }

        /// <summary>
        /// Saves a file under the name the program proposes, after picking the run folder in the save dialog's folder view (the
        /// folder Mono's dialog starts in may not exist); other dialogs as Answer.
        /// </summary>
        private static Action<Form> SaveAsProposed(RunFolder run, List<string> messages) => f =>
        {
            if (f.GetType().Name == "DialogForm" && Field<object>(f, "owner") is SaveFileDialog dialog)
            {
                object view = Field<object>(dialog, "mwfFileView");
                view.GetType().GetMethod("ChangeDirectory", new[] { typeof(object), typeof(string) }).Invoke(view, new object[] { null, run.Path });
                Field<Button>(dialog, "openSaveButton").PerformClick();
            }
            else
            {
                Answer(f);
                StartTests.Answer(messages)(f);
            }
        };

        // Download Log > Diagnostic sends "GD" and captures the unit's text into the Diagnostic_<date>.txt the program
        // names, which then holds the dump line for line as the unit builds it (header, channels, digital inputs, faults).
        [Fact]
        public void DiagnosticLogIsDownloadedToItsFile()
        {
            using (RunFolder run = new RunFolder())
            {
                run.StartDevice("--fw", "820-0441-A12");
                List<string> messages = new List<string>();
                using (CloseDialogs(SaveAsProposed(run, messages)))
                using (MdiParentForm selector = new MdiParentForm())
                {
                    GUI.Form1 child = Connect(selector);
                    Field<ToolStripMenuItem>(selector, "getDiagnosticMenuItem").PerformClick();
                    string file = Field<SaveFileDialog>(child, "saveFileDialog1").FileName;
                    Pump(() => Field<string>(child, "m_sCaptureFileName") == "", 20000);
                    Assert.Matches(@"^Diagnostic_\d{8}_\d{6}\.txt$", Path.GetFileName(file));
                    string[] names = { "SPEED", "TM V", "TM A", "MG V", "MG A", "RPM", "BP", "BC", "AXLE", "MR", "BATT", "FUEL", "KW",
                                       "NOTCH", "THROTTLE", "FWD", "REV", "ISOL", "GF", "PCR", "SAND", "BRAKE", "HORN" };
                    Assert.Matches(@"^GD  820-0441-A12  LOCO 1234  \d{4}-\d\d-\d\d \d\d:\d\d:\d\d\r\n" +
                                   string.Concat(names.Select(n => Regex.Escape(n.PadRight(8)) + @" -?\d+\r\n")) + @"ACTIVE FAULTS 0\r\n$",
                                   File.ReadAllText(file));
                    selector.Close();
                }
            }
        }

        // Download Log > NCorder > Percentage > 100 % in the NCORDER application, for a unit whose firmware has no row in
        // tblNCorderFlashVersion (page version 2: each page sent after its number): the .bli holds the 16-byte header, the
        // 528-byte log configuration, then every page of the unit's log without its number (20 record-sized blocks, the last
        // page padded).
        [Fact]
        public void NCorderLogIsDownloadedToBli()
        {
            using (RunFolder run = new RunFolder())
            {
                byte[] log = Enumerable.Range(0, 20).SelectMany(k => Enumerable.Range(0, 132).Select(b => (byte)(k + b))).ToArray();
                File.WriteAllBytes("flash.log", log);
                run.StartDevice("--fw", "820-0441-A12", "--log", "flash.log");
                List<string> messages = new List<string>();
                using (CloseDialogs(SaveAsProposed(run, messages)))
                using (MdiParentForm selector = OpenNCorder())
                {
                    GUI.Form1 child = Field<GUI.Form1>(selector, "childForm");
                    Pump(() => Field<string>(child, "m_sFWVersion") == "820-0441");
                    Field<ToolStripMenuItem>(selector, "toolStripMenuItem2").PerformClick();
                    string file = Field<SaveFileDialog>(child, "saveFileDialog1").FileName;
                    Pump(() => messages.Contains("Download Complete"), 30000);
                    Assert.Contains("Download Complete", messages);
                    Assert.Matches(@"^Ncorder_\d{8}_\d{6}\.bli$", Path.GetFileName(file));
                    byte[] pages = log.Concat(Enumerable.Repeat((byte)0xFF, 3 * 1056 - log.Length)).ToArray();
                    Assert.Equal(pages, File.ReadAllBytes(file).Skip(16 + 528).ToArray());
                    selector.Close();
                }
            }
        }

        // Window > Terminal after the main window is closed opens a new one that reconnects; the closed one has let go of its
        // port and receive threads, so the new one gets the unit's answer to every one of ten firmware-version requests.
        [Fact]
        public void ReopenedWindowGetsEveryReply()
        {
            using (RunFolder run = new RunFolder())
            {
                run.StartDevice("--fw", "820-0441-A12");
                List<string> messages = new List<string>();
                Action<Form> answer = StartTests.Answer(messages);
                using (CloseDialogs(f => { Answer(f); answer(f); }))
                using (MdiParentForm selector = new MdiParentForm())
                {
                    GUI.Form1 closed = Connect(selector);
                    closed.Close();
                    Assert.False(closed.nforceMsging.CheckPort());
                    Field<ToolStripMenuItem>(selector, "terminalToolStripMenuItem").PerformClick();
                    GUI.Form1 child = Field<GUI.Form1>(selector, "childForm");
                    Pump(() => child.nforceMsging.CheckPort());
                    for (int i = 1; i <= 10; i++)
                    {
                        Field<ToolStripMenuItem>(selector, "getFWVersionToolStripMenuItem").PerformClick();
                        Pump(() => messages.Count == i, 3000);
                    }
                    Assert.Equal(10, messages.Count(m => m.StartsWith("FW Version: 820-0441-A12")));
                    selector.Close();
                }
            }
        }

        // NCORDER with an RDU: Start asks the unit's version, which shows the Pass Thru button; Pass Thru, Yes puts the unit
        // in pass through mode and the label counts the five minutes down.
        [Fact]
        public void PassThruCountsDown()
        {
            using (RunFolder run = new RunFolder())
            {
                run.StartDevice("--fw", "820-0246-A12");
                List<string> messages = new List<string>();
                Action<Form> answer = StartTests.Answer(messages);
                using (CloseDialogs(f => { Answer(f); answer(f); }))
                using (MdiParentForm selector = OpenNCorder())
                {
                    GUI.Form1 child = Field<GUI.Form1>(selector, "childForm");
                    Field<TabControl>(child, "tabControl1").SelectedTab = Field<TabPage>(child, "EventRecorderTab");
                    Field<Button>(child, "StartRdpBtn").PerformClick();
                    Button passThru = Field<Button>(child, "buttonPassThru");
                    Pump(() => passThru.Visible);
                    passThru.PerformClick();
                    Label status = Field<Label>(child, "labelPassThruStatus");
                    Assert.Equal("Pass Thru Time Left: 5.0 min", status.Text);
                    Pump(() => status.Text != "Pass Thru Time Left: 5.0 min", 7000);
                    Assert.Equal("Pass Thru Time Left: 4.9 min", status.Text);
                    selector.Close();
                }
            }
        }

        // File > Firmware Update > ST, after a framed reply (Get FW Version) as a user has it, resets the unit into its boot
        // loader and runs parseMessage's transfer (its prompts, 1 KiB XMODEM-CRC blocks, EOT, the version confirmation answered
        // with Y) to "update completed successfully"; the image the unit wrote to its flash equals the file, and the unit then
        // reports the image's version.
        [Fact]
        public void FirmwareIsUpdatedThroughTheBootLoader()
        {
            using (RunFolder run = new RunFolder())
            {
                byte[] image = Enumerable.Range(0, 3072).Select(k => (byte)(k * 7 % 251)).ToArray();
                Encoding.ASCII.GetBytes("820-0441-B07").CopyTo(image, 100);
                string file = Path.Combine(run.Path, "st.ecm");
                File.WriteAllBytes(file, image);
                run.StartDevice("--fw", "820-0441-A12", "--fw-image", "flashed.bin");
                Action<Form> answer = StartTests.Answer(new List<string>(), file);
                using (CloseDialogs(f => { Answer(f); answer(f); }))
                using (MdiParentForm selector = new MdiParentForm())
                {
                    GUI.Form1 child = Connect(selector);
                    ToolStripMenuItem getVersion = Field<ToolStripMenuItem>(selector, "getFWVersionToolStripMenuItem");
                    GroupBox general = Field<GroupBox>(child, "NForceGeneralGroup");
                    getVersion.PerformClick();
                    Pump(() => general.Text.Contains("820-0441-A12"));
                    Field<ToolStripMenuItem>(selector, "sTToolStripMenuItem").PerformClick();
                    Label label = Field<Label>(child, "FileNameLbl");
                    Pump(() => label.Text.EndsWith("update completed successfully"), 30000);
                    Assert.Equal(file + " update completed successfully", label.Text);
                    Assert.Equal(image, File.ReadAllBytes("flashed.bin"));
                    Pump(() => false, 1000);
                    getVersion.PerformClick();
                    Pump(() => general.Text.Contains("820-0441-B07"));
                    Assert.StartsWith("NFORCE   820-0441-B07", general.Text);
                    selector.Close();
                }
            }
        }

        // Real Time > Excitation/Traction (FS6) shows the unit's VT100 screen in the terminal's real-time list (HandleVt100),
        // redrawn each second from the unit's state; Close RT sends 'e' and the rows stay as they were last drawn.
        [Fact]
        public void RealTimeScreenIsRedrawnUntilClosed()
        {
            using (RunFolder run = new RunFolder())
            {
                run.StartDevice("--fw", "820-0441-A12");
                using (CloseDialogs(Answer))
                using (MdiParentForm selector = new MdiParentForm())
                {
                    GUI.Form1 child = Connect(selector);
                    Field<ToolStripMenuItem>(child, "excitationTractionToolStripMenuItem").PerformClick();
                    List<string> rows = Field<List<string>>(child, "RealTimeItems");
                    Pump(() => rows[1].Contains("EXCITATION/TRACTION  LOCO 1234"));
                    string first = rows[1];
                    Pump(() => rows[1] != first);
                    Assert.NotEqual(first, rows[1]);
                    Assert.Matches(@"^ NOTCH +\d ", rows[3]);
                    Field<Button>(child, "CloseRtBtn").PerformClick();
                    Pump(() => false, 1500);
                    string closed = rows[1];
                    Pump(() => false, 2500);
                    Assert.Equal(closed, rows[1]);
                    selector.Close();
                }
            }
        }

        // Setup tab > Get Data fills the setup grid from the unit under the shipped tblNForceSetup rows (regular
        // firmware "820-0000") and writes the automatic backup; a typed entry that is not a number, and an empty cell on Set
        // Data, give "Setup Entry Error"; a value changed and sent with Set Data is what the next Get Data reads back.
        [Fact]
        public void SetupTableIsReadAndWrittenBack()
        {
            using (RunFolder run = new RunFolder())
            {
                run.StartDevice("--fw", "820-0441-A12");
                List<string> messages = new List<string>();
                Action<Form> answer = StartTests.Answer(messages);
                using (CloseDialogs(f => { Answer(f); answer(f); }))
                using (MdiParentForm selector = new MdiParentForm())
                {
                    GUI.Form1 child = Connect(selector);
                    TabControl tabs = Field<TabControl>(child, "tabControl1");
                    DataGridView grid = Field<DataGridView>(child, "SetupGridView");
                    Label backup = Field<Label>(child, "labelStatFileSaved");
                    tabs.SelectedTab = Field<TabPage>(child, "SetupTab");
                    Action<string> press = name => Field<Button>(child, name).PerformClick();
                    Func<int, string> row = r => grid.Rows[r].HeaderCell.Value + " " + grid[0, r].Value;
                    press("buttonGetSetupStats");
                    Pump(() => backup.Text.StartsWith("Auto-saved"));
                    Assert.Equal(new[] { "locoId 1234", "customerId CUSTOMER", "wheelDia 40", "pprIn 60", "iSpeedLimit 65535" },
                                 new[] { 0, 1, 2, 3, 23 }.Select(row).ToArray());
                    Assert.Single(Directory.GetFiles(run.Path, "C:\\NAlysisV2\\StatsBackup\\Stats_CUSTOMER_1234_*.bin"));
                    grid.CurrentCell = grid[0, 3];
                    grid.BeginEdit(true);
                    grid.EditingControl.Text = "abc";
                    grid.EndEdit();
                    Assert.Equal((ushort)60, grid[0, 3].Value);
                    grid[0, 3].Value = "";
                    press("SetSetupBtn");
                    Assert.Equal(new[] { "Setup Entry Error\n\nField: pprIn", "Setup Entry Error\n\nField: pprIn is empty" }, messages);
                    grid[0, 3].Value = "72";
                    press("SetSetupBtn");
                    CheckBox saved = Field<CheckBox>(Field<Form>(child, "m_frmNForceSetupStatus"), "checkBoxSavedToEEPROM");
                    Pump(() => saved.Checked);
                    grid[0, 3].Value = "";
                    backup.Text = "";
                    press("buttonGetSetupStats");
                    Pump(() => backup.Text.StartsWith("Auto-saved"));
                    Assert.Equal("pprIn 72", row(3));
                    selector.Close();
                }
            }
        }

        // Set > Event Recorder Thresholds and Parameters (NCORDER, RDU unit): values changed in the dialog go to the unit
        // with OK (0x6003), and the dialog opened again reads them back from it (0xBEE0).
        [Fact]
        public void EventRecorderThresholdsAreSetAndReadBack()
        {
            using (RunFolder run = new RunFolder())
            {
                run.StartDevice("--fw", "820-0246-A12");
                List<string> messages = new List<string>();
                string[] shown = null;
                using (CloseDialogs(f =>
                {
                    if (f is GUI.Form2 dialog && Field<GroupBox>(dialog, "PeriodicIntervalBox").Visible)
                    {
                        string[] boxes = { "periodicIntervalTextBox", "bcThresTextBox", "speedTextBox", "locoIdTextBox" };
                        if (shown == null)
                        {
                            shown = boxes.Select(b => Field<Control>(dialog, b).Text).ToArray();
                            foreach (var v in boxes.Zip(new[] { "30", "5", "2.5", "4321" }, (b, t) => new { b, t }))
                                Field<Control>(dialog, v.b).Text = v.t;
                            Field<Button>(dialog, "button6").PerformClick();
                        }
                        else
                            shown = boxes.Select(b => Field<Control>(dialog, b).Text).ToArray();
                    }
                    else
                    {
                        Answer(f);
                        StartTests.Answer(messages)(f);
                    }
                }))
                using (MdiParentForm selector = OpenNCorder())
                {
                    GUI.Form1 child = Field<GUI.Form1>(selector, "childForm");
                    Pump(() => child.nforceMsging.CheckPort());
                    ToolStripMenuItem item = Field<ToolStripMenuItem>(selector, "eventRecorderPeriodicIntervalToolStripMenuItem");
                    item.PerformClick();
                    Assert.Equal(new[] { "10", "2", "1.0", "1234" }, shown);
                    item.PerformClick();
                    Assert.Equal(new[] { "30", "5", "2.5", "4321" }, shown);
                    Assert.Empty(messages);
                    selector.Close();
                }
            }
        }

        // Set > Speed Indicator asks the unit (0x8001) and opens the speed indicator dialog with its settings; Send
        // stores a changed overspeed in the unit (0x8000), and the dialog opened again shows it. The Set dialog's own Speed
        // Indicator panel, once that dialog is closed, sends a wheel diameter with a decimal place (miles per hour) too.
        [Fact]
        public void SpeedIndicatorIsSetAndReadBack()
        {
            using (RunFolder run = new RunFolder())
            {
                run.StartDevice("--fw", "820-0246-A12");
                List<string> overspeeds = new List<string>();
                HashSet<Form> panels = new HashSet<Form>();
                using (CloseDialogs(f =>
                {
                    if (f is GUI.FormSpeedIndicator dialog)
                    {
                        NumericUpDown overspeed = Field<NumericUpDown>(dialog, "OverspeedSettingBox");
                        overspeeds.Add(overspeed.Text + " " + Field<NumericUpDown>(dialog, "WheelDiameterSettingBox").Text);
                        if (overspeeds.Count == 1)
                        {
                            overspeed.Text = "70";
                            Field<Button>(dialog, "buttonSet").PerformClick();
                        }
                    }
                    else if (f is GUI.Form2 set && Field<GroupBox>(set, "SpeedIndicatorBox").Visible)
                    {
                        if (panels.Add(set) && panels.Count == 2)   // the second time, the panel's own Send, in miles per hour
                        {
                            Field<NumericUpDown>(set, "OverspeedSettingBox").Text = "65";
                            Field<NumericUpDown>(set, "WheelDiameterSettingBox").Text = "42.5";
                            using (CloseDialogs())      // closes a message box the Send shows, as this tick can't
                                Field<Button>(set, "button16").PerformClick();
                        }
                    }
                    else
                        Answer(f);
                }))
                using (MdiParentForm selector = OpenNCorder())
                {
                    GUI.Form1 child = Field<GUI.Form1>(selector, "childForm");
                    Pump(() => child.nforceMsging.CheckPort());
                    ToolStripMenuItem item = Field<ToolStripMenuItem>(selector, "speedIndicatorToolStripMenuItem");
                    item.PerformClick();
                    Pump(() => overspeeds.Count == 1);
                    item.PerformClick();
                    Pump(() => overspeeds.Count == 2 && panels.Count == 2);
                    item.PerformClick();
                    Pump(() => overspeeds.Count == 3);
                    Assert.Equal(new[] { "60 40", "70 40", "65 42.5" }, overspeeds);
                    selector.Close();
                }
            }
        }

        // The NForce tab's BRAKES custom screen (Scrn4), IDRV, CAN mailboxes and idle limiting pages fill from the unit's
        // replies (0x500B page masks, 0x5009, 0x5010, 0x5011), with no failure reply counted as unknown.
        [Fact]
        public void NForceDiagnosticScreensFill()
        {
            using (RunFolder run = new RunFolder())
            {
                run.StartDevice("--fw", "820-0441-A12");
                using (CloseDialogs(Answer))
                using (MdiParentForm selector = new MdiParentForm())
                {
                    GUI.Form1 child = Connect(selector);
                    Field<TabControl>(child, "tabControl1").SelectedTab = Field<TabPage>(child, "NForceTab");
                    Label[] labels = Field<Label[]>(child, "NforceLabel");
                    var pages = new[] { ("Screen5RadioBtn", 0, "BP: "), ("IdrvRadioBtn", 0, "Ch: 1 Raw: "), ("CanAccessRadioBtn", 0, "mbox: 0-100"),
                                        ("ILimitRadioBtn", 31, "Idle Time: ") };
                    Field<RadioButton>(child, "radioButton4").Checked = true;
                    foreach (var (radio, label, text) in pages)
                    {
                        Field<RadioButton>(child, radio).Checked = true;
                        Pump(() => labels[label].Text.StartsWith(text));
                        Assert.StartsWith(text, labels[label].Text);
                    }
                    Assert.DoesNotContain("0x", Field<Label>(child, "label27").Text);
                    Field<Button>(child, "StartRtdBtn").PerformClick();
                    selector.Close();
                }
            }
        }
    }
}
