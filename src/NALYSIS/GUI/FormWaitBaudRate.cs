/*
 * Shows a top-most notice while the com speed is being checked. SetStatus(true) shows the waiting
 * text with the OK button hidden; SetStatus(false) reports the failure, names 115200 as the
 * default and shows the button. Load puts the form into the waiting state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NALYSIS.GUI
{
	public class FormWaitBaudRate : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label labelWaitBaudRate;
		private System.Windows.Forms.Button buttonOK;

		public FormWaitBaudRate()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		
		public void SetStatus(bool bChecking_)
		{
			if (bChecking_)
			{
				labelWaitBaudRate.Text = "Please wait while com speed is checked...";
				buttonOK.Visible = false;
			}
			else
			{
				labelWaitBaudRate.Text = "Failed to confirm com speed!\nDefaulting to " + 115200u.ToString() + ".";
				buttonOK.Visible = true;
			}
		}

		/// <summary>
		/// Hide only makes the form invisible; it is not closed or disposed here.
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			this.Hide();
		}

		private void FormWaitBaudRate_Load(object sender, System.EventArgs e)
		{
			SetStatus(true);
		}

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

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
            this.labelWaitBaudRate = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelWaitBaudRate
            // 
            this.labelWaitBaudRate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(63)))), ((int)(((byte)(63)))));
            this.labelWaitBaudRate.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelWaitBaudRate.ForeColor = System.Drawing.Color.White;
            this.labelWaitBaudRate.Location = new System.Drawing.Point(12, 30);
            this.labelWaitBaudRate.Name = "labelWaitBaudRate";
            this.labelWaitBaudRate.Size = new System.Drawing.Size(857, 107);
            this.labelWaitBaudRate.TabIndex = 0;
            this.labelWaitBaudRate.Text = "Please wait while com speed is checked...";
            this.labelWaitBaudRate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonOK
            // 
            this.buttonOK.Font = new System.Drawing.Font("Verdana", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonOK.Location = new System.Drawing.Point(359, 157);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(166, 66);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OKAY";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // FormWaitBaudRate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(63)))), ((int)(((byte)(63)))));
            this.ClientSize = new System.Drawing.Size(878, 244);
            this.ControlBox = false;
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.labelWaitBaudRate);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "FormWaitBaudRate";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Communication ";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FormWaitBaudRate_Load);
            this.ResumeLayout(false);

		}
		#endregion
    }
}
