/*
 * Edits speed-indicator settings and packs them into a byte buffer for the caller. Set must supply
 * the current setup before the form loads, because the Load handler reads it to pick units, fill
 * the controls and set their limits. On Send, the entries are scaled to device units and written
 * into m_byteArrData, and the caller reads them with GetData after an OK result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using NforceMsging;

namespace NALYSIS.GUI
{
	public class FormSpeedIndicator : System.Windows.Forms.Form
	{
		/// <summary>
		/// Bytes 0-1 hold overspeed in tenths of a mph, 2-3 pulses per revolution and 4-5 wheel
		/// diameter in hundredths of an inch, each low byte first; byte 6 is the recovery flag.
		/// </summary>
		private byte[] m_byteArrData = new byte[10];
		cNforceMsging.SPEEDO_SETUP_DATA m_SpeedSetupData;

		private enum PENALTY_RECOVERY_OPTION
		{
			ZERO_SPEED_LATCH,		// recover when speed drops to 0 mph / 0 KPH
			ONE_MPH_WINDOW			// recover when speed drops within 1 mph / 1.6 KPH of over speed setting
		}
        
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox SpeedIndicatorBox;
		private System.Windows.Forms.Label label45;
		private System.Windows.Forms.GroupBox SpeedoUnitsGroupBox;
		private System.Windows.Forms.RadioButton imperialRadioBtn;
		private System.Windows.Forms.RadioButton metricRadioBtn;
		private System.Windows.Forms.ComboBox PprComboBox;
		private System.Windows.Forms.NumericUpDown WheelDiameterSettingBox;
		private System.Windows.Forms.NumericUpDown OverspeedSettingBox;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonSet;
		private System.Windows.Forms.ComboBox comboBoxPenaltyRecoveryOption;

		public FormSpeedIndicator()
		{
			InitializeComponent();
		}

		public void Set(cNforceMsging.SPEEDO_SETUP_DATA SpeedSetupData_)
		{
			m_SpeedSetupData = SpeedSetupData_;
		}

		public byte[] GetData()
		{
			return m_byteArrData;
		}

		/// <summary>
		/// Stored values are in tenths of a mph and hundredths of an inch and are converted for
		/// display. SetImperial runs first because it clears and refills the recovery list, which
		/// would drop any earlier selection.
		/// </summary>
		private void FormSpeedIndicator_Load(object sender, EventArgs e)
		{
			label13.Text = "Pulses/rev (ppr)";
			PprComboBox.Text = m_SpeedSetupData.ppr.ToString();

			SetImperial((m_SpeedSetupData.imperial == 1) ? true : false);

			if (m_SpeedSetupData.clearLowSpeed == 0) // 1 MPH /1.6 KPH window
				comboBoxPenaltyRecoveryOption.SelectedIndex = 1;
			else // ZERO_SPEED_LATCH
				comboBoxPenaltyRecoveryOption.SelectedIndex = 0;

			if (m_SpeedSetupData.imperial == 0)
			{
				WheelDiameterSettingBox.Increment = 1;
				imperialRadioBtn.Checked = false;
				metricRadioBtn.Checked = true;
				// Example: a stored overspeed of 500 (50.0 mph) gives 500 * 1.609 / 10 = 80.45
				// KPH.
				OverspeedSettingBox.Text = ((double) m_SpeedSetupData.overspeed * 1.609/10).ToString();
				WheelDiameterSettingBox.DecimalPlaces = 0;
				// Example: a stored diameter of 4000 (40.00 in) gives 4000 * 0.254 = 1016 mm.
				WheelDiameterSettingBox.Text = ((double) m_SpeedSetupData.diameter * 0.254).ToString();
				// When the converted overspeed reads 0 it falls back to 32 KPH here, and to 20 MPH
				// in the imperial branch.
				if (OverspeedSettingBox.Text == "0") OverspeedSettingBox.Text = "32";
				OverspeedSettingBox.Maximum = 160;
				WheelDiameterSettingBox.Minimum = 812;
				WheelDiameterSettingBox.Maximum = 1194;
			}
			else
			{
				// Decimal(1, 0, 0, false, 1) is 1 with scale 1, a step of 0.1 inch.
				WheelDiameterSettingBox.Increment = new Decimal(1, 0, 0, false, 1);
				imperialRadioBtn.Checked = true;
				metricRadioBtn.Checked = false;
				OverspeedSettingBox.Text = (m_SpeedSetupData.overspeed/10).ToString();
				WheelDiameterSettingBox.DecimalPlaces = 1;
				WheelDiameterSettingBox.Text = ((double) m_SpeedSetupData.diameter/100).ToString();
				if (OverspeedSettingBox.Text == "0") OverspeedSettingBox.Text = "20";
				OverspeedSettingBox.Maximum = 100;
				WheelDiameterSettingBox.Minimum = 32;
				WheelDiameterSettingBox.Maximum = 47;
			}
		}

		private void SetImperial(bool bVal_)
		{
			comboBoxPenaltyRecoveryOption.Items.Clear();
			if (bVal_)
			{
				label14.Text = "Overspeed (MPH)";
				label10.Text = "Wheel Diameter (in)";
				comboBoxPenaltyRecoveryOption.Items.Add("0 Speed LATCH"); // slow down to 0 speed to reset
				comboBoxPenaltyRecoveryOption.Items.Add("1 MPH Window"); // slow down to just less than 1 mph to reset
			}
			else
			{
				label14.Text = "Overspeed (KPH)";
				label10.Text = "Wheel Diameter (mm)";
				comboBoxPenaltyRecoveryOption.Items.Add("0 Speed LATCH"); // slow down to 0 speed to reset
				comboBoxPenaltyRecoveryOption.Items.Add("1.6 KPH Window"); // slow down to just less than 1 mph to reset
			}		
		}

		/// <summary>
		/// The window option needs a Yes before anything is written. Any exception while converting
		/// is shown in a message box and leaves DialogResult unset, so the dialog stays open; bytes
		/// already written stay in the buffer.
		/// </summary>
		private void buttonSet_Click(object sender, EventArgs e)
		{
			if (comboBoxPenaltyRecoveryOption.SelectedIndex == (int) PENALTY_RECOVERY_OPTION.ONE_MPH_WINDOW)
			{
				if (MessageBox.Show("You have chosen to recover immediately after the speed drops 1 mph below over speed setting.\n\nIf this is correct select 'Yes'", "Setup", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
					return;
			}

			try
			{
				int iVal = 0;

				// speed is downloaded in 1/10th format
				Int16 val = Convert.ToInt16(OverspeedSettingBox.Text);
				// Example (metric): 80 KPH gives 800, and the conversion below yields 800 * 1000 /
				// 1609 = 497 tenths of a mph after truncation.
				val *= 10;

				// is a metric speed setting being used
				if (m_SpeedSetupData.imperial == 0)
					val = (Int16) (((double) val * 1000/1609));

				// Little-endian split: 600 puts 0x58 in byte 0 and 0x02 in byte 1.
				m_byteArrData[0] = (byte) ((int) ( val & 0xFF));
				m_byteArrData[1] = (byte) ((int) ((val & 0xFF00) >> 8));

				val = Convert.ToInt16(PprComboBox.Text);
				m_byteArrData[2] = (byte) ((int) ( val & 0xFF));
				m_byteArrData[3] = (byte) ((int) ((val & 0xFF00) >> 8));

				// wheel dia is downloaded in 1/100th inch format
				if (m_SpeedSetupData.imperial == 0)
				{
					// Example: 1016 mm gives 1016 * 1000 / 254 = 4000 hundredths of an inch, an
					// exact multiple of 500, so 3999 is sent.
					val = Convert.ToInt16(WheelDiameterSettingBox.Text);
					val = (Int16) (((double) val *1000/254));

					// step off exact multiples of 500
					if ((val % 500) == 0)
						val--;
				}
				else
				{
					iVal = Convert.ToInt32(Convert.ToSingle(WheelDiameterSettingBox.Text) * 100);
					val = (Int16) iVal;
				}

				m_byteArrData[4] = (byte) ((int) (val & 0xFF));
				m_byteArrData[5] = (byte) ((int) ((val & 0xFF00) >> 8));

				// Byte 6 uses the same encoding as clearLowSpeed read in Load: 0 for the window, 1
				// for the latch.
				if (comboBoxPenaltyRecoveryOption.SelectedIndex == (int) PENALTY_RECOVERY_OPTION.ONE_MPH_WINDOW)
					m_byteArrData[6] = (byte) 0;

				else // ZERO_SPEED_LATCH
					m_byteArrData[6] = (byte) 1;
		
				DialogResult = DialogResult.OK;
			}
			catch (Exception er)
			{
				MessageBox.Show(er.ToString(), "Exception Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Designer layout; the three recovery items added here are replaced by SetImperial when
		/// the form loads.
		/// </summary>
		private void InitializeComponent()
		{
            this.SpeedIndicatorBox = new System.Windows.Forms.GroupBox();
            this.label45 = new System.Windows.Forms.Label();
            this.SpeedoUnitsGroupBox = new System.Windows.Forms.GroupBox();
            this.imperialRadioBtn = new System.Windows.Forms.RadioButton();
            this.metricRadioBtn = new System.Windows.Forms.RadioButton();
            this.PprComboBox = new System.Windows.Forms.ComboBox();
            this.WheelDiameterSettingBox = new System.Windows.Forms.NumericUpDown();
            this.OverspeedSettingBox = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonSet = new System.Windows.Forms.Button();
            this.comboBoxPenaltyRecoveryOption = new System.Windows.Forms.ComboBox();
            this.SpeedIndicatorBox.SuspendLayout();
            this.SpeedoUnitsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WheelDiameterSettingBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OverspeedSettingBox)).BeginInit();
            this.SuspendLayout();
            // 
            // SpeedIndicatorBox
            // 
            this.SpeedIndicatorBox.Controls.Add(this.comboBoxPenaltyRecoveryOption);
            this.SpeedIndicatorBox.Controls.Add(this.label45);
            this.SpeedIndicatorBox.Controls.Add(this.SpeedoUnitsGroupBox);
            this.SpeedIndicatorBox.Controls.Add(this.PprComboBox);
            this.SpeedIndicatorBox.Controls.Add(this.WheelDiameterSettingBox);
            this.SpeedIndicatorBox.Controls.Add(this.OverspeedSettingBox);
            this.SpeedIndicatorBox.Controls.Add(this.label10);
            this.SpeedIndicatorBox.Controls.Add(this.label13);
            this.SpeedIndicatorBox.Controls.Add(this.label14);
            this.SpeedIndicatorBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SpeedIndicatorBox.ForeColor = System.Drawing.Color.White;
            this.SpeedIndicatorBox.Location = new System.Drawing.Point(21, 12);
            this.SpeedIndicatorBox.Name = "SpeedIndicatorBox";
            this.SpeedIndicatorBox.Size = new System.Drawing.Size(261, 272);
            this.SpeedIndicatorBox.TabIndex = 57;
            this.SpeedIndicatorBox.TabStop = false;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(16, 197);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(178, 13);
            this.label45.TabIndex = 63;
            this.label45.Text = "Penalty Recovery Options:";
            // 
            // SpeedoUnitsGroupBox
            // 
            this.SpeedoUnitsGroupBox.Controls.Add(this.imperialRadioBtn);
            this.SpeedoUnitsGroupBox.Controls.Add(this.metricRadioBtn);
            this.SpeedoUnitsGroupBox.ForeColor = System.Drawing.Color.White;
            this.SpeedoUnitsGroupBox.Location = new System.Drawing.Point(16, 117);
            this.SpeedoUnitsGroupBox.Name = "SpeedoUnitsGroupBox";
            this.SpeedoUnitsGroupBox.Size = new System.Drawing.Size(225, 63);
            this.SpeedoUnitsGroupBox.TabIndex = 62;
            this.SpeedoUnitsGroupBox.TabStop = false;
            this.SpeedoUnitsGroupBox.Text = "Units";
            // 
            // imperialRadioBtn
            // 
            this.imperialRadioBtn.AutoCheck = false;
            this.imperialRadioBtn.AutoSize = true;
            this.imperialRadioBtn.Checked = true;
            this.imperialRadioBtn.Location = new System.Drawing.Point(108, 30);
            this.imperialRadioBtn.Name = "imperialRadioBtn";
            this.imperialRadioBtn.Size = new System.Drawing.Size(81, 17);
            this.imperialRadioBtn.TabIndex = 1;
            this.imperialRadioBtn.TabStop = true;
            this.imperialRadioBtn.Text = "Imperial";
            this.imperialRadioBtn.UseVisualStyleBackColor = true;
            // 
            // metricRadioBtn
            // 
            this.metricRadioBtn.AutoCheck = false;
            this.metricRadioBtn.AutoSize = true;
            this.metricRadioBtn.Location = new System.Drawing.Point(17, 30);
            this.metricRadioBtn.Name = "metricRadioBtn";
            this.metricRadioBtn.Size = new System.Drawing.Size(65, 17);
            this.metricRadioBtn.TabIndex = 0;
            this.metricRadioBtn.Text = "Metric";
            this.metricRadioBtn.UseVisualStyleBackColor = true;
            // 
            // PprComboBox
            // 
            this.PprComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PprComboBox.FormattingEnabled = true;
            this.PprComboBox.Items.AddRange(new object[] {
            "20",
            "60",
            "120",
            "500"});
            this.PprComboBox.Location = new System.Drawing.Point(170, 90);
            this.PprComboBox.Name = "PprComboBox";
            this.PprComboBox.Size = new System.Drawing.Size(71, 21);
            this.PprComboBox.TabIndex = 60;
            // 
            // WheelDiameterSettingBox
            // 
            this.WheelDiameterSettingBox.DecimalPlaces = 1;
            this.WheelDiameterSettingBox.Location = new System.Drawing.Point(171, 61);
            this.WheelDiameterSettingBox.Maximum = new decimal(new int[] {
            1200,
            0,
            0,
            0});
            this.WheelDiameterSettingBox.Minimum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.WheelDiameterSettingBox.Name = "WheelDiameterSettingBox";
            this.WheelDiameterSettingBox.Size = new System.Drawing.Size(70, 21);
            this.WheelDiameterSettingBox.TabIndex = 59;
            this.WheelDiameterSettingBox.Value = new decimal(new int[] {
            40,
            0,
            0,
            0});
            // 
            // OverspeedSettingBox
            // 
            this.OverspeedSettingBox.Location = new System.Drawing.Point(170, 31);
            this.OverspeedSettingBox.Maximum = new decimal(new int[] {
            160,
            0,
            0,
            0});
            this.OverspeedSettingBox.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.OverspeedSettingBox.Name = "OverspeedSettingBox";
            this.OverspeedSettingBox.Size = new System.Drawing.Size(71, 21);
            this.OverspeedSettingBox.TabIndex = 58;
            this.OverspeedSettingBox.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(16, 63);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(139, 13);
            this.label10.TabIndex = 57;
            this.label10.Text = "Wheel Diameter (in)";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(16, 93);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(117, 13);
            this.label13.TabIndex = 56;
            this.label13.Text = "Pulses/rev (ppr)";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(16, 33);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(120, 13);
            this.label14.TabIndex = 55;
            this.label14.Text = "Overspeed (MPH)";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Font = new System.Drawing.Font("Verdana", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCancel.Location = new System.Drawing.Point(23, 301);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(70, 49);
            this.buttonCancel.TabIndex = 50;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonSet
            // 
            this.buttonSet.Font = new System.Drawing.Font("Verdana", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSet.ForeColor = System.Drawing.Color.Black;
            this.buttonSet.Location = new System.Drawing.Point(212, 301);
            this.buttonSet.Name = "buttonSet";
            this.buttonSet.Size = new System.Drawing.Size(70, 49);
            this.buttonSet.TabIndex = 49;
            this.buttonSet.Text = "Send";
            this.buttonSet.UseVisualStyleBackColor = true;
            this.buttonSet.Click += new System.EventHandler(this.buttonSet_Click);
            // 
            // comboBoxPenaltyRecoveryOption
            // 
            this.comboBoxPenaltyRecoveryOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPenaltyRecoveryOption.FormattingEnabled = true;
            this.comboBoxPenaltyRecoveryOption.Items.AddRange(new object[] {
            "0 Speed LATCH",
            "1 MPH Window",
            "3 MPH Window"});
            this.comboBoxPenaltyRecoveryOption.Location = new System.Drawing.Point(13, 217);
            this.comboBoxPenaltyRecoveryOption.Name = "comboBoxPenaltyRecoveryOption";
            this.comboBoxPenaltyRecoveryOption.Size = new System.Drawing.Size(228, 21);
            this.comboBoxPenaltyRecoveryOption.TabIndex = 58;
            // 
            // FormSpeedIndicator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(63)))), ((int)(((byte)(63)))));
            this.ClientSize = new System.Drawing.Size(294, 371);
            this.Controls.Add(this.buttonSet);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.SpeedIndicatorBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSpeedIndicator";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Speed Indicator Settings";
            this.Load += new System.EventHandler(this.FormSpeedIndicator_Load);
            this.SpeedIndicatorBox.ResumeLayout(false);
            this.SpeedIndicatorBox.PerformLayout();
            this.SpeedoUnitsGroupBox.ResumeLayout(false);
            this.SpeedoUnitsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WheelDiameterSettingBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OverspeedSettingBox)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
