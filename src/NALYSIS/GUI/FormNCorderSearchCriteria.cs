/*
 * Dialog that collects search criteria in one of two modes: a list of signal conditions (analog
 * above or below a value, digital on or off) or a single date and time. The caller passes the
 * signal names and the digital start index with SetSignalList, and may pass prior criteria with
 * SetFindParameters and the mode with SetSearchByTime. These calls must come before the form
 * loads, because Load builds both list boxes from them. Criteria live in m_FindParameters, which
 * is kept aligned with listBoxCriteria: slot i describes row i, and an empty slot has signal -1.
 * After OK, the caller reads the results through GetSearchCriteria, GetSearchCriteriaString and
 * GetSearchByTime.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NALYSIS.GUI
{
    public class FormNCorderSearchCriteria : Form
    {
        /// <summary>
        /// Size of the default criteria array, and the number of slots scanned by the constructor,
        /// Load, OK and Remove.
        /// </summary>
        private const int MAX_PLOT_SIGNALS = 16;

        /// <summary>
        /// Position in listBoxSignals where digital signals begin; every lower index is treated as
        /// analog. With 4 analog names first, index 4 is digital signal 0.
        /// </summary>
        private int m_iStartingDigitalIndex;
        /// <summary>
        /// Mode flag, set by SetSearchByTime or the mode radio buttons; Load reads it to choose
        /// which group box is enabled.
        /// </summary>
        private bool m_bSearchByTime;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox GroupBoxSelectSignals;
        private System.Windows.Forms.Button buttonRemove;
        private System.Windows.Forms.RadioButton radioButtonOff;
        private System.Windows.Forms.RadioButton radioButtonOn;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.ListBox listBoxSignals;
        private System.Windows.Forms.ListBox listBoxCriteria;
        private System.Windows.Forms.GroupBox GroupBoxAnalog;
        private System.Windows.Forms.TextBox textBoxValue;
        private System.Windows.Forms.Label FindLbl;
        private System.Windows.Forms.RadioButton radioButtonLessThan;
        private System.Windows.Forms.RadioButton radioButtonGreaterThan;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.GroupBox GroupBoxDigital;
        private System.Windows.Forms.DateTimePicker timePicker2;
        private System.Windows.Forms.DateTimePicker datePicker2;
        private System.Windows.Forms.GroupBox groupBoxSelectTime;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton radioButtonSearchBySignals;
        private System.Windows.Forms.RadioButton radioButtonSearchByTime;
        private System.Windows.Forms.Label label1;


        /// <summary>
        /// Analog entries store their listBoxSignals index directly, digital entries store the
        /// offset from m_iStartingDigitalIndex. In time mode only slot 0 is used, and its value
        /// holds an OLE Automation date.
        /// </summary>
        private Constants.FIND_PARAMETERS []m_FindParameters = new Constants.FIND_PARAMETERS[MAX_PLOT_SIGNALS];
        /// <summary>
        /// Names in display order, analog first, as FindSignalType and the index arithmetic assume.
        /// </summary>
        private List<string> m_lstSignal = new List<string>();

        public FormNCorderSearchCriteria()
        {
            this.InitializeComponent();

            // Marks every slot empty so Load shows no rows unless SetFindParameters supplies
            // entries.
            for(int i = 0; i < MAX_PLOT_SIGNALS; i++)
            {
                m_FindParameters[i].item.signal = -1;
            }

            m_bSearchByTime = false;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (this.radioButtonSearchBySignals.Checked == true)
            {
                // Clears slots from the row count upward, so stale entries left behind by Remove
                // are not reported. With 3 rows, slots 3 to 15 become -1.
                for (int i = this.listBoxCriteria.Items.Count; i < MAX_PLOT_SIGNALS; i++)
                {
                    m_FindParameters[i].item.signal = -1;
                }
            }
            else
            {
                try
                {
                    // Takes the date from one picker and the time of day from the other, with
                    // milliseconds set to 0.
                    DateTime dt_find = new DateTime(this.datePicker2.Value.Year, this.datePicker2.Value.Month, this.datePicker2.Value.Day,
                                                        this.timePicker2.Value.Hour, this.timePicker2.Value.Minute, this.timePicker2.Value.Second, 0);

                    // OLE Automation date, a double counting days since 30 December 1899, with the
                    // time of day as the fraction.
                    double d_oDate = dt_find.ToOADate();
                    m_FindParameters[0].item.value = d_oDate;
                }
                catch (Exception error)
                {
                    // -1.0 marks a failed conversion; the error is logged and the dialog still
                    // closes with OK.
                    m_FindParameters[0].item.value = -1.0;

                    FileIO.CErrorLog errLog = new FileIO.CErrorLog();
                    errLog.Write("FormNCorderSearchCriteria::buttonOK Error: " + error.Message);
                }
            }

            // Setting DialogResult closes the modal dialog.
            this.DialogResult = DialogResult.OK;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Stores the caller's list itself; must be called before the form loads to have any
        /// effect.
        /// </summary>
        public void SetSignalList(List<string> lst_, int iStartingDigitalIndex_)
        {
            m_lstSignal = lst_;
            m_iStartingDigitalIndex = iStartingDigitalIndex_;
        }

        /// <summary>
        /// A non-null array replaces the field by reference, so all later edits land in the
        /// caller's array. Null keeps the constructor's empty slots.
        /// </summary>
        public void SetFindParameters(Constants.FIND_PARAMETERS[] findParms_, string sFindParms_)
        {
            if (findParms_ != null)
            {
                m_FindParameters = findParms_;
            }
        }

        private void FormNCorderSearchCriteria_Load(object sender, EventArgs e)
        {
            for (int i = 0; i < m_lstSignal.Count; i++)
            {
                this.listBoxSignals.Items.Add(m_lstSignal[i]);
            }

            // Selecting the first signal and calling FindSignalType sets up the analog or digital
            // group before any user click.
            if (this.listBoxSignals.Items.Count > 0)
            {
                this.listBoxSignals.SetSelected(0, true);
                FindSignalType(this.listBoxSignals.SelectedIndex);
            }

            ////////////// Show Selected Signals /////////////////
            if (m_bSearchByTime == false)
            {
                this.radioButtonSearchBySignals.Checked = true;

                this.GroupBoxSelectSignals.Enabled = true;
                this.groupBoxSelectTime.Enabled = false;

                // Rebuilds the rows from the slots, adding the digital start index back for
                // digital entries. With a start index of 8, digital signal 2 shows as
                // listBoxSignals row 10. Threshold 1 displays as ">" or " On".
                for (int i = 0; i < MAX_PLOT_SIGNALS; i++)
                {
                    if (m_FindParameters[i].item.signal != -1)
                    {
                        if (m_FindParameters[i].item.analog == true)
                        {
                            this.listBoxCriteria.Items.Add(
                                this.listBoxSignals.Items[m_FindParameters[i].item.signal].ToString() +
                                ((m_FindParameters[i].item.threshold == 1) ?
                                    ">" : "<") + m_FindParameters[i].item.value.ToString("0.0"));
                        }
                        else
                        {
                            this.listBoxCriteria.Items.Add(
                                this.listBoxSignals.Items[(m_FindParameters[i].item.signal + m_iStartingDigitalIndex)].ToString() +
                                ((m_FindParameters[i].item.threshold == 1) ?
                                    " On" : " Off"));
                        }
                    }
                }
            }
            else
            {
                // A value of 0 counts as unset, so both pickers fall back to now. Otherwise both
                // pickers get the same stored instant, and each shows its own part.
                if (m_FindParameters[0].item.value != 0)
                {
                    this.datePicker2.Value = DateTime.FromOADate(m_FindParameters[0].item.value);
                    this.timePicker2.Value = DateTime.FromOADate(m_FindParameters[0].item.value);
                }
                else
                {
                    this.datePicker2.Value = DateTime.Now;
                    this.timePicker2.Value = DateTime.Now;
                }

                this.radioButtonSearchByTime.Checked = true;

                this.GroupBoxSelectSignals.Enabled = false;
                this.groupBoxSelectTime.Enabled = true;
            }
        }

        private void listBoxSignals_Click(object sender, EventArgs e)
        {
            FindSignalType(this.listBoxSignals.SelectedIndex);
        }

        /// <summary>
        /// Enables only the group for the signal's type. Add is re-enabled and Remove disabled
        /// until a criteria row is selected again.
        /// </summary>
        private void FindSignalType(int iIndex_)
        {
            this.GroupBoxAnalog.Enabled = false;
            this.GroupBoxDigital.Enabled = false;

            this.buttonAdd.Enabled = true;
            this.buttonRemove.Enabled = false;

            if (iIndex_ < m_iStartingDigitalIndex)    // Analog
            {
                this.GroupBoxAnalog.Enabled = true;
            }
            else                                    // Digital
            {
                this.GroupBoxDigital.Enabled = true;
            }
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            float fMultiple = 1;
            float fValue = 0;
            bool bFound = false;
            string sSelection;


            // Duplicate check over the filled rows only, comparing analog entries by their direct
            // index and digital entries by offset plus start index.
            for (int i = 0; i < this.listBoxCriteria.Items.Count; i++ )
            {
                if (m_FindParameters[i].item.analog == true &&
                    this.listBoxSignals.SelectedIndex == m_FindParameters[i].item.signal)
                {
                    bFound = true;
                }
                else if (m_FindParameters[i].item.analog == false &&
                    this.listBoxSignals.SelectedIndex == (m_FindParameters[i].item.signal + m_iStartingDigitalIndex))
                {
                    bFound = true;
                }

                if (bFound == true)
                {
                   MessageBox.Show(this.listBoxSignals.Items[this.listBoxSignals.SelectedIndex].ToString() + " has already been selected. Please choose a different signal.",
                        "Find", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            try
            {
                // The text box is parsed only for analog signals. On a parse failure nothing is
                // added.
                if (this.listBoxSignals.SelectedIndex < m_iStartingDigitalIndex)     // Analog
                {
                    fValue = Convert.ToSingle(this.textBoxValue.Text);
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Invalid value. Please enter a numeric value.",
                        "Find", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // With no selection SelectedIndex is -1, so the add stops here.
            if (this.listBoxSignals.SelectedIndex < 0)
            {
                MessageBox.Show("Please select a signal.",
                        "Find", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            sSelection = this.listBoxSignals.Items[this.listBoxSignals.SelectedIndex].ToString( );

            // Compares against the array's actual length, which may differ from MAX_PLOT_SIGNALS
            // when the caller supplied the array.
            if (this.listBoxCriteria.Items.Count >= m_FindParameters.Length)
            {
                MessageBox.Show("No more signals can be added.",
                        "Find", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The new entry goes into the slot equal to the current row count, keeping slot i
            // aligned with row i. fMultiple is 1, so the stored value is the parsed number.
            m_FindParameters[this.listBoxCriteria.Items.Count].item.value = fValue * fMultiple;

            // The current selection decides analog versus digital here, as in FindSignalType.
            // Digital entries keep value 0, because the text box is parsed only for analog.
            if (this.listBoxSignals.SelectedIndex < m_iStartingDigitalIndex)
            {
                m_FindParameters[this.listBoxCriteria.Items.Count].item.analog = true;
                m_FindParameters[this.listBoxCriteria.Items.Count].item.signal = this.listBoxSignals.SelectedIndex;

                // Threshold 1 means greater than and 0 means less than. The row text uses one
                // decimal, for example "Name>2.5".
                if (this.radioButtonGreaterThan.Checked == true)
                {
                    m_FindParameters[this.listBoxCriteria.Items.Count].item.threshold = 1;
                    sSelection += ">" + fValue.ToString("0.0");
                    this.listBoxCriteria.Items.Add(sSelection);
                }
                else
                {
                    m_FindParameters[this.listBoxCriteria.Items.Count].item.threshold = 0;
                    sSelection += "<" + fValue.ToString("0.0");
                    this.listBoxCriteria.Items.Add(sSelection);
                }
            }
            else
            {
                m_FindParameters[this.listBoxCriteria.Items.Count].item.analog = false;
                // Stored relative to the digital start: selection 10 with a start index of 8 gives
                // 2.
                m_FindParameters[this.listBoxCriteria.Items.Count].item.signal = this.listBoxSignals.SelectedIndex - m_iStartingDigitalIndex;

                if (this.radioButtonOn.Checked == true)
                {
                    m_FindParameters[this.listBoxCriteria.Items.Count].item.threshold = 1;
                    sSelection += " On";
                    this.listBoxCriteria.Items.Add(sSelection);
                }
                else
                {
                    m_FindParameters[this.listBoxCriteria.Items.Count].item.threshold = 0;
                    sSelection += " Off";
                    this.listBoxCriteria.Items.Add(sSelection);
                }
            }
        }

        /// <summary>
        /// Empties the selected slot, removes its row, then shifts the remaining filled slots
        /// forward to restore the slot-to-row alignment.
        /// </summary>
        private void buttonRemove_Click(object sender, EventArgs e)
        {
            int iIndex = 0;

            // With no row selected, SelectedIndex is -1 and the array access throws; the catch
            // turns this into a prompt.
            try
            {
                m_FindParameters[this.listBoxCriteria.SelectedIndex].item.signal = -1;
                this.listBoxCriteria.Items.RemoveAt(this.listBoxCriteria.SelectedIndex);

                // Compaction example: slots A, B, C with B removed copies C into slot 1. Slot 2
                // keeps C's old contents until OK clears it or Add overwrites it.
                for (int i = 0; i < MAX_PLOT_SIGNALS; i++)
                {
                    if (m_FindParameters[i].item.signal != -1)
                    {
                        m_FindParameters[iIndex].item = m_FindParameters[i].item;
                        iIndex++;
                    }
                }

            }
            catch (Exception error)
            {
                MessageBox.Show("Please select a signal to remove. " + error.Message,
                        "Remove", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Returns the live array, not a copy.
        /// </summary>
        public Constants.FIND_PARAMETERS[] GetSearchCriteria()
        {
            return m_FindParameters;
        }

        /// <summary>
        /// Joins the rows with CRLF and no trailing break: "A&gt;1.0" and "B On" give
        /// "A&gt;1.0\r\nB On". With no rows the result is empty.
        /// </summary>
        public string GetSearchCriteriaString()
        {
            string sValue = "";

            for (int i = 0; i < this.listBoxCriteria.Items.Count; i++)
            {
                if (i < (this.listBoxCriteria.Items.Count - 1))
                {
                    sValue += this.listBoxCriteria.Items[i] + "\r\n";
                }
                else
                {
                    sValue += this.listBoxCriteria.Items[i];
                }
            }

            return sValue;
        }

        /// <summary>
        /// Selecting a criteria row disables Add and enables Remove; clicking a signal again
        /// reverses this through FindSignalType.
        /// </summary>
        private void listBoxCriteria_SelectedIndexChanged(object sender, EventArgs e)
        {
            buttonAdd.Enabled = false;

            this.buttonRemove.Enabled = true;
        }
        /// <summary>
        /// The radio clicks update both the enabled groups and the flag that GetSearchByTime
        /// reports.
        /// </summary>
        private void radioButtonSearchByTime_Click(object sender, EventArgs e)
        {
            this.GroupBoxSelectSignals.Enabled = false;
            this.groupBoxSelectTime.Enabled = true;

            m_bSearchByTime = true;
        }

        private void radioButtonSearchBySignals_Click(object sender, EventArgs e)
        {
            this.GroupBoxSelectSignals.Enabled = true;
            this.groupBoxSelectTime.Enabled = false;

            m_bSearchByTime = false;
        }
        /// <summary>
        /// Reports the mode from the last radio click, or from SetSearchByTime if neither radio was
        /// clicked.
        /// </summary>
        public bool GetSearchByTime()
        {
            return m_bSearchByTime;
        }
        /// <summary>
        /// Must be called before the form loads to choose the initial mode.
        /// </summary>
        public void SetSearchByTime( bool bVal_)
        {
            m_bSearchByTime = bVal_;
        }
        /// <summary>
        /// Disposes the components container when it exists, then the form and its child controls
        /// through the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls and wires the Click and Load handlers. Defaults:
        /// "Greater than" and "On" are checked, the value text is "1" with a maximum length of 6,
        /// and the OK and Cancel buttons also carry their own DialogResult. The fixed picker values
        /// set here stay in place in signal mode, because Load sets the pickers only in time mode.
        /// </summary>
        private void InitializeComponent()
        {
            this.GroupBoxSelectSignals = new System.Windows.Forms.GroupBox();
            this.buttonRemove = new System.Windows.Forms.Button();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.listBoxSignals = new System.Windows.Forms.ListBox();
            this.listBoxCriteria = new System.Windows.Forms.ListBox();
            this.GroupBoxAnalog = new System.Windows.Forms.GroupBox();
            this.textBoxValue = new System.Windows.Forms.TextBox();
            this.GroupBoxDigital = new System.Windows.Forms.GroupBox();
            this.radioButtonOff = new System.Windows.Forms.RadioButton();
            this.radioButtonOn = new System.Windows.Forms.RadioButton();
            this.FindLbl = new System.Windows.Forms.Label();
            this.radioButtonLessThan = new System.Windows.Forms.RadioButton();
            this.radioButtonGreaterThan = new System.Windows.Forms.RadioButton();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.timePicker2 = new System.Windows.Forms.DateTimePicker();
            this.datePicker2 = new System.Windows.Forms.DateTimePicker();
            this.groupBoxSelectTime = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioButtonSearchBySignals = new System.Windows.Forms.RadioButton();
            this.radioButtonSearchByTime = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.GroupBoxSelectSignals.SuspendLayout();
            this.GroupBoxAnalog.SuspendLayout();
            this.GroupBoxDigital.SuspendLayout();
            this.groupBoxSelectTime.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // GroupBoxSelectSignals
            // 
            this.GroupBoxSelectSignals.Controls.Add(this.buttonRemove);
            this.GroupBoxSelectSignals.Controls.Add(this.GroupBoxDigital);
            this.GroupBoxSelectSignals.Controls.Add(this.buttonAdd);
            this.GroupBoxSelectSignals.Controls.Add(this.listBoxSignals);
            this.GroupBoxSelectSignals.Controls.Add(this.listBoxCriteria);
            this.GroupBoxSelectSignals.Controls.Add(this.GroupBoxAnalog);
            this.GroupBoxSelectSignals.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GroupBoxSelectSignals.ForeColor = System.Drawing.Color.White;
            this.GroupBoxSelectSignals.Location = new System.Drawing.Point(21, 154);
            this.GroupBoxSelectSignals.Name = "GroupBoxSelectSignals";
            this.GroupBoxSelectSignals.Size = new System.Drawing.Size(602, 296);
            this.GroupBoxSelectSignals.TabIndex = 69;
            this.GroupBoxSelectSignals.TabStop = false;
            this.GroupBoxSelectSignals.Text = "Select Signals";
            // 
            // buttonRemove
            // 
            this.buttonRemove.Font = new System.Drawing.Font("Verdana", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonRemove.ForeColor = System.Drawing.Color.Black;
            this.buttonRemove.Location = new System.Drawing.Point(297, 233);
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Size = new System.Drawing.Size(56, 40);
            this.buttonRemove.TabIndex = 80;
            this.buttonRemove.Text = "<";
            this.buttonRemove.UseVisualStyleBackColor = true;
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // buttonAdd
            // 
            this.buttonAdd.Font = new System.Drawing.Font("Verdana", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonAdd.ForeColor = System.Drawing.Color.Black;
            this.buttonAdd.Location = new System.Drawing.Point(216, 233);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(56, 40);
            this.buttonAdd.TabIndex = 77;
            this.buttonAdd.Text = ">";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // listBoxSignals
            // 
            this.listBoxSignals.BackColor = System.Drawing.SystemColors.Window;
            this.listBoxSignals.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listBoxSignals.ForeColor = System.Drawing.SystemColors.WindowText;
            this.listBoxSignals.FormattingEnabled = true;
            this.listBoxSignals.IntegralHeight = false;
            this.listBoxSignals.ItemHeight = 14;
            this.listBoxSignals.Location = new System.Drawing.Point(15, 19);
            this.listBoxSignals.Name = "listBoxSignals";
            this.listBoxSignals.Size = new System.Drawing.Size(189, 254);
            this.listBoxSignals.TabIndex = 76;
            this.listBoxSignals.Click += new System.EventHandler(this.listBoxSignals_Click);
            // 
            // listBoxCriteria
            // 
            this.listBoxCriteria.BackColor = System.Drawing.SystemColors.Window;
            this.listBoxCriteria.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listBoxCriteria.ForeColor = System.Drawing.SystemColors.WindowText;
            this.listBoxCriteria.FormattingEnabled = true;
            this.listBoxCriteria.IntegralHeight = false;
            this.listBoxCriteria.ItemHeight = 14;
            this.listBoxCriteria.Location = new System.Drawing.Point(366, 19);
            this.listBoxCriteria.Name = "listBoxCriteria";
            this.listBoxCriteria.Size = new System.Drawing.Size(219, 254);
            this.listBoxCriteria.TabIndex = 75;
            this.listBoxCriteria.SelectedIndexChanged += new System.EventHandler(this.listBoxCriteria_SelectedIndexChanged);
            // 
            // GroupBoxAnalog
            // 
            this.GroupBoxAnalog.Controls.Add(this.textBoxValue);
            this.GroupBoxAnalog.Controls.Add(this.FindLbl);
            this.GroupBoxAnalog.Controls.Add(this.radioButtonLessThan);
            this.GroupBoxAnalog.Controls.Add(this.radioButtonGreaterThan);
            this.GroupBoxAnalog.ForeColor = System.Drawing.Color.White;
            this.GroupBoxAnalog.Location = new System.Drawing.Point(216, 15);
            this.GroupBoxAnalog.Name = "GroupBoxAnalog";
            this.GroupBoxAnalog.Size = new System.Drawing.Size(137, 114);
            this.GroupBoxAnalog.TabIndex = 74;
            this.GroupBoxAnalog.TabStop = false;
            this.GroupBoxAnalog.Text = "Analog Signal";
            // 
            // textBoxValue
            // 
            this.textBoxValue.Location = new System.Drawing.Point(64, 78);
            this.textBoxValue.MaxLength = 6;
            this.textBoxValue.Name = "textBoxValue";
            this.textBoxValue.Size = new System.Drawing.Size(50, 21);
            this.textBoxValue.TabIndex = 74;
            this.textBoxValue.Text = "1";
            // 
            // GroupBoxDigital
            // 
            this.GroupBoxDigital.Controls.Add(this.radioButtonOff);
            this.GroupBoxDigital.Controls.Add(this.radioButtonOn);
            this.GroupBoxDigital.ForeColor = System.Drawing.Color.White;
            this.GroupBoxDigital.Location = new System.Drawing.Point(216, 135);
            this.GroupBoxDigital.Name = "GroupBoxDigital";
            this.GroupBoxDigital.Size = new System.Drawing.Size(137, 86);
            this.GroupBoxDigital.TabIndex = 79;
            this.GroupBoxDigital.TabStop = false;
            this.GroupBoxDigital.Text = "Digital Signal";
            // 
            // radioButtonOff
            // 
            this.radioButtonOff.AutoSize = true;
            this.radioButtonOff.Location = new System.Drawing.Point(20, 52);
            this.radioButtonOff.Name = "radioButtonOff";
            this.radioButtonOff.Size = new System.Drawing.Size(44, 17);
            this.radioButtonOff.TabIndex = 1;
            this.radioButtonOff.Text = "Off";
            this.radioButtonOff.UseVisualStyleBackColor = true;
            // 
            // radioButtonOn
            // 
            this.radioButtonOn.AutoSize = true;
            this.radioButtonOn.Checked = true;
            this.radioButtonOn.Location = new System.Drawing.Point(20, 25);
            this.radioButtonOn.Name = "radioButtonOn";
            this.radioButtonOn.Size = new System.Drawing.Size(42, 17);
            this.radioButtonOn.TabIndex = 0;
            this.radioButtonOn.TabStop = true;
            this.radioButtonOn.Text = "On";
            this.radioButtonOn.UseVisualStyleBackColor = true;
            // 
            // FindLbl
            // 
            this.FindLbl.AutoSize = true;
            this.FindLbl.Location = new System.Drawing.Point(17, 81);
            this.FindLbl.Name = "FindLbl";
            this.FindLbl.Size = new System.Drawing.Size(47, 13);
            this.FindLbl.TabIndex = 52;
            this.FindLbl.Text = "Value:";
            // 
            // radioButtonLessThan
            // 
            this.radioButtonLessThan.AutoSize = true;
            this.radioButtonLessThan.Location = new System.Drawing.Point(17, 50);
            this.radioButtonLessThan.Name = "radioButtonLessThan";
            this.radioButtonLessThan.Size = new System.Drawing.Size(87, 17);
            this.radioButtonLessThan.TabIndex = 1;
            this.radioButtonLessThan.Text = "Less than";
            this.radioButtonLessThan.UseVisualStyleBackColor = true;
            // 
            // radioButtonGreaterThan
            // 
            this.radioButtonGreaterThan.AutoSize = true;
            this.radioButtonGreaterThan.Checked = true;
            this.radioButtonGreaterThan.Location = new System.Drawing.Point(17, 20);
            this.radioButtonGreaterThan.Name = "radioButtonGreaterThan";
            this.radioButtonGreaterThan.Size = new System.Drawing.Size(108, 17);
            this.radioButtonGreaterThan.TabIndex = 0;
            this.radioButtonGreaterThan.TabStop = true;
            this.radioButtonGreaterThan.Text = "Greater than";
            this.radioButtonGreaterThan.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Font = new System.Drawing.Font("Verdana", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCancel.Location = new System.Drawing.Point(12, 486);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(133, 70);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Font = new System.Drawing.Font("Verdana", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonOK.Location = new System.Drawing.Point(522, 486);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(133, 70);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // timePicker2
            // 
            this.timePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.timePicker2.Location = new System.Drawing.Point(164, 27);
            this.timePicker2.Name = "timePicker2";
            this.timePicker2.ShowUpDown = true;
            this.timePicker2.Size = new System.Drawing.Size(130, 21);
            this.timePicker2.TabIndex = 71;
            this.timePicker2.Value = new System.DateTime(1900, 1, 1, 10, 28, 0, 0);
            // 
            // datePicker2
            // 
            this.datePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.datePicker2.Location = new System.Drawing.Point(15, 27);
            this.datePicker2.Name = "datePicker2";
            this.datePicker2.Size = new System.Drawing.Size(130, 21);
            this.datePicker2.TabIndex = 70;
            this.datePicker2.Value = new System.DateTime(2016, 6, 15, 10, 28, 0, 0);
            // 
            // groupBoxSelectTime
            // 
            this.groupBoxSelectTime.Controls.Add(this.timePicker2);
            this.groupBoxSelectTime.Controls.Add(this.datePicker2);
            this.groupBoxSelectTime.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxSelectTime.ForeColor = System.Drawing.Color.White;
            this.groupBoxSelectTime.Location = new System.Drawing.Point(21, 73);
            this.groupBoxSelectTime.Name = "groupBoxSelectTime";
            this.groupBoxSelectTime.Size = new System.Drawing.Size(602, 66);
            this.groupBoxSelectTime.TabIndex = 72;
            this.groupBoxSelectTime.TabStop = false;
            this.groupBoxSelectTime.Text = "Select Time";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radioButtonSearchBySignals);
            this.groupBox2.Controls.Add(this.radioButtonSearchByTime);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.GroupBoxSelectSignals);
            this.groupBox2.Controls.Add(this.groupBoxSelectTime);
            this.groupBox2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.ForeColor = System.Drawing.Color.White;
            this.groupBox2.Location = new System.Drawing.Point(12, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(643, 468);
            this.groupBox2.TabIndex = 73;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Select Search Criteria";
            // 
            // radioButtonSearchBySignals
            // 
            this.radioButtonSearchBySignals.AutoSize = true;
            this.radioButtonSearchBySignals.Location = new System.Drawing.Point(191, 37);
            this.radioButtonSearchBySignals.Name = "radioButtonSearchBySignals";
            this.radioButtonSearchBySignals.Size = new System.Drawing.Size(72, 17);
            this.radioButtonSearchBySignals.TabIndex = 75;
            this.radioButtonSearchBySignals.TabStop = true;
            this.radioButtonSearchBySignals.Text = "Signals";
            this.radioButtonSearchBySignals.UseVisualStyleBackColor = true;
            this.radioButtonSearchBySignals.Click += new System.EventHandler(this.radioButtonSearchBySignals_Click);
            // 
            // radioButtonSearchByTime
            // 
            this.radioButtonSearchByTime.AutoSize = true;
            this.radioButtonSearchByTime.Location = new System.Drawing.Point(121, 37);
            this.radioButtonSearchByTime.Name = "radioButtonSearchByTime";
            this.radioButtonSearchByTime.Size = new System.Drawing.Size(57, 17);
            this.radioButtonSearchByTime.TabIndex = 74;
            this.radioButtonSearchByTime.TabStop = true;
            this.radioButtonSearchByTime.Text = "Time";
            this.radioButtonSearchByTime.UseVisualStyleBackColor = true;
            this.radioButtonSearchByTime.Click += new System.EventHandler(this.radioButtonSearchByTime_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(26, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(76, 13);
            this.label1.TabIndex = 73;
            this.label1.Text = "Search By:";
            // 
            // FormNCorderSearchCriteria
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(63)))), ((int)(((byte)(63)))));
            this.ClientSize = new System.Drawing.Size(669, 573);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormNCorderSearchCriteria";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Search Criteria";
            this.Load += new System.EventHandler(this.FormNCorderSearchCriteria_Load);
            this.GroupBoxSelectSignals.ResumeLayout(false);
            this.GroupBoxAnalog.ResumeLayout(false);
            this.GroupBoxAnalog.PerformLayout();
            this.GroupBoxDigital.ResumeLayout(false);
            this.GroupBoxDigital.PerformLayout();
            this.groupBoxSelectTime.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
