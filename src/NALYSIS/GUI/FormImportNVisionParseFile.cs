/*
 * Collects three import settings from the user and hands them back to the caller: a database file
 * path, a parse text file path and a one-letter language code. The Load handler fills in default
 * values, and the two "..." buttons let the user browse for each file. The OK handler copies the
 * control texts into private fields and then closes the form. Callers read those fields through
 * GetFields after the dialog has returned OK, and only the OK handler ever writes them.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Gigasoft.ProEssentials;
using Gigasoft.ProEssentials.Enums;

namespace NALYSIS.GUI
{
	///-----------------------------------------------------------------------
	/// <summary>
	/// Dialog box to select parameters for the import of an NVision parse file (text file) into the database
	/// <para>Date Created: Nov 29 2010</para>
	///	<para>Last Modified: Nov 29 2010</para>
	/// </summary>
	///-----------------------------------------------------------------------
	public class FormImportNVisionParseFile : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox textBoxDatabaseFile;
		private System.Windows.Forms.TextBox textBoxParseFile;
		private System.Windows.Forms.ComboBox comboBoxLanguage;
		private System.Windows.Forms.Button buttonOkay;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button buttonParseFileOpenDialog;
		private System.Windows.Forms.Button buttonDBFileOpenDialog;
		/// <summary>
		/// Only buttonOkay_Click fills these three fields. Until then each stays null, so GetFields
		/// after a cancelled dialog returns nulls.
		/// </summary>
		private string m_sDBPathAndName;
		private string m_sParseFilePathAndName;
		private string m_sLanguage;
		private System.ComponentModel.IContainer components;

		#region Construct / Dispose

		///-------------------------------------------------------------------
		/// <summary>
		/// FormImportNVisionParseFile Constructor
		/// </summary>
		///-------------------------------------------------------------------
		public FormImportNVisionParseFile()
		{
			InitializeComponent();		
		}

		#endregion

		#region Control-Level Event Handlers
		///-------------------------------------------------------------------
		/// <summary>
		/// OK button.  Import the data.
		/// </summary>
		///-------------------------------------------------------------------
		private void buttonOkay_Click(object sender, System.EventArgs e)
		{
			// The controls are private, so their texts are copied here. GetFields reads these
			// copies after the form has closed.
			m_sDBPathAndName = textBoxDatabaseFile.Text;
			m_sParseFilePathAndName = textBoxParseFile.Text;
			m_sLanguage = comboBoxLanguage.Text;
			// DialogResult is set before Close so a ShowDialog caller can tell an accepted dialog
			// from one closed any other way.
			DialogResult = DialogResult.OK;
			Close();
		}

		///-------------------------------------------------------------------
		/// <summary>
		/// Open the Database File file dialog.
		/// </summary>
		///-------------------------------------------------------------------
		private void buttonDBFileOpenDialog_Click(object sender, System.EventArgs e)
		{
			FileDialog LoadFile = new OpenFileDialog();
			LoadFile.InitialDirectory = "C:\\NAlysisV2";
			// A filter string is a display label and a pattern separated by '|', so the picker
			// lists only files ending in .db.
			LoadFile.Filter = "Database File(*.db)| *.db";
			// The text box changes only when the user confirms a file; cancelling the picker keeps
			// the previous path.
			if (LoadFile.ShowDialog() == DialogResult.OK)
				textBoxDatabaseFile.Text = LoadFile.FileName;
		}


		///-------------------------------------------------------------------
		/// <summary>
		/// Open the Parse File file dialog.
		/// </summary>
		///-------------------------------------------------------------------
		private void buttonParseFileOpenDialog_Click(object sender, System.EventArgs e)
		{
			FileDialog LoadFile = new OpenFileDialog();
			// Browsing starts from whatever the text box currently holds, which right after Load
			// is the default folder.
			LoadFile.InitialDirectory = textBoxParseFile.Text;
			LoadFile.Filter = "Parse File(*.txt)| *.txt";
			if (LoadFile.ShowDialog() == DialogResult.OK)
				textBoxParseFile.Text = LoadFile.FileName;
		}


		#endregion Control-Level Event Handlers


		#region Public Methods
		///-------------------------------------------------------------------
		/// <summary>
		/// Get fields from the dialog box.
		/// </summary>
		/// <param name="sDBFile_">Database file path and file name</param>
		/// <param name="sParseFile_">Parse file path and file name</param>
		/// <param name="sLanguage_">Language</param>
		///-------------------------------------------------------------------
		public void GetFields(out string sDBFile_, out string sParseFile_, out string sLanguage_)
		{
			// Call this after ShowDialog returns OK. At any other time the outputs hold the last
			// accepted values, or null if OK was never clicked.
			sDBFile_ = m_sDBPathAndName;
			sParseFile_ = m_sParseFilePathAndName;
			sLanguage_ = m_sLanguage;
		}

		#endregion //Public Methods


		#region Form


		///-------------------------------------------------------------------
		/// <summary>
		/// Performs one time initializations
		/// </summary>
		///-------------------------------------------------------------------
		private void FormImportNVisionParseFile_Load(object sender, System.EventArgs e)
		{
			textBoxDatabaseFile.Text = "C:\\NAlysisV2\\NAlysis.db";
			textBoxParseFile.Text = "C:\\Temp";
			// Index 0 selects the first of the three language items. Because the combo box is a
			// DropDownList, its Text is always one of those items.
			comboBoxLanguage.SelectedIndex = 0;
		}

		#endregion //Form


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
		/// Besides layout, this wires up the OK, browse and Load handlers. AcceptButton and
		/// CancelButton make Enter click OK and Escape click Cancel; Cancel has no Click handler,
		/// so it never fills the stored fields.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.textBoxDatabaseFile = new System.Windows.Forms.TextBox();
			this.textBoxParseFile = new System.Windows.Forms.TextBox();
			this.comboBoxLanguage = new System.Windows.Forms.ComboBox();
			this.buttonOkay = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.buttonDBFileOpenDialog = new System.Windows.Forms.Button();
			this.buttonParseFileOpenDialog = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(28, 71);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(149, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Database File Path and Name";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(28, 113);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(130, 13);
			this.label2.TabIndex = 1;
			this.label2.Text = "Parse File Path and Name";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(28, 157);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(55, 13);
			this.label3.TabIndex = 2;
			this.label3.Text = "Language";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.BackColor = System.Drawing.Color.Yellow;
			this.label4.Location = new System.Drawing.Point(28, 39);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(463, 13);
			this.label4.TabIndex = 3;
			this.label4.Text = "Make sure that you have checked out the NAlysis.db file from SVN before making ch" +
				"anges here.";
			// 
			// textBoxDatabaseFile
			// 
			this.textBoxDatabaseFile.Location = new System.Drawing.Point(183, 68);
			this.textBoxDatabaseFile.Name = "textBoxDatabaseFile";
			this.textBoxDatabaseFile.Size = new System.Drawing.Size(320, 20);
			this.textBoxDatabaseFile.TabIndex = 4;
			// 
			// textBoxParseFile
			// 
			this.textBoxParseFile.Location = new System.Drawing.Point(183, 110);
			this.textBoxParseFile.Name = "textBoxParseFile";
			this.textBoxParseFile.Size = new System.Drawing.Size(320, 20);
			this.textBoxParseFile.TabIndex = 5;
			// 
			// comboBoxLanguage
			// 
			this.comboBoxLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxLanguage.FormattingEnabled = true;
			this.comboBoxLanguage.Items.AddRange(new object[] {
            "E",
            "S",
            "F"});
			this.comboBoxLanguage.Location = new System.Drawing.Point(183, 149);
			this.comboBoxLanguage.Name = "comboBoxLanguage";
			this.comboBoxLanguage.Size = new System.Drawing.Size(59, 21);
			this.comboBoxLanguage.TabIndex = 6;
			// 
			// buttonOkay
			// 
			this.buttonOkay.Location = new System.Drawing.Point(496, 218);
			this.buttonOkay.Name = "buttonOkay";
			this.buttonOkay.Size = new System.Drawing.Size(94, 49);
			this.buttonOkay.TabIndex = 7;
			this.buttonOkay.Text = "OK";
			this.buttonOkay.UseVisualStyleBackColor = true;
			this.buttonOkay.Click += new System.EventHandler(this.buttonOkay_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(22, 218);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(94, 49);
			this.buttonCancel.TabIndex = 8;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.buttonParseFileOpenDialog);
			this.groupBox1.Controls.Add(this.buttonDBFileOpenDialog);
			this.groupBox1.Controls.Add(this.comboBoxLanguage);
			this.groupBox1.Controls.Add(this.textBoxParseFile);
			this.groupBox1.Controls.Add(this.textBoxDatabaseFile);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Location = new System.Drawing.Point(22, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(568, 200);
			this.groupBox1.TabIndex = 9;
			this.groupBox1.TabStop = false;
			// 
			// buttonDBFileOpenDialog
			// 
			this.buttonDBFileOpenDialog.Location = new System.Drawing.Point(506, 63);
			this.buttonDBFileOpenDialog.Name = "buttonDBFileOpenDialog";
			this.buttonDBFileOpenDialog.Size = new System.Drawing.Size(36, 28);
			this.buttonDBFileOpenDialog.TabIndex = 8;
			this.buttonDBFileOpenDialog.Text = "...";
			this.buttonDBFileOpenDialog.UseVisualStyleBackColor = true;
			this.buttonDBFileOpenDialog.Click += new System.EventHandler(this.buttonDBFileOpenDialog_Click);
			// 
			// buttonParseFileOpenDialog
			// 
			this.buttonParseFileOpenDialog.Location = new System.Drawing.Point(506, 102);
			this.buttonParseFileOpenDialog.Name = "buttonParseFileOpenDialog";
			this.buttonParseFileOpenDialog.Size = new System.Drawing.Size(36, 28);
			this.buttonParseFileOpenDialog.TabIndex = 9;
			this.buttonParseFileOpenDialog.Text = "...";
			this.buttonParseFileOpenDialog.UseVisualStyleBackColor = true;
			this.buttonParseFileOpenDialog.Click += new System.EventHandler(this.buttonParseFileOpenDialog_Click);
			// 
			// FormImportNVisionParseFile
			// 
			this.AcceptButton = this.buttonOkay;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(613, 280);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOkay);
			this.Name = "FormImportNVisionParseFile";
			this.Text = "Import a Parse File Into Database";
			this.Load += new System.EventHandler(this.FormImportNVisionParseFile_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion
	}//eof Class
}//eof Namespace
