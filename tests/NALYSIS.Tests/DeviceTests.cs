using System;
using System.Collections.Generic;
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

        // J7: Options > Get FW Version asks the unit over the serial link (SerialFd, cNforceMsging, the receive threads) and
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

        // J24: Set > System Real Time Clock sends the date picked in the dialog (time as now) to the unit, which answers "Clock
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
    }
}
