using System;
using System.Windows.Forms;

namespace NALYSIS.GUI
{
    /// <summary>
    /// The diagnostic MDI child window. Only one may be open; closing it tells the parent so
    /// another can be opened.
    /// </summary>
    public class DiagnosticForm : Form
    {
        private MdiParentForm m_parentForm;

        public DiagnosticForm(MdiParentForm parentForm_)
        {
            m_parentForm = parentForm_;
            this.Name = "DiagnosticForm";
            this.Text = "Diagnostic";
            this.FormClosed += new FormClosedEventHandler(DiagnosticForm_FormClosed);
        }

        private void DiagnosticForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_parentForm.DiagnosticFormClose();
        }
    }
}
