using System;
using System.Drawing;
using System.Windows.Forms;

namespace NALYSIS.GUI
{
    /// <summary>
    /// Asks for the extended performance log percentage sent as "SDE nnn"; the range and the
    /// default of 30 are those of Form2's Extended Performance Log (%) box.
    /// </summary>
    public class FormEPLPercentage : Form
    {
        private NumericUpDown percentageUpDown;
        private Button buttonOK;

        public FormEPLPercentage()
        {
            InitializeComponent();
        }

        public int GetPercentage()
        {
            return (int)percentageUpDown.Value;
        }

        private void InitializeComponent()
        {
            this.percentageUpDown = new NumericUpDown();
            this.buttonOK = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.percentageUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // percentageUpDown
            // 
            this.percentageUpDown.Location = new Point(12, 15);
            this.percentageUpDown.Minimum = 1;
            this.percentageUpDown.Maximum = 100;
            this.percentageUpDown.Name = "percentageUpDown";
            this.percentageUpDown.Size = new Size(50, 20);
            this.percentageUpDown.TabIndex = 0;
            this.percentageUpDown.Value = 30;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Location = new Point(87, 13);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(75, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            // 
            // FormEPLPercentage
            // 
            this.AcceptButton = this.buttonOK;
            this.ClientSize = new Size(174, 50);
            this.Controls.Add(this.percentageUpDown);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormEPLPercentage";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Extended Performance Log (%)";
            ((System.ComponentModel.ISupportInitialize)(this.percentageUpDown)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
