using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using NALYSIS.ProtocolLayer;

namespace NALYSIS.GUI
{
    /// <summary>
    /// Lets the user pick the first and the last page of a download from the page records (page
    /// number and date) the unit sent. The first and the last record are selected at the start.
    /// </summary>
    public class FormDownloadFilter : Form
    {
        private List<CDownloadPageInfo.PAGE_REC> m_lstPageRec = new List<CDownloadPageInfo.PAGE_REC>();
        private Label labelFrom;
        private Label labelTo;
        private ComboBox comboBoxFrom;
        private ComboBox comboBoxTo;
        private Button buttonOK;
        private Button buttonCancel;

        public FormDownloadFilter()
        {
            InitializeComponent();
        }

        public void SetDateRange(List<CDownloadPageInfo.PAGE_REC> lstPageRec_)
        {
            m_lstPageRec = lstPageRec_;
            comboBoxFrom.Items.Clear();
            comboBoxTo.Items.Clear();
            foreach (CDownloadPageInfo.PAGE_REC rec in m_lstPageRec)
            {
                comboBoxFrom.Items.Add(rec.sDateTime);
                comboBoxTo.Items.Add(rec.sDateTime);
            }
            if (m_lstPageRec.Count > 0)
            {
                comboBoxFrom.SelectedIndex = 0;
                comboBoxTo.SelectedIndex = m_lstPageRec.Count - 1;
            }
        }

        /// <summary>
        /// The flash pages of the chosen records.
        /// </summary>
        public void GetDateRange(out uint iStartPage_, out uint iEndPage_)
        {
            iStartPage_ = m_lstPageRec[comboBoxFrom.SelectedIndex].iPageNumber;
            iEndPage_ = m_lstPageRec[comboBoxTo.SelectedIndex].iPageNumber;
        }

        public void GetDates(out string sStartDate_, out string sEndDate_)
        {
            sStartDate_ = m_lstPageRec[comboBoxFrom.SelectedIndex].sDateTime;
            sEndDate_ = m_lstPageRec[comboBoxTo.SelectedIndex].sDateTime;
        }

        private void InitializeComponent()
        {
            this.labelFrom = new Label();
            this.labelTo = new Label();
            this.comboBoxFrom = new ComboBox();
            this.comboBoxTo = new ComboBox();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            // 
            // labelFrom
            // 
            this.labelFrom.Location = new Point(12, 15);
            this.labelFrom.Name = "labelFrom";
            this.labelFrom.Size = new Size(40, 17);
            this.labelFrom.Text = "From";
            // 
            // comboBoxFrom
            // 
            this.comboBoxFrom.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxFrom.Location = new Point(58, 12);
            this.comboBoxFrom.Name = "comboBoxFrom";
            this.comboBoxFrom.Size = new Size(170, 21);
            this.comboBoxFrom.TabIndex = 0;
            // 
            // labelTo
            // 
            this.labelTo.Location = new Point(12, 45);
            this.labelTo.Name = "labelTo";
            this.labelTo.Size = new Size(40, 17);
            this.labelTo.Text = "To";
            // 
            // comboBoxTo
            // 
            this.comboBoxTo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxTo.Location = new Point(58, 42);
            this.comboBoxTo.Name = "comboBoxTo";
            this.comboBoxTo.Size = new Size(170, 21);
            this.comboBoxTo.TabIndex = 1;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Location = new Point(72, 78);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(75, 23);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "OK";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(153, 78);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Cancel";
            // 
            // FormDownloadFilter
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(240, 113);
            this.Controls.Add(this.labelFrom);
            this.Controls.Add(this.comboBoxFrom);
            this.Controls.Add(this.labelTo);
            this.Controls.Add(this.comboBoxTo);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDownloadFilter";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Download Date Range";
            this.ResumeLayout(false);
        }
    }
}
