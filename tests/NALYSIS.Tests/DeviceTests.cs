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
        // the NFORCE display shows the version it answers.
        [Fact]
        public void FirmwareVersionOfTheUnitIsShown()
        {
            using (RunFolder run = new RunFolder())
            {
                run.StartDevice("--fw", "820-0441-A12");
                using (CloseDialogs(Answer))
                using (MdiParentForm selector = new MdiParentForm())
                {
                    GUI.Form1 child = Connect(selector);
                    Field<ToolStripMenuItem>(selector, "getFWVersionToolStripMenuItem").PerformClick();
                    GroupBox general = Field<GroupBox>(child, "NForceGeneralGroup");
                    Pump(() => general.Text.Contains("820-0441-A12"));
                    Assert.StartsWith("NFORCE   820-0441-A12", general.Text);
                    selector.Close();
                }
            }
        }
    }
}
