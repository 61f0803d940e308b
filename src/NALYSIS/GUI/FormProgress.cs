using System;
using System.Drawing;
using System.Windows.Forms;

namespace NALYSIS.GUI
{
    /// <summary>
    /// Progress window of downloads and file conversions. The flash widgets show the page range
    /// of a download (SetFlashRange) and its running figures (SetCurrentStat), one value a line.
    /// Cancel stops a download of the Form1 that owns the window.
    /// </summary>
    public class FormProgress : Form
    {
        private Label labelInfo;
        private ProgressBar progressBar;
        private GroupBox groupBoxFlash;
        private Label labelFlashNames;
        private Label labelFlashRange;
        private GroupBox groupBoxStat;
        private Label labelStatNames;
        private Label labelCurrentStat;
        private Button buttonCancel;

        public FormProgress()
        {
            InitializeComponent();
            ShowFlashWidgets(false);
        }

        public void SetInfo(string sTitle_, string sInfo_)
        {
            this.Text = sTitle_;
            labelInfo.Text = sInfo_;
            Refresh();
        }

        public void SetThresholds(int iMin_, int iMax_)
        {
            progressBar.Minimum = iMin_;
            progressBar.Maximum = iMax_;
            progressBar.Value = iMin_;
        }

        /// <summary>
        /// A value outside the thresholds shows as the nearest end of the bar.
        /// </summary>
        public void SetProgress(float fValue_)
        {
            progressBar.Value = (int)Math.Max(progressBar.Minimum, Math.Min(progressBar.Maximum, fValue_));
            progressBar.Refresh();
        }

        /// <summary>
        /// Page size, start date, end date and pages of the download, one a line.
        /// </summary>
        public void SetFlashRange(string sRange_)
        {
            labelFlashRange.Text = sRange_;
            labelFlashRange.Refresh();
        }

        /// <summary>
        /// Page, retries, CRC actual and expected, retransmit rate, data rate and time left, one a
        /// line.
        /// </summary>
        public void SetCurrentStat(string sStat_)
        {
            labelCurrentStat.Text = sStat_;
            labelCurrentStat.Refresh();
        }

        public void ShowFlashWidgets(bool bVal_)
        {
            groupBoxFlash.Visible = bVal_;
            groupBoxStat.Visible = bVal_;
            this.ClientSize = new Size(384, bVal_ ? 330 : 110);
            buttonCancel.Top = this.ClientSize.Height - 33;
        }

        private void FormProgress_Shown(object sender, EventArgs e)
        {
            buttonCancel.Enabled = (this.Owner is Form1);
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            ((Form1)this.Owner).CancelProgressInfo();
        }

        private void InitializeComponent()
        {
            this.labelInfo = new Label();
            this.progressBar = new ProgressBar();
            this.groupBoxFlash = new GroupBox();
            this.labelFlashNames = new Label();
            this.labelFlashRange = new Label();
            this.groupBoxStat = new GroupBox();
            this.labelStatNames = new Label();
            this.labelCurrentStat = new Label();
            this.buttonCancel = new Button();
            this.groupBoxFlash.SuspendLayout();
            this.groupBoxStat.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelInfo
            // 
            this.labelInfo.Location = new Point(12, 9);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new Size(360, 30);
            // 
            // progressBar
            // 
            this.progressBar.Location = new Point(12, 42);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new Size(360, 20);
            // 
            // groupBoxFlash
            // 
            this.groupBoxFlash.Controls.Add(this.labelFlashNames);
            this.groupBoxFlash.Controls.Add(this.labelFlashRange);
            this.groupBoxFlash.Location = new Point(12, 70);
            this.groupBoxFlash.Name = "groupBoxFlash";
            this.groupBoxFlash.Size = new Size(360, 80);
            this.groupBoxFlash.Text = "Flash";
            // 
            // labelFlashNames
            // 
            this.labelFlashNames.Location = new Point(8, 16);
            this.labelFlashNames.Name = "labelFlashNames";
            this.labelFlashNames.Size = new Size(100, 60);
            this.labelFlashNames.Text = "Page Size:\r\nStart Date:\r\nEnd Date:\r\nPages:";
            // 
            // labelFlashRange
            // 
            this.labelFlashRange.Location = new Point(110, 16);
            this.labelFlashRange.Name = "labelFlashRange";
            this.labelFlashRange.Size = new Size(245, 60);
            // 
            // groupBoxStat
            // 
            this.groupBoxStat.Controls.Add(this.labelStatNames);
            this.groupBoxStat.Controls.Add(this.labelCurrentStat);
            this.groupBoxStat.Location = new Point(12, 155);
            this.groupBoxStat.Name = "groupBoxStat";
            this.groupBoxStat.Size = new Size(360, 136);
            this.groupBoxStat.Text = "Transfer";
            // 
            // labelStatNames
            // 
            this.labelStatNames.Location = new Point(8, 16);
            this.labelStatNames.Name = "labelStatNames";
            this.labelStatNames.Size = new Size(100, 115);
            this.labelStatNames.Text = "Page:\r\nRetries:\r\nCRC Actual:\r\nCRC Expected:\r\n\r\nRetransmit:\r\nRate:\r\nTime Remaining:";
            // 
            // labelCurrentStat
            // 
            this.labelCurrentStat.Location = new Point(110, 16);
            this.labelCurrentStat.Name = "labelCurrentStat";
            this.labelCurrentStat.Size = new Size(245, 115);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new Point(297, 77);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            // 
            // FormProgress
            // 
            this.ClientSize = new Size(384, 110);
            this.Controls.Add(this.labelInfo);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.groupBoxFlash);
            this.Controls.Add(this.groupBoxStat);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormProgress";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Progress";
            this.Shown += new EventHandler(this.FormProgress_Shown);
            this.groupBoxFlash.ResumeLayout(false);
            this.groupBoxStat.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
