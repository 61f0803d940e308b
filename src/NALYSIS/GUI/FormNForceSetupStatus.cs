/*
 * Shows the progress of a three-stage save as three read-only check boxes and a status label:
 * setup parameters to flash, stats to flash, then both to EEPROM. The caller calls Init first,
 * then SetupSavedToFlash, StatsSavedToFlash and SavedToEEPROM in that order as each stage
 * finishes, or SetFail at any stage. Each public call goes through SetState, which checks the
 * finished box and relabels the next one. The OK button stays disabled until SavedToEEPROM or
 * SetFail. Closing the form while any box is unchecked asks the user to confirm and, on Yes,
 * raises OnCancelSaveSetupStats.
 */
using System;
using System.Drawing;
using System.Threading;
using System.ComponentModel;
using System.Windows.Forms;

namespace NALYSIS.GUI
{
	///-------------------------------------------------------------------
	/// <summary>
	/// Status form while saving NForce setup parameters.
	/// <para>Date Created: July 05 2006</para>
	///	<para>Last Modified: July 05 2006</para>
	///</summary>
	///-------------------------------------------------------------------
	public class FormNForceSetupStatus : System.Windows.Forms.Form
	{
		#region Private Enums

		/// <summary>
		/// These are the stages passed to SetState; each value comes from exactly one public
		/// method.
		/// </summary>
		private enum SETUP_STATUS
		{
			SETUP_SAVED_TO_FLASH,
			STATS_SAVED_TO_FLASH,
			SAVED_TO_EEPROM,
			FAILED,
		}

		#endregion //Private Enums

		#region Public Events

		/// <summary>
		/// Raised from FormClosing when the user confirms abandoning an unfinished save, so
		/// listeners can react to the cancellation.
		/// </summary>
		public delegate void dgCancelSaveSetupStatsEventRaiser();
		public event dgCancelSaveSetupStatsEventRaiser OnCancelSaveSetupStats;
	
		#endregion //Public EVents


		/// <summary>
		/// The three stage check boxes have AutoCheck turned off, so clicks do not toggle them.
		/// Only Init and SetState change their Checked state.
		/// </summary>
		private System.Windows.Forms.CheckBox checkBoxStatsSavedToFlash;
		private System.Windows.Forms.CheckBox checkBoxSavedToEEPROM;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Label labelEEPROMStatus;
		private System.Windows.Forms.CheckBox checkBoxSetupSavedToFlash;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label labelWarningPowerCycle;
		private System.ComponentModel.IContainer components;

		#region Construct / Dispose
		///---------------------------------------------------------------------
		/// <summary>
		/// FormNForceSetupStatus Constructor.
		/// </summary>
		///---------------------------------------------------------------------
		public FormNForceSetupStatus()
		{
			InitializeComponent();
		}


		#endregion //Construct / Dispose


		#region Public Methods
		///---------------------------------------------------------------------
		/// <summary>
		/// Initialize the dialog box.
		/// </summary>
		///---------------------------------------------------------------------
		public void Init()
		{
			// Clear the checkboxes
			checkBoxSetupSavedToFlash.Checked = false;
			// Init resets every box, label and the OK button, so a reused form instance starts
			// again from the first stage.
			checkBoxStatsSavedToFlash.Checked = false;
			checkBoxSavedToEEPROM.Checked = false;
			// Set their words
			checkBoxSetupSavedToFlash.Text = "Saving Setup Parameters to Flash...";
			checkBoxStatsSavedToFlash.Text = "Waiting to save Stats to Flash...";
			checkBoxSavedToEEPROM.Text = "Waiting to save to EEPROM...";
			// Clear the EEPROM status
			labelEEPROMStatus.Text = "No Status";
			// Disable the OK button
			buttonOK.Enabled = false;
		}

		///---------------------------------------------------------------------
		/// <summary>
		/// Sets the status of the dialog box.
		/// </summary>
		/// <param name="iVal_">The new status.</param>
		///---------------------------------------------------------------------
		private void SetState(SETUP_STATUS iVal_)
		{
			// Each case marks its own stage finished and relabels the next stage. Calling out of
			// order checks a later box while an earlier one stays unchecked, which FormClosing
			// then treats as an unfinished save.
			switch (iVal_)
			{
				case SETUP_STATUS.SETUP_SAVED_TO_FLASH:
				{
					// Both flash cases block the calling thread for one second before marking
					// their stage.
					Thread.Sleep(1000);
					checkBoxSetupSavedToFlash.Checked = true;
					checkBoxSetupSavedToFlash.Text = "Setup Parameters Saved to Flash";
					checkBoxStatsSavedToFlash.Text = "Saving Stats to Flash...";
					break;
				}

				case SETUP_STATUS.STATS_SAVED_TO_FLASH:
				{
					Thread.Sleep(1000);
					checkBoxStatsSavedToFlash.Checked = true;
					checkBoxStatsSavedToFlash.Text = "Stats Saved to Flash";
					checkBoxSavedToEEPROM.Text = "Saving Setup and Stats to EEPROM";
					break;
				}

				case SETUP_STATUS.SAVED_TO_EEPROM:
				{
					// The form is created with UseWaitCursor on. Only the two final states, EEPROM
					// saved and failed, turn it off.
					this.UseWaitCursor = false;
					SetEEPROMStatus("SAVE COMPLETED.");
					checkBoxSavedToEEPROM.Checked = true;
					checkBoxSavedToEEPROM.Text = "Saved to EEPROM";
					// Allow the OK button to be clicked
					buttonOK.Enabled = true;
					break;
				}
				
				case SETUP_STATUS.FAILED:
				{
					this.UseWaitCursor = false;
					SetEEPROMStatus("FAILED TO SAVE TO FLASH.", true);
					// Marks the first flash stage that is still unchecked. For example, a failure
					// after SetupSavedToFlash appends to the stats box text. If both flash boxes
					// are already checked, only the red status label reports the failure.
					if (checkBoxSetupSavedToFlash.Checked == false)
						checkBoxSetupSavedToFlash.Text += "Failed";
					else if (checkBoxStatsSavedToFlash.Checked == false)
						checkBoxStatsSavedToFlash.Text += "Failed";
					// OK is enabled on failure too, so the user can dismiss the form.
					buttonOK.Enabled = true;
					break;
				}
			}
		}

		///---------------------------------------------------------------------
		/// <summary>
		/// Set the 'Setup Saved to Flash' indicator.
		/// </summary>
		///---------------------------------------------------------------------
		public void SetupSavedToFlash()
		{
			SetState(SETUP_STATUS.SETUP_SAVED_TO_FLASH);

		}

		///---------------------------------------------------------------------
		/// <summary>
		/// Set the 'Statss Saved to Flash' indicator.
		/// </summary>
		///---------------------------------------------------------------------
		public void StatsSavedToFlash()
		{
			SetState(SETUP_STATUS.STATS_SAVED_TO_FLASH);
		}

		///---------------------------------------------------------------------
		/// <summary>
		/// Set the 'Setup Saved to EEPROM' indicator.
		/// </summary>
		///---------------------------------------------------------------------
		public void SavedToEEPROM()
		{
			SetState(SETUP_STATUS.SAVED_TO_EEPROM);
		}

		///---------------------------------------------------------------------
		/// <summary>
		/// Set the EEPROM status.
		/// </summary>
		/// <param name="sVal_">The status.</param>
		/// <param name="bShowRed_">True to show this error in red.</param>
		///---------------------------------------------------------------------
		public void SetEEPROMStatus(string sVal_, bool bShowRed_ = false)
		{
			// Red background with white text marks an error. Otherwise the colors reset to the
			// form background and black, so a later non-error call clears an earlier red display.
			labelEEPROMStatus.Text = sVal_;
			if (bShowRed_)
			{
				labelEEPROMStatus.BackColor = Color.Red;
				labelEEPROMStatus.ForeColor = Color.White;
			}
			else
			{
				labelEEPROMStatus.BackColor = this.BackColor;
				labelEEPROMStatus.ForeColor = Color.Black;
			}
		}

		///---------------------------------------------------------------------
		/// <summary>
		/// Set the setup parameters as 'failed'.
		/// </summary>
		///---------------------------------------------------------------------
		public void SetFail()
		{
			SetState(SETUP_STATUS.FAILED);
		}

		#endregion //Public Methods

		#region Form Stuff

		///---------------------------------------------------------------------
		/// <summary>
		/// OK acknowledgement.
		/// Hide the dialog box.
		/// </summary>
		///---------------------------------------------------------------------
		private void buttonOK_Click(object sender, System.EventArgs e)
		{			
			DialogResult = DialogResult.OK;
			// Hides the form rather than calling Close, so the same instance can be shown again
			// after Init.
			this.Hide();
		}

		#endregion //Form Stuff

		///---------------------------------------------------------------------
		/// <summary>
		/// The dialog is closing before everything has been saved; ask the User
		/// whether to cancel the save.
		/// </summary>
		///---------------------------------------------------------------------
		private void FormNForceSetupStatus_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// See if the dialog will be closed but no setups saved
			if ((checkBoxSetupSavedToFlash.Checked == false) ||
				(checkBoxStatsSavedToFlash.Checked == false) ||
				(checkBoxSavedToEEPROM.Checked == false))
			{
				// Tell the User
				if (MessageBox.Show("Changes haven't been saved yet. Are you sure you want to cancel?",
					"Save Setup/Stats", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					// On Yes the close goes ahead and listeners hear that the save was abandoned;
					// on No, e.Cancel keeps the form open. After SavedToEEPROM all three boxes are
					// checked, so closing no longer prompts.
					OnCancelSaveSetupStats();
				}
				else
					e.Cancel = true;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Besides layout, this turns on UseWaitCursor for the form and every control, and attaches
		/// the OK click and FormClosing handlers.
		/// </summary>
		private void InitializeComponent()
		{
			this.checkBoxStatsSavedToFlash = new System.Windows.Forms.CheckBox();
			this.checkBoxSavedToEEPROM = new System.Windows.Forms.CheckBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.labelEEPROMStatus = new System.Windows.Forms.Label();
			this.checkBoxSetupSavedToFlash = new System.Windows.Forms.CheckBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.labelWarningPowerCycle = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// checkBoxStatsSavedToFlash
			// 
			this.checkBoxStatsSavedToFlash.AutoCheck = false;
			this.checkBoxStatsSavedToFlash.AutoSize = true;
			this.checkBoxStatsSavedToFlash.Location = new System.Drawing.Point(55, 103);
			this.checkBoxStatsSavedToFlash.Name = "checkBoxStatsSavedToFlash";
			this.checkBoxStatsSavedToFlash.Size = new System.Drawing.Size(124, 17);
			this.checkBoxStatsSavedToFlash.TabIndex = 0;
			this.checkBoxStatsSavedToFlash.Text = "Stats Saved to Flash";
			this.checkBoxStatsSavedToFlash.UseVisualStyleBackColor = true;
			this.checkBoxStatsSavedToFlash.UseWaitCursor = true;
			// 
			// checkBoxSavedToEEPROM
			// 
			this.checkBoxSavedToEEPROM.AutoCheck = false;
			this.checkBoxSavedToEEPROM.AutoSize = true;
			this.checkBoxSavedToEEPROM.Location = new System.Drawing.Point(55, 138);
			this.checkBoxSavedToEEPROM.Name = "checkBoxSavedToEEPROM";
			this.checkBoxSavedToEEPROM.Size = new System.Drawing.Size(118, 17);
			this.checkBoxSavedToEEPROM.TabIndex = 1;
			this.checkBoxSavedToEEPROM.Text = "Saved to EEPROM";
			this.checkBoxSavedToEEPROM.UseVisualStyleBackColor = true;
			this.checkBoxSavedToEEPROM.UseWaitCursor = true;
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(150, 214);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 51);
			this.buttonOK.TabIndex = 2;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.UseWaitCursor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// labelEEPROMStatus
			// 
			this.labelEEPROMStatus.AutoSize = true;
			this.labelEEPROMStatus.Location = new System.Drawing.Point(77, 171);
			this.labelEEPROMStatus.Name = "labelEEPROMStatus";
			this.labelEEPROMStatus.Size = new System.Drawing.Size(37, 13);
			this.labelEEPROMStatus.TabIndex = 3;
			this.labelEEPROMStatus.Text = "Status";
			this.labelEEPROMStatus.UseWaitCursor = true;
			// 
			// checkBoxSetupSavedToFlash
			// 
			this.checkBoxSetupSavedToFlash.AutoCheck = false;
			this.checkBoxSetupSavedToFlash.AutoSize = true;
			this.checkBoxSetupSavedToFlash.Location = new System.Drawing.Point(55, 68);
			this.checkBoxSetupSavedToFlash.Name = "checkBoxSetupSavedToFlash";
			this.checkBoxSetupSavedToFlash.Size = new System.Drawing.Size(184, 17);
			this.checkBoxSetupSavedToFlash.TabIndex = 4;
			this.checkBoxSetupSavedToFlash.Text = "Setup Parameters Saved to Flash";
			this.checkBoxSetupSavedToFlash.UseVisualStyleBackColor = true;
			this.checkBoxSetupSavedToFlash.UseWaitCursor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Location = new System.Drawing.Point(23, 42);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(328, 159);
			this.groupBox1.TabIndex = 5;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Checks Status Automatically";
			this.groupBox1.UseWaitCursor = true;
			// 
			// labelWarningPowerCycle
			// 
			this.labelWarningPowerCycle.AutoSize = true;
			this.labelWarningPowerCycle.BackColor = System.Drawing.Color.Yellow;
			this.labelWarningPowerCycle.Location = new System.Drawing.Point(13, 14);
			this.labelWarningPowerCycle.Name = "labelWarningPowerCycle";
			this.labelWarningPowerCycle.Size = new System.Drawing.Size(350, 13);
			this.labelWarningPowerCycle.TabIndex = 6;
			this.labelWarningPowerCycle.Text = "WARNING: DO NOT POWER CYCLE WHILE DATA IS BEING SAVED.";
			this.labelWarningPowerCycle.UseWaitCursor = true;
			// 
			// FormNForceSetupStatus
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(373, 277);
			this.Controls.Add(this.labelWarningPowerCycle);
			this.Controls.Add(this.checkBoxSetupSavedToFlash);
			this.Controls.Add(this.labelEEPROMStatus);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.checkBoxSavedToEEPROM);
			this.Controls.Add(this.checkBoxStatsSavedToFlash);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormNForceSetupStatus";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "NForce Setup Status";
			this.UseWaitCursor = true;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormNForceSetupStatus_FormClosing);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
