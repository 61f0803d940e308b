/*
 * Shows a fixed-size About dialog whose label reads "Nalysis V" plus the running assembly's
 * version, closed by an OK button that also answers Enter and returns DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace WindowsFormsApplication5
{
    /// <summary>
    /// Help > About. The version shown here is also written into the log headers and the title.
    /// </summary>
    public class AboutBox1 : Form
    {
        private Label labelVersion;
        private Button okButton;

        public AboutBox1()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates labelVersion; setting Text before it
            // would dereference a null field.
            this.labelVersion.Text = String.Format("Nalysis V{0}", AssemblyVersion);
        }

        /// <summary>
        /// The program's own assembly version, e.g. "1.0.0.0".
        /// </summary>
        public string AssemblyVersion
        {
            get { return Assembly.GetExecutingAssembly().GetName().Version.ToString(); }
        }

        private void InitializeComponent()
        {
            this.labelVersion = new Label();
            this.okButton = new Button();
            this.SuspendLayout();
            // 
            // labelVersion
            // 
            this.labelVersion.Location = new Point(12, 25);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new Size(270, 17);
            // 
            // okButton
            // 
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Location = new Point(207, 70);
            this.okButton.Name = "okButton";
            this.okButton.Size = new Size(75, 23);
            this.okButton.Text = "&OK";
            // 
            // AboutBox1
            // 
            this.AcceptButton = this.okButton;
            this.ClientSize = new Size(294, 105);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox1";
            this.Text = "About Nalysis";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
