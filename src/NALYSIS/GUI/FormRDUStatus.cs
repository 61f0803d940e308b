/*
 * Reports the progress of erasing a main log and then a backup log on a unit, using two read-only
 * check boxes and an OK button. Init sets the unit name shown in the title and in the failure
 * text, then enters the first state. Callers then report retries, success, failure and remaining
 * backup time through the public methods, each of which goes through SetState.
 * IsMaxFlashEraseAttempts reads the retry counter that Init resets, so the caller can decide when
 * to stop retrying and call FailFlashErase. OK stays disabled until a failure or until the backup
 * finishes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace NALYSIS.GUI
{
	/// <summary>
	/// Status form while erasing the main and backup logs.
	/// </summary>
	public class FormRDUStatus : System.Windows.Forms.Form
	{
		/// <summary>
		/// Only IsMaxFlashEraseAttempts reads this limit; RetryFlashErase keeps counting past it.
		/// </summary>
		private const int 
			MAX_FLASH_ERASE_ATTEMPTS = 3;

		#region Private Enums

		private enum RDU_STATE
		{
			RS_ERASING_FLASH,
			RS_ERASE_FLASH_RETRY,
			RS_ERASE_FLASH_FAIL,
			RS_FLASH_ERASED_RDU_SYNCING,
			RS_RDU_SYNCING,
			RS_RDU_SYNC_FAIL,
			RS_RDU_SYNCED,
			RS_DONE,
		}

		#endregion

		/// <summary>
		/// SetSyncTimeLeft writes this just before SetState displays it.
		/// </summary>
		private double m_dblSyncTimeLeft;
		private int m_iEraseFlashAttempts;
		/// <summary>
		/// This name goes into the title and the backup-failure text. The constructor default
		/// covers a form shown without calling Init.
		/// </summary>
		private string m_sUnitType;

		private System.Windows.Forms.CheckBox checkBoxErasedFlash;
		private System.Windows.Forms.CheckBox checkBoxSyncedRDU;
		private System.Windows.Forms.GroupBox groupBoxRDUStatus;
		private System.Windows.Forms.Button buttonOK;
		private System.ComponentModel.IContainer components;

		#region Construct / Dispose

		public FormRDUStatus()
		{
			InitializeComponent();

			// Initialize as RDU by default
			m_sUnitType = "RDU";
		}

		#endregion //Construct / Dispose

		#region Public Methods
		
		///--------------------------------------------------------------------
		/// <summary>
		/// Set the dialog box state.
		/// </summary>
		/// <param name="iVal_">State value.</param>
		///--------------------------------------------------------------------
		private void SetState(RDU_STATE iVal_)
		{
			switch (iVal_)
			{
				case RDU_STATE.RS_ERASING_FLASH:
				{
					// Don't allow any button presses
					buttonOK.Enabled = false;
					// Clear the indication boxes
					checkBoxErasedFlash.Checked = false;
					checkBoxSyncedRDU.Checked = false;
					// Change the text to indicate waiting
					checkBoxErasedFlash.Text = "Erasing Main Log...";
					checkBoxSyncedRDU.Text = "Waiting to erase Backup.";
					// Set the retry to 0
					m_iEraseFlashAttempts = 0;
					
					break;
				}

				// The counter is bumped before it is shown, so the first retry reads "#1".
				case RDU_STATE.RS_ERASE_FLASH_RETRY:
				{
					// Increment retry attempts
					m_iEraseFlashAttempts++;
					// Tell User
					checkBoxErasedFlash.Text = "Failed erasing Main log. Retrying #" + m_iEraseFlashAttempts + "...";
					break;
				}

				case RDU_STATE.RS_ERASE_FLASH_FAIL:
				{
					checkBoxErasedFlash.Text = "Erasing Main log failed! It did not respond to erase command.";
					// Allow the OK button to be clicked
					buttonOK.Enabled = true;
					break;
				}

				case RDU_STATE.RS_FLASH_ERASED_RDU_SYNCING:
				{
					checkBoxErasedFlash.Checked = true;
					checkBoxErasedFlash.Text = "Main log erased, successfully.";
					checkBoxSyncedRDU.Text = "Erasing Backup log.";
					break;
				}

				case RDU_STATE.RS_RDU_SYNCING:
				{
					// More than one second shows the count, so 4.5 gives "...4.5 seconds left." At
					// 1 or less, a plain wait message replaces the count. The double is appended
					// in its default string form.
					if (m_dblSyncTimeLeft > 1)
						checkBoxSyncedRDU.Text = "Erasing Backup log..." + m_dblSyncTimeLeft + " seconds left.";
					else
						checkBoxSyncedRDU.Text = "Please wait while erasing concludes...";
				
					break;
				}

				case RDU_STATE.RS_RDU_SYNC_FAIL:
				{
					checkBoxSyncedRDU.Text = "Backup erase failed. Check " + m_sUnitType + " link then retry.";
					// Allow the OK button to be clicked
					buttonOK.Enabled = true;
					break;
				}
				
				case RDU_STATE.RS_RDU_SYNCED:
				{
					checkBoxSyncedRDU.Checked = true;
					checkBoxSyncedRDU.Text = "Backup log erased, successfully.";
					// Allow the OK button to be clicked
					buttonOK.Enabled = true;
					break;
				}
			}
		}

		///--------------------------------------------------------------------
		/// <summary>
		/// Initialize the dialog box.
		/// </summary>
		/// <param name="bIsIntegratedEVR_">True for an "NVision III" unit, false for an "RDU".</param>
		///--------------------------------------------------------------------
		public void Init(bool bIsIntegratedEVR_)
		{
			// Set the unit type
			if (bIsIntegratedEVR_)
				m_sUnitType = "NVision III";
			else
				m_sUnitType = "RDU";
			// Set the title bar
			this.Text = m_sUnitType + " Status";
			// Entering the first state disables OK, clears both boxes and resets the retry counter
			// to 0.
			SetState(RDU_STATE.RS_ERASING_FLASH);
		}

		public void IsErased()
		{
			SetState(RDU_STATE.RS_FLASH_ERASED_RDU_SYNCING);
		}

		public void RetryFlashErase()
		{
			SetState(RDU_STATE.RS_ERASE_FLASH_RETRY);	
		}

		public void FailFlashErase()
		{
			SetState(RDU_STATE.RS_ERASE_FLASH_FAIL);
		}

		public bool IsMaxFlashEraseAttempts()
		{
			// Returns true once the counter reaches 3. After three RetryFlashErase calls since
			// Init, 3 > 2 holds; after two retries it still returns false.
			if (m_iEraseFlashAttempts > (MAX_FLASH_ERASE_ATTEMPTS - 1))
				return true;
			else
				return false;
		}

		public void IsSynced()
		{
			SetState(RDU_STATE.RS_RDU_SYNCED);
		}

		public void FailSync()
		{
			SetState(RDU_STATE.RS_RDU_SYNC_FAIL);
		}

		public void SetSyncTimeLeft(double dblVal_)
		{
			m_dblSyncTimeLeft = dblVal_;
			SetState(RDU_STATE.RS_RDU_SYNCING);
		}


		#endregion //Public Methods

		#region Form Stuff
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// Hides the form instead of closing it, so the instance can be reused by calling Init
			// again.
			this.Hide();
		}

		#endregion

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
		/// Besides layout, this keeps the form on top, hides its icon and taskbar entry, and
		/// removes the title-bar control box.
		/// </summary>
		private void InitializeComponent()
		{
			this.checkBoxErasedFlash = new System.Windows.Forms.CheckBox();
			this.checkBoxSyncedRDU = new System.Windows.Forms.CheckBox();
			this.groupBoxRDUStatus = new System.Windows.Forms.GroupBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.groupBoxRDUStatus.SuspendLayout();
			this.SuspendLayout();
			// 
			// checkBoxErasedFlash
			// 
			this.checkBoxErasedFlash.AutoCheck = false;
			this.checkBoxErasedFlash.AutoSize = true;
			this.checkBoxErasedFlash.Location = new System.Drawing.Point(19, 38);
			this.checkBoxErasedFlash.Name = "checkBoxErasedFlash";
			this.checkBoxErasedFlash.Size = new System.Drawing.Size(89, 17);
			this.checkBoxErasedFlash.TabIndex = 0;
			this.checkBoxErasedFlash.Text = "Erasing Flash";
			this.checkBoxErasedFlash.UseVisualStyleBackColor = true;
			// 
			// checkBoxSyncedRDU
			// 
			this.checkBoxSyncedRDU.AutoCheck = false;
			this.checkBoxSyncedRDU.AutoSize = true;
			this.checkBoxSyncedRDU.Location = new System.Drawing.Point(19, 78);
			this.checkBoxSyncedRDU.Name = "checkBoxSyncedRDU";
			this.checkBoxSyncedRDU.Size = new System.Drawing.Size(205, 17);
			this.checkBoxSyncedRDU.TabIndex = 1;
			this.checkBoxSyncedRDU.Text = "Syncing RDU...1234567 seconds left.";
			this.checkBoxSyncedRDU.UseVisualStyleBackColor = true;
			// 
			// groupBoxRDUStatus
			// 
			this.groupBoxRDUStatus.Controls.Add(this.checkBoxSyncedRDU);
			this.groupBoxRDUStatus.Controls.Add(this.checkBoxErasedFlash);
			this.groupBoxRDUStatus.Location = new System.Drawing.Point(14, 20);
			this.groupBoxRDUStatus.Name = "groupBoxRDUStatus";
			this.groupBoxRDUStatus.Size = new System.Drawing.Size(330, 121);
			this.groupBoxRDUStatus.TabIndex = 2;
			this.groupBoxRDUStatus.TabStop = false;
			this.groupBoxRDUStatus.Text = "Checks Status Automatically";
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(150, 158);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 3;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// FormRDUStatus
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(356, 193);
			this.ControlBox = false;
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.groupBoxRDUStatus);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormRDUStatus";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "RDU Status";
			this.TopMost = true;
			this.groupBoxRDUStatus.ResumeLayout(false);
			this.groupBoxRDUStatus.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
