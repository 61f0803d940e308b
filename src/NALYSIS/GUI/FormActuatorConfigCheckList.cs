/*
 * A dialog lists four configuration steps as checkboxes the user cannot tick. On Load, Init clears
 * every tick, stores each designer label and appends "...waiting". Each public Check method then
 * ticks its box and replaces that suffix with " OK". Callers report progress by calling the Check
 * methods in any order once the form has loaded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NALYSIS.GUI
{
    /// <summary>
    /// The checkboxes have AutoCheck off, so clicking does not tick them; only the Check methods
    /// below do.
    /// </summary>
    public class FormActuatorConfigCheckList : Form
    {
        string m_sEngineCfgDesc;
        string m_sActuatorCfgDesc;
        string m_sLRCfgDesc;
        string m_PIDCfgDesc;

        private IContainer components;
        private CheckBox checkBoxEngineCfg;
        private CheckBox checkBoxLRCfg;
        private CheckBox checkBoxActuatorCfg;
        private CheckBox checkBoxPIDCfg;

        public FormActuatorConfigCheckList()
        {
            InitializeComponent();
        }

        private void FormActuatorConfigCheckList_Load(object sender, EventArgs e)
        {
            Init();
        }

        void Init()
        {
            checkBoxActuatorCfg.Checked = false;
            checkBoxEngineCfg.Checked = false;
            checkBoxLRCfg.Checked = false;
            checkBoxPIDCfg.Checked = false;
            // Save the designer texts before adding the suffix, so each Check method rebuilds its
            // label from the plain description instead of appending to "...waiting".
            m_sEngineCfgDesc  = checkBoxEngineCfg.Text;
            m_sActuatorCfgDesc = checkBoxActuatorCfg.Text;
            m_sLRCfgDesc  = checkBoxLRCfg.Text;
            m_PIDCfgDesc = checkBoxPIDCfg.Text;

            // For example, "PID Settings" shows as "PID Settings...waiting" until CheckPIDCfg
            // changes it to "PID Settings OK".
            checkBoxEngineCfg.Text = m_sEngineCfgDesc + "...waiting";
            checkBoxActuatorCfg.Text = m_sActuatorCfgDesc + "...waiting";
            checkBoxLRCfg.Text = m_sLRCfgDesc + "...waiting";
            checkBoxPIDCfg.Text = m_PIDCfgDesc + "...waiting";
        }

        /// <summary>
        /// Call only after Load. Before that the description is still null, the label becomes just
        /// " OK", and Init on Load then clears the tick.
        /// </summary>
        public void CheckEngineCfg()
        {
            checkBoxEngineCfg.Checked = true;
            checkBoxEngineCfg.Text = m_sEngineCfgDesc + " OK";
        }

        /// <summary>
        /// Repeated calls keep a single " OK" because the label is rebuilt from the stored
        /// description each time.
        /// </summary>
        public void CheckLRCfg()
        {
            checkBoxLRCfg.Checked = true;
            checkBoxLRCfg.Text = m_sLRCfgDesc + " OK";
        }

        public void CheckActuatorCfg()
        {
            checkBoxActuatorCfg.Checked = true;
            checkBoxActuatorCfg.Text = m_sActuatorCfgDesc + " OK";
        }

        public void CheckPIDCfg()
        {
            checkBoxPIDCfg.Checked = true;
            checkBoxPIDCfg.Text = m_PIDCfgDesc + " OK";
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so this branch is skipped, and the
            // checkboxes are disposed along with the form's Controls in base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Load handler wired here is what runs Init. Without it the descriptions stay null and
        /// the labels never get a suffix.
        /// </summary>
        private void InitializeComponent()
        {
            this.checkBoxEngineCfg = new CheckBox();
            this.checkBoxLRCfg = new CheckBox();
            this.checkBoxActuatorCfg = new CheckBox();
            this.checkBoxPIDCfg = new CheckBox();
            this.SuspendLayout();
            //
            // checkBoxEngineCfg
            //
            this.checkBoxEngineCfg.AutoCheck = false;
            this.checkBoxEngineCfg.AutoSize = true;
            this.checkBoxEngineCfg.Font = new Font("Verdana", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxEngineCfg.ForeColor = Color.White;
            this.checkBoxEngineCfg.Location = new Point(28, 27);
            this.checkBoxEngineCfg.Name = "checkBoxEngineCfg";
            this.checkBoxEngineCfg.Size = new Size(192, 21);
            this.checkBoxEngineCfg.TabIndex = 0;
            this.checkBoxEngineCfg.Text = "Engine Configuration";
            this.checkBoxEngineCfg.UseVisualStyleBackColor = true;
            //
            // checkBoxLRCfg
            //
            this.checkBoxLRCfg.AutoCheck = false;
            this.checkBoxLRCfg.AutoSize = true;
            this.checkBoxLRCfg.Font = new Font("Verdana", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxLRCfg.ForeColor = Color.White;
            this.checkBoxLRCfg.Location = new Point(28, 61);
            this.checkBoxLRCfg.Name = "checkBoxLRCfg";
            this.checkBoxLRCfg.Size = new Size(299, 21);
            this.checkBoxLRCfg.TabIndex = 1;
            this.checkBoxLRCfg.Text = "Load Regulator (LR) Configuration";
            this.checkBoxLRCfg.UseVisualStyleBackColor = true;
            //
            // checkBoxActuatorCfg
            //
            this.checkBoxActuatorCfg.AutoCheck = false;
            this.checkBoxActuatorCfg.AutoSize = true;
            this.checkBoxActuatorCfg.Font = new Font("Verdana", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxActuatorCfg.ForeColor = Color.White;
            this.checkBoxActuatorCfg.Location = new Point(28, 97);
            this.checkBoxActuatorCfg.Name = "checkBoxActuatorCfg";
            this.checkBoxActuatorCfg.Size = new Size(206, 21);
            this.checkBoxActuatorCfg.TabIndex = 2;
            this.checkBoxActuatorCfg.Text = "Actuator Configuration";
            this.checkBoxActuatorCfg.UseVisualStyleBackColor = true;
            //
            // checkBoxPIDCfg
            //
            this.checkBoxPIDCfg.AutoCheck = false;
            this.checkBoxPIDCfg.AutoSize = true;
            this.checkBoxPIDCfg.Font = new Font("Verdana", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxPIDCfg.ForeColor = Color.White;
            this.checkBoxPIDCfg.Location = new Point(28, 135);
            this.checkBoxPIDCfg.Name = "checkBoxPIDCfg";
            this.checkBoxPIDCfg.Size = new Size(124, 21);
            this.checkBoxPIDCfg.TabIndex = 3;
            this.checkBoxPIDCfg.Text = "PID Settings";
            this.checkBoxPIDCfg.UseVisualStyleBackColor = true;
            //
            // FormActuatorConfigCheckList
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(63, 63, 63);
            this.ClientSize = new Size(504, 182);
            this.Controls.Add(this.checkBoxPIDCfg);
            this.Controls.Add(this.checkBoxActuatorCfg);
            this.Controls.Add(this.checkBoxLRCfg);
            this.Controls.Add(this.checkBoxEngineCfg);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormActuatorConfigCheckList";
            this.Text = "Configuration Check List";
            this.TopMost = true;
            this.Load += new EventHandler(this.FormActuatorConfigCheckList_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
