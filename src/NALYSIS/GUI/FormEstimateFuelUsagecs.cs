/*
 * Windows Forms dialog that estimates locomotive fuel use from eleven per-throttle fuel rates:
 * idle, notches 1 to 8, dynamic brake and low idle. The user picks a log range, then types the
 * rates or loads them from an .ftl table file, and can save them back to one. The
 * FuelEstimateUsage array is shared by the load, parse, save and calculate handlers. Calculate
 * hands the rates to the PlotForm given through SetPlotForm and lists the per-throttle and total
 * usage it returns, which the print handler then prints. SetUnit must run before the form loads,
 * and SetPlotForm before Calculate is clicked.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Text;
using System.Linq;
using System.IO;

namespace NALYSIS.GUI
{
	public class FormEstimateFuelUsagecs : System.Windows.Forms.Form
	{
        /// <summary>
        /// Margin for printed output: passed as both the X and Y offset to DrawString in
        /// printFuelUsagePage.
        /// </summary>
        private const int ONE_INCH_IN_PIXELS = 96;
        /// <summary>
        /// Fixed width of the loco type field in .ftl files and the text box limit; save pads the
        /// type to this width and load reads exactly this many bytes.
        /// </summary>
        private const int LOCO_TYPE_MAX_LENGTH = 20;
        /// <summary>
        /// Written as the first byte of every saved table; load compares the first byte against it
        /// to tell header files from files that begin directly with the loco type.
        /// </summary>
        private const byte FTL_FILE_VERSION = 1;

        /// <summary>
        /// Static, so one value is shared by every instance; it is set on both load and save.
        /// </summary>
        public static String LocoType;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.GroupBox FuelEstimateGroupBox;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.TextBox LocoTypeTextBox;
		private System.Windows.Forms.Button buttonLoadTable;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.TextBox DbFuelTextBox;
		private System.Windows.Forms.TextBox LowIdleFuelTextBox;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.TextBox N7FuelTextBox;
		private System.Windows.Forms.TextBox N6FuelTextBox;
		private System.Windows.Forms.TextBox N5FuelTextBox;
		private System.Windows.Forms.Button buttonSaveTable;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Button buttonCalculateFuelUsage;
		private System.Windows.Forms.TextBox N4FuelTextBox;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox N8FuelTextBox;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox N3FuelTextBox;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox N1FuelTextBox;
		private System.Windows.Forms.TextBox N2FuelTextBox;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TextBox IdleFuelTextBox;
		private System.Windows.Forms.GroupBox FuelUsageGroupBox;
		private System.Windows.Forms.Button buttonPrintFuelUsage;
		private System.Windows.Forms.ListBox FuelUsageListBox;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.PrintDialog printDialog;

		/// <summary>
		/// Index layout used everywhere in this class: 0 idle, 1 to 8 notches, 9 dynamic brake, 10
		/// low idle.
		/// </summary>
		public float[] FuelEstimateUsage=new float[11];
		private System.Windows.Forms.GroupBox CalcRangeGroupBox;
		private System.Windows.Forms.RadioButton radioButtonEntireLog;
		private System.Windows.Forms.RadioButton radioButtonFromCursor;
		private System.Windows.Forms.RadioButton radioButtonToCursor;
		private PlotForm m_frmPlot;
        /// <summary>
        /// Range code as produced by GetRangeType: 0 to cursor, 1 from cursor, 2 entire log;
        /// Calculate overwrites it, so a value from SetRangeType lasts only until then.
        /// </summary>
        private int m_iRangeType;
        private string m_sLocoID;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButtonGallons;
        private System.Windows.Forms.RadioButton radioButtonLiters;
        /// <summary>
        /// Set by SetUnit; picks the unit radio at form load and for table files that have no unit
        /// byte.
        /// </summary>
        private bool m_bIsMetric;
        private System.Windows.Forms.GroupBox groupBox2;


		public FormEstimateFuelUsagecs()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the explicit-dispose path releases the container's components; base cleanup
			// runs on both paths.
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
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.FuelEstimateGroupBox = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButtonGallons = new System.Windows.Forms.RadioButton();
            this.radioButtonLiters = new System.Windows.Forms.RadioButton();
            this.label18 = new System.Windows.Forms.Label();
            this.LocoTypeTextBox = new System.Windows.Forms.TextBox();
            this.buttonLoadTable = new System.Windows.Forms.Button();
            this.buttonCalculateFuelUsage = new System.Windows.Forms.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.DbFuelTextBox = new System.Windows.Forms.TextBox();
            this.LowIdleFuelTextBox = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.N7FuelTextBox = new System.Windows.Forms.TextBox();
            this.N6FuelTextBox = new System.Windows.Forms.TextBox();
            this.N5FuelTextBox = new System.Windows.Forms.TextBox();
            this.buttonSaveTable = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.N4FuelTextBox = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.N8FuelTextBox = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.N3FuelTextBox = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.N1FuelTextBox = new System.Windows.Forms.TextBox();
            this.N2FuelTextBox = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.IdleFuelTextBox = new System.Windows.Forms.TextBox();
            this.FuelUsageGroupBox = new System.Windows.Forms.GroupBox();
            this.buttonPrintFuelUsage = new System.Windows.Forms.Button();
            this.FuelUsageListBox = new System.Windows.Forms.ListBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.printDialog = new System.Windows.Forms.PrintDialog();
            this.CalcRangeGroupBox = new System.Windows.Forms.GroupBox();
            this.radioButtonEntireLog = new System.Windows.Forms.RadioButton();
            this.radioButtonFromCursor = new System.Windows.Forms.RadioButton();
            this.radioButtonToCursor = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.FuelEstimateGroupBox.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.FuelUsageGroupBox.SuspendLayout();
            this.CalcRangeGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // FuelEstimateGroupBox
            // 
            this.FuelEstimateGroupBox.Controls.Add(this.groupBox1);
            this.FuelEstimateGroupBox.Controls.Add(this.label18);
            this.FuelEstimateGroupBox.Controls.Add(this.LocoTypeTextBox);
            this.FuelEstimateGroupBox.Controls.Add(this.buttonLoadTable);
            this.FuelEstimateGroupBox.Controls.Add(this.buttonCalculateFuelUsage);
            this.FuelEstimateGroupBox.Controls.Add(this.label17);
            this.FuelEstimateGroupBox.Controls.Add(this.DbFuelTextBox);
            this.FuelEstimateGroupBox.Controls.Add(this.LowIdleFuelTextBox);
            this.FuelEstimateGroupBox.Controls.Add(this.label16);
            this.FuelEstimateGroupBox.Controls.Add(this.N7FuelTextBox);
            this.FuelEstimateGroupBox.Controls.Add(this.N6FuelTextBox);
            this.FuelEstimateGroupBox.Controls.Add(this.N5FuelTextBox);
            this.FuelEstimateGroupBox.Controls.Add(this.buttonSaveTable);
            this.FuelEstimateGroupBox.Controls.Add(this.label15);
            this.FuelEstimateGroupBox.Controls.Add(this.label14);
            this.FuelEstimateGroupBox.Controls.Add(this.label13);
            this.FuelEstimateGroupBox.Controls.Add(this.N4FuelTextBox);
            this.FuelEstimateGroupBox.Controls.Add(this.label7);
            this.FuelEstimateGroupBox.Controls.Add(this.N8FuelTextBox);
            this.FuelEstimateGroupBox.Controls.Add(this.label8);
            this.FuelEstimateGroupBox.Controls.Add(this.N3FuelTextBox);
            this.FuelEstimateGroupBox.Controls.Add(this.label9);
            this.FuelEstimateGroupBox.Controls.Add(this.N1FuelTextBox);
            this.FuelEstimateGroupBox.Controls.Add(this.N2FuelTextBox);
            this.FuelEstimateGroupBox.Controls.Add(this.label10);
            this.FuelEstimateGroupBox.Controls.Add(this.label11);
            this.FuelEstimateGroupBox.Controls.Add(this.label12);
            this.FuelEstimateGroupBox.Controls.Add(this.IdleFuelTextBox);
            this.FuelEstimateGroupBox.Controls.Add(this.groupBox2);
            this.FuelEstimateGroupBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FuelEstimateGroupBox.ForeColor = System.Drawing.Color.White;
            this.FuelEstimateGroupBox.Location = new System.Drawing.Point(12, 72);
            this.FuelEstimateGroupBox.Name = "FuelEstimateGroupBox";
            this.FuelEstimateGroupBox.Size = new System.Drawing.Size(322, 523);
            this.FuelEstimateGroupBox.TabIndex = 72;
            this.FuelEstimateGroupBox.TabStop = false;
            this.FuelEstimateGroupBox.Text = "Step 2: Enter Fuel Estimates for Each Throttle";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButtonGallons);
            this.groupBox1.Controls.Add(this.radioButtonLiters);
            this.groupBox1.ForeColor = System.Drawing.Color.White;
            this.groupBox1.Location = new System.Drawing.Point(17, 27);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(285, 52);
            this.groupBox1.TabIndex = 31;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Step 2a: Pick units of fuel";
            // 
            // radioButtonGallons
            // 
            this.radioButtonGallons.AutoSize = true;
            this.radioButtonGallons.Location = new System.Drawing.Point(137, 20);
            this.radioButtonGallons.Name = "radioButtonGallons";
            this.radioButtonGallons.Size = new System.Drawing.Size(96, 17);
            this.radioButtonGallons.TabIndex = 33;
            this.radioButtonGallons.TabStop = true;
            this.radioButtonGallons.Text = "Gallons/Hr";
            this.radioButtonGallons.UseVisualStyleBackColor = true;
            this.radioButtonGallons.CheckedChanged += new System.EventHandler(this.radioButtonGallons_CheckedChanged);
            // 
            // radioButtonLiters
            // 
            this.radioButtonLiters.AutoSize = true;
            this.radioButtonLiters.Location = new System.Drawing.Point(31, 20);
            this.radioButtonLiters.Name = "radioButtonLiters";
            this.radioButtonLiters.Size = new System.Drawing.Size(85, 17);
            this.radioButtonLiters.TabIndex = 32;
            this.radioButtonLiters.TabStop = true;
            this.radioButtonLiters.Text = "Liters/Hr";
            this.radioButtonLiters.UseVisualStyleBackColor = true;
            this.radioButtonLiters.CheckedChanged += new System.EventHandler(this.radioButtonLiters_CheckedChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(41, 135);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(77, 13);
            this.label18.TabIndex = 30;
            this.label18.Text = "Loco Type:";
            // 
            // LocoTypeTextBox
            // 
            this.LocoTypeTextBox.BackColor = System.Drawing.Color.White;
            this.LocoTypeTextBox.Location = new System.Drawing.Point(126, 132);
            this.LocoTypeTextBox.MaxLength = LOCO_TYPE_MAX_LENGTH;
            this.LocoTypeTextBox.Name = "LocoTypeTextBox";
            this.LocoTypeTextBox.Size = new System.Drawing.Size(165, 21);
            this.LocoTypeTextBox.TabIndex = 0;
            // 
            // buttonLoadTable
            // 
            this.buttonLoadTable.Font = new System.Drawing.Font("Verdana", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonLoadTable.ForeColor = System.Drawing.Color.Black;
            this.buttonLoadTable.Location = new System.Drawing.Point(17, 461);
            this.buttonLoadTable.Name = "buttonLoadTable";
            this.buttonLoadTable.Size = new System.Drawing.Size(75, 47);
            this.buttonLoadTable.TabIndex = 12;
            this.buttonLoadTable.Text = "Load Table";
            this.buttonLoadTable.UseVisualStyleBackColor = true;
            this.buttonLoadTable.Click += new System.EventHandler(this.buttonLoadTable_Click);
            // 
            // buttonCalculateFuelUsage
            // 
            this.buttonCalculateFuelUsage.Font = new System.Drawing.Font("Verdana", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCalculateFuelUsage.ForeColor = System.Drawing.Color.Black;
            this.buttonCalculateFuelUsage.Location = new System.Drawing.Point(208, 461);
            this.buttonCalculateFuelUsage.Name = "buttonCalculateFuelUsage";
            this.buttonCalculateFuelUsage.Size = new System.Drawing.Size(94, 47);
            this.buttonCalculateFuelUsage.TabIndex = 14;
            this.buttonCalculateFuelUsage.Text = "Step 3: Calculate";
            this.buttonCalculateFuelUsage.UseVisualStyleBackColor = true;
            this.buttonCalculateFuelUsage.Click += new System.EventHandler(this.buttonCalculateFuelUsage_Click);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(40, 166);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(109, 13);
            this.label17.TabIndex = 26;
            this.label17.Text = "Dynamic Brake:";
            // 
            // DbFuelTextBox
            // 
            this.DbFuelTextBox.BackColor = System.Drawing.Color.White;
            this.DbFuelTextBox.Location = new System.Drawing.Point(157, 163);
            this.DbFuelTextBox.Name = "DbFuelTextBox";
            this.DbFuelTextBox.Size = new System.Drawing.Size(100, 21);
            this.DbFuelTextBox.TabIndex = 1;
            // 
            // LowIdleFuelTextBox
            // 
            this.LowIdleFuelTextBox.BackColor = System.Drawing.Color.White;
            this.LowIdleFuelTextBox.Location = new System.Drawing.Point(157, 188);
            this.LowIdleFuelTextBox.Name = "LowIdleFuelTextBox";
            this.LowIdleFuelTextBox.Size = new System.Drawing.Size(100, 21);
            this.LowIdleFuelTextBox.TabIndex = 2;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(83, 191);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(66, 13);
            this.label16.TabIndex = 23;
            this.label16.Text = "Low Idle:";
            // 
            // N7FuelTextBox
            // 
            this.N7FuelTextBox.BackColor = System.Drawing.Color.White;
            this.N7FuelTextBox.Location = new System.Drawing.Point(157, 388);
            this.N7FuelTextBox.Name = "N7FuelTextBox";
            this.N7FuelTextBox.Size = new System.Drawing.Size(100, 21);
            this.N7FuelTextBox.TabIndex = 10;
            // 
            // N6FuelTextBox
            // 
            this.N6FuelTextBox.BackColor = System.Drawing.Color.White;
            this.N6FuelTextBox.Location = new System.Drawing.Point(157, 363);
            this.N6FuelTextBox.Name = "N6FuelTextBox";
            this.N6FuelTextBox.Size = new System.Drawing.Size(100, 21);
            this.N6FuelTextBox.TabIndex = 9;
            // 
            // N5FuelTextBox
            // 
            this.N5FuelTextBox.BackColor = System.Drawing.Color.White;
            this.N5FuelTextBox.Location = new System.Drawing.Point(157, 338);
            this.N5FuelTextBox.Name = "N5FuelTextBox";
            this.N5FuelTextBox.Size = new System.Drawing.Size(100, 21);
            this.N5FuelTextBox.TabIndex = 8;
            // 
            // buttonSaveTable
            // 
            this.buttonSaveTable.Font = new System.Drawing.Font("Verdana", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSaveTable.ForeColor = System.Drawing.Color.Black;
            this.buttonSaveTable.Location = new System.Drawing.Point(113, 461);
            this.buttonSaveTable.Name = "buttonSaveTable";
            this.buttonSaveTable.Size = new System.Drawing.Size(75, 47);
            this.buttonSaveTable.TabIndex = 13;
            this.buttonSaveTable.Text = "Save Table";
            this.buttonSaveTable.UseVisualStyleBackColor = true;
            this.buttonSaveTable.Click += new System.EventHandler(this.buttonSaveTable_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(89, 416);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(60, 13);
            this.label15.TabIndex = 18;
            this.label15.Text = "Notch 8:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(89, 391);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(60, 13);
            this.label14.TabIndex = 17;
            this.label14.Text = "Notch 7:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(89, 366);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(60, 13);
            this.label13.TabIndex = 16;
            this.label13.Text = "Notch 6:";
            // 
            // N4FuelTextBox
            // 
            this.N4FuelTextBox.BackColor = System.Drawing.Color.White;
            this.N4FuelTextBox.Location = new System.Drawing.Point(157, 313);
            this.N4FuelTextBox.Name = "N4FuelTextBox";
            this.N4FuelTextBox.Size = new System.Drawing.Size(100, 21);
            this.N4FuelTextBox.TabIndex = 7;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(89, 341);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(60, 13);
            this.label7.TabIndex = 12;
            this.label7.Text = "Notch 5:";
            // 
            // N8FuelTextBox
            // 
            this.N8FuelTextBox.BackColor = System.Drawing.Color.White;
            this.N8FuelTextBox.Location = new System.Drawing.Point(157, 413);
            this.N8FuelTextBox.Name = "N8FuelTextBox";
            this.N8FuelTextBox.Size = new System.Drawing.Size(100, 21);
            this.N8FuelTextBox.TabIndex = 11;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(89, 316);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(60, 13);
            this.label8.TabIndex = 10;
            this.label8.Text = "Notch 4:";
            // 
            // N3FuelTextBox
            // 
            this.N3FuelTextBox.BackColor = System.Drawing.Color.White;
            this.N3FuelTextBox.Location = new System.Drawing.Point(157, 288);
            this.N3FuelTextBox.Name = "N3FuelTextBox";
            this.N3FuelTextBox.Size = new System.Drawing.Size(100, 21);
            this.N3FuelTextBox.TabIndex = 6;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(89, 291);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(60, 13);
            this.label9.TabIndex = 8;
            this.label9.Text = "Notch 3:";
            // 
            // N1FuelTextBox
            // 
            this.N1FuelTextBox.BackColor = System.Drawing.Color.White;
            this.N1FuelTextBox.Location = new System.Drawing.Point(157, 238);
            this.N1FuelTextBox.Name = "N1FuelTextBox";
            this.N1FuelTextBox.Size = new System.Drawing.Size(100, 21);
            this.N1FuelTextBox.TabIndex = 4;
            // 
            // N2FuelTextBox
            // 
            this.N2FuelTextBox.BackColor = System.Drawing.Color.White;
            this.N2FuelTextBox.Location = new System.Drawing.Point(157, 263);
            this.N2FuelTextBox.Name = "N2FuelTextBox";
            this.N2FuelTextBox.Size = new System.Drawing.Size(100, 21);
            this.N2FuelTextBox.TabIndex = 5;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(89, 266);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(60, 13);
            this.label10.TabIndex = 5;
            this.label10.Text = "Notch 2:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(89, 241);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(60, 13);
            this.label11.TabIndex = 4;
            this.label11.Text = "Notch 1:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(112, 216);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(37, 13);
            this.label12.TabIndex = 3;
            this.label12.Text = "Idle:";
            // 
            // IdleFuelTextBox
            // 
            this.IdleFuelTextBox.BackColor = System.Drawing.Color.White;
            this.IdleFuelTextBox.Location = new System.Drawing.Point(157, 213);
            this.IdleFuelTextBox.Name = "IdleFuelTextBox";
            this.IdleFuelTextBox.Size = new System.Drawing.Size(100, 21);
            this.IdleFuelTextBox.TabIndex = 3;
            // 
            // FuelUsageGroupBox
            // 
            this.FuelUsageGroupBox.Controls.Add(this.buttonPrintFuelUsage);
            this.FuelUsageGroupBox.Controls.Add(this.FuelUsageListBox);
            this.FuelUsageGroupBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FuelUsageGroupBox.ForeColor = System.Drawing.Color.White;
            this.FuelUsageGroupBox.Location = new System.Drawing.Point(350, 72);
            this.FuelUsageGroupBox.Name = "FuelUsageGroupBox";
            this.FuelUsageGroupBox.Size = new System.Drawing.Size(252, 523);
            this.FuelUsageGroupBox.TabIndex = 73;
            this.FuelUsageGroupBox.TabStop = false;
            this.FuelUsageGroupBox.Text = "Calculated Fuel Usage";
            // 
            // buttonPrintFuelUsage
            // 
            this.buttonPrintFuelUsage.Font = new System.Drawing.Font("Verdana", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonPrintFuelUsage.ForeColor = System.Drawing.Color.Black;
            this.buttonPrintFuelUsage.Location = new System.Drawing.Point(85, 461);
            this.buttonPrintFuelUsage.Name = "buttonPrintFuelUsage";
            this.buttonPrintFuelUsage.Size = new System.Drawing.Size(84, 47);
            this.buttonPrintFuelUsage.TabIndex = 1;
            this.buttonPrintFuelUsage.Text = "Step 4: Print";
            this.buttonPrintFuelUsage.UseVisualStyleBackColor = true;
            this.buttonPrintFuelUsage.Click += new System.EventHandler(this.buttonPrintFuelUsage_Click);
            // 
            // FuelUsageListBox
            // 
            this.FuelUsageListBox.BackColor = System.Drawing.SystemColors.Window;
            this.FuelUsageListBox.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FuelUsageListBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.FuelUsageListBox.FormattingEnabled = true;
            this.FuelUsageListBox.IntegralHeight = false;
            this.FuelUsageListBox.ItemHeight = 14;
            this.FuelUsageListBox.Location = new System.Drawing.Point(18, 35);
            this.FuelUsageListBox.Name = "FuelUsageListBox";
            this.FuelUsageListBox.Size = new System.Drawing.Size(218, 409);
            this.FuelUsageListBox.TabIndex = 0;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // printDialog
            // 
            this.printDialog.UseEXDialog = true;
            // 
            // CalcRangeGroupBox
            // 
            this.CalcRangeGroupBox.Controls.Add(this.radioButtonEntireLog);
            this.CalcRangeGroupBox.Controls.Add(this.radioButtonFromCursor);
            this.CalcRangeGroupBox.Controls.Add(this.radioButtonToCursor);
            this.CalcRangeGroupBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CalcRangeGroupBox.ForeColor = System.Drawing.Color.White;
            this.CalcRangeGroupBox.Location = new System.Drawing.Point(12, 12);
            this.CalcRangeGroupBox.Name = "CalcRangeGroupBox";
            this.CalcRangeGroupBox.Size = new System.Drawing.Size(590, 47);
            this.CalcRangeGroupBox.TabIndex = 75;
            this.CalcRangeGroupBox.TabStop = false;
            this.CalcRangeGroupBox.Text = "Step 1: Select the Range to calculate fuel.  Cursor is where you clicked on the p" +
                "lot.";
            // 
            // radioButtonEntireLog
            // 
            this.radioButtonEntireLog.AutoSize = true;
            this.radioButtonEntireLog.Checked = true;
            this.radioButtonEntireLog.Location = new System.Drawing.Point(33, 19);
            this.radioButtonEntireLog.Name = "radioButtonEntireLog";
            this.radioButtonEntireLog.Size = new System.Drawing.Size(88, 17);
            this.radioButtonEntireLog.TabIndex = 0;
            this.radioButtonEntireLog.TabStop = true;
            this.radioButtonEntireLog.Text = "Entire log";
            this.radioButtonEntireLog.UseVisualStyleBackColor = true;
            // 
            // radioButtonFromCursor
            // 
            this.radioButtonFromCursor.AutoSize = true;
            this.radioButtonFromCursor.Location = new System.Drawing.Point(319, 19);
            this.radioButtonFromCursor.Name = "radioButtonFromCursor";
            this.radioButtonFromCursor.Size = new System.Drawing.Size(146, 17);
            this.radioButtonFromCursor.TabIndex = 2;
            this.radioButtonFromCursor.Text = "Usage from cursor";
            this.radioButtonFromCursor.UseVisualStyleBackColor = true;
            // 
            // radioButtonToCursor
            // 
            this.radioButtonToCursor.AutoSize = true;
            this.radioButtonToCursor.Location = new System.Drawing.Point(163, 19);
            this.radioButtonToCursor.Name = "radioButtonToCursor";
            this.radioButtonToCursor.Size = new System.Drawing.Size(128, 17);
            this.radioButtonToCursor.TabIndex = 1;
            this.radioButtonToCursor.Text = "Usage to cursor";
            this.radioButtonToCursor.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.ForeColor = System.Drawing.Color.White;
            this.groupBox2.Location = new System.Drawing.Point(17, 98);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(285, 346);
            this.groupBox2.TabIndex = 32;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Step 2b: Enter fuel usage per throttle, or use Load Table button below.";
            // 
            // FormEstimateFuelUsagecs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(63)))), ((int)(((byte)(63)))));
            this.ClientSize = new System.Drawing.Size(614, 607);
            this.Controls.Add(this.CalcRangeGroupBox);
            this.Controls.Add(this.FuelUsageGroupBox);
            this.Controls.Add(this.FuelEstimateGroupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormEstimateFuelUsagecs";
            this.ShowInTaskbar = false;
            this.Text = "Estimate Fuel Usage";
            this.Load += new System.EventHandler(this.FormEstimateFuelUsagecs_Load);
            this.FuelEstimateGroupBox.ResumeLayout(false);
            this.FuelEstimateGroupBox.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.FuelUsageGroupBox.ResumeLayout(false);
            this.CalcRangeGroupBox.ResumeLayout(false);
            this.CalcRangeGroupBox.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

		private void buttonLoadTable_Click(object sender, System.EventArgs e)
		{
            FileStream fs;
            FileIO.cFileHandle fileHandler=new FileIO.cFileHandle();
            byte[] locoTypeBytes = new byte[LOCO_TYPE_MAX_LENGTH];
            // Reused buffer: the 2-byte header read and each 4-byte float read only fill its first
            // bytes, which are the only ones used.
            byte[] byteArray = new byte[25];

            openFileDialog1.InitialDirectory = "C:\\NAlysisV2\\FuelTables";
            openFileDialog1.Filter = "Fuel File (*.ftl)|*.ftl";
            openFileDialog1.FileName = "*.ftl";
            openFileDialog1.Title = "Fuel Table";

            if (openFileDialog1.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            if (!fileHandler.Open(openFileDialog1.FileName, out fs, 2))
            {
                MessageBox.Show(this, "File Open Error", 
                                "File Processed", 
                                MessageBoxButtons.OK, 
                                MessageBoxIcon.Hand);
                return;
            }

            // check if the file has version byte and units (version 1)
            //

            fileHandler.Read(fs, 2, byteArray); // read the file version and unit
            // Header files are 2 bytes of version and unit, then 20 bytes of loco type, then 44
            // bytes of floats, for 66 bytes in all.
            if(byteArray[0]==FTL_FILE_VERSION)
            {
                // Unit byte 1 means liters and anything else means gallons. Checking a radio here
                // fires its CheckedChanged conversion on the current text, but the boxes are
                // overwritten below, so loaded values appear unconverted.
                if (byteArray[1] == 1)
                    radioButtonLiters.Checked = true;
                else
                    radioButtonGallons.Checked = true;
            }
            else // no file version and unit, seek to the beginning
            {
                if(m_bIsMetric)
                    radioButtonLiters.Checked = true;
                else
                    radioButtonGallons.Checked = true;
                // Rewind so the loco type read starts at byte 0 of a headerless file.
                fileHandler.Seek(fs, 0);
            }

            fileHandler.Read(fs, LOCO_TYPE_MAX_LENGTH, locoTypeBytes);
            // Decodes all 20 bytes as ASCII; the trailing space padding added by save is removed
            // by the Trim on the next line, which also sets the static LocoType.
            LocoTypeTextBox.Text = (new System.Text.ASCIIEncoding()).GetString(locoTypeBytes);
            LocoType = LocoTypeTextBox.Text = LocoTypeTextBox.Text.Trim();         
            
            // Eleven 4-byte floats in array order, matching the raw BlockCopy done by save;
            // BitConverter uses the machine's byte order.
            for (int i=0;i<11;i++)
            {
              fileHandler.Read(fs, 4, byteArray);
              FuelEstimateUsage[i] = BitConverter.ToSingle(byteArray, 0);
            }

            fileHandler.Close(fs);

            // One-decimal formatting rounds the display, e.g. 12.345 shows as "12.3", so saving
            // again after a load stores the rounded values.
            IdleFuelTextBox.Text = FuelEstimateUsage[0].ToString("0.0");
            N1FuelTextBox.Text = FuelEstimateUsage[1].ToString("0.0");
            N2FuelTextBox.Text = FuelEstimateUsage[2].ToString("0.0");
            N3FuelTextBox.Text = FuelEstimateUsage[3].ToString("0.0");
            N4FuelTextBox.Text = FuelEstimateUsage[4].ToString("0.0");
            N5FuelTextBox.Text = FuelEstimateUsage[5].ToString("0.0");
            N6FuelTextBox.Text = FuelEstimateUsage[6].ToString("0.0");
            N7FuelTextBox.Text = FuelEstimateUsage[7].ToString("0.0");
            N8FuelTextBox.Text = FuelEstimateUsage[8].ToString("0.0");
            DbFuelTextBox.Text = FuelEstimateUsage[9].ToString("0.0");
            LowIdleFuelTextBox.Text = FuelEstimateUsage[10].ToString("0.0");
		}
		/// <summary>
		/// Parses all eleven boxes into FuelEstimateUsage and returns true on success. On the first
		/// bad entry it shows a message and returns false; entries before it are already updated
		/// and later ones keep their old values. An empty box fails as well.
		/// </summary>
		private Boolean SetFuelEstimateArray()
		{
            Boolean OKFlag = false;
            try
            {
                FuelEstimateUsage[0] = Convert.ToSingle(this.IdleFuelTextBox.Text);
                FuelEstimateUsage[1] = Convert.ToSingle(this.N1FuelTextBox.Text);
                FuelEstimateUsage[2] = Convert.ToSingle(this.N2FuelTextBox.Text);
                FuelEstimateUsage[3] = Convert.ToSingle(this.N3FuelTextBox.Text);
                FuelEstimateUsage[4] = Convert.ToSingle(this.N4FuelTextBox.Text);
                FuelEstimateUsage[5] = Convert.ToSingle(this.N5FuelTextBox.Text);
                FuelEstimateUsage[6] = Convert.ToSingle(this.N6FuelTextBox.Text);
                FuelEstimateUsage[7] = Convert.ToSingle(this.N7FuelTextBox.Text);
                FuelEstimateUsage[8] = Convert.ToSingle(this.N8FuelTextBox.Text);
                FuelEstimateUsage[9] = Convert.ToSingle(this.DbFuelTextBox.Text);
                FuelEstimateUsage[10]= Convert.ToSingle(this.LowIdleFuelTextBox.Text);
                OKFlag=true;
            }
            catch(Exception)
            {
                MessageBox.Show(this, "One or more of the throttle entries is invalid. Check that they are numeric.", 
                                "Fuel Table", 
                                MessageBoxButtons.OK, 
                                MessageBoxIcon.Exclamation);
            }
			return(OKFlag);
		}

		/// <summary>
		/// Writes a 66-byte table: version byte, unit byte, 20-byte loco type, then eleven floats.
		/// </summary>
		private void buttonSaveTable_Click(object sender, System.EventArgs e)
		{
            FileStream fs;
            FileIO.cFileHandle fileHandler=new FileIO.cFileHandle();

            // 44 bytes = 11 floats × 4 bytes.
            byte[] buf = new byte[44];
            byte[] locoTypeBytes = new byte[LOCO_TYPE_MAX_LENGTH];
            byte[] fileVersion = {FTL_FILE_VERSION};
            byte[] units = new byte[1];
            // Same coding load expects: 1 for liters, 0 for gallons.
            units[0] = (byte)(radioButtonLiters.Checked?0x1:0x0);

            System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();

            // Parsing comes first, so an invalid table never opens the save dialog.
            if (SetFuelEstimateArray())
            {
                saveFileDialog1.Filter = "Fuel Table (*.ftl)|*.ftl";
                saveFileDialog1.Title = "SYDENOR Text File";
                saveFileDialog1.FileName = "*.ftl";

                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // Pads the text box itself with spaces to 20 characters, so the padding stays
                    // visible in the UI; e.g. "SD40" gets 16 trailing spaces.
                    for (int i=LocoTypeTextBox.TextLength; i<LOCO_TYPE_MAX_LENGTH; i++)
                    {
                        LocoTypeTextBox.Text = LocoTypeTextBox.Text + " ";
                    }
                    LocoType = LocoTypeTextBox.Text;

                    // ASCII yields one byte per character, so the padded 20-character text gives a
                    // 20-byte field.
                    locoTypeBytes = encoding.GetBytes(LocoTypeTextBox.Text);
                    
                    if (!fileHandler.Open(saveFileDialog1.FileName, out fs, 0))
                    {
                        MessageBox.Show(this, "File Open Error", 
                                        "File Processed", 
                                        MessageBoxButtons.OK, 
                                        MessageBoxIcon.Hand);
                        return;
                    }
                    fileHandler.Write(fs, 1, fileVersion);
                    fileHandler.Write(fs, 1, units);
                    fileHandler.Write(fs, (uint)locoTypeBytes.Length, locoTypeBytes);
                    
                    // Copies the raw bytes of the whole float array, all 44 of them, into buf.
                    Buffer.BlockCopy(FuelEstimateUsage, 0, buf, 0, buf.Length);

                    fileHandler.Write(fs, (uint)buf.Length, buf);
                    fileHandler.Close(fs);     
                }

            }
		}

		/// <summary>
		/// Stores the plot form that Calculate calls; Calculate dereferences it, so it must be set
		/// first.
		/// </summary>
		public void SetPlotForm(ref PlotForm frm_)
		{
            this.m_frmPlot = frm_;
        }
        public void SetRangeType(int iVal_)
        {
            this.m_iRangeType = iVal_;
        }
        /// <summary>
        /// Print uses only the text after the first ':' of this ID; with no colon IndexOf gives -1,
        /// so the whole string is used. "Loco:1234" prints as "1234".
        /// </summary>
        public void SetLocoID(String sVal_)
        {
            this.m_sLocoID = sVal_;
        }
        public void SetUnit(bool bVal_)
        {
            this.m_bIsMetric= bVal_;
        }
        /// <summary>
        /// Maps the range radios to the codes listed at m_iRangeType. When neither cursor radio is
        /// checked the result is 2; Entire log is the option checked by default in the designer.
        /// </summary>
        private int GetRangeType()
        {
            int iRangeType = 0;
            if (this.radioButtonToCursor.Checked)   
                iRangeType = 0;
            else if (this.radioButtonFromCursor.Checked)
                iRangeType = 1;
            else  // entire
                iRangeType=2;

            return(iRangeType);
        }
		/// <summary>
		/// Reads the chosen range, parses the eleven rates, then has the plot form fill the total
		/// and per-throttle usage and rebuilds the result list. If parsing fails the previous
		/// results stay on screen.
		/// </summary>
		private void buttonCalculateFuelUsage_Click(object sender, System.EventArgs e)
		{	
			
			if (this.FuelEstimateUsage[0]!=-1)  // Did something get put in the fuel estimate table??
			{
                float totFuel = 0;

                // Placeholder only; the out argument of CalculateFuelUsage replaces it.
                float[] fuelEstUsage = new float[11];

                this.m_iRangeType = GetRangeType();

                if (SetFuelEstimateArray())
                {
                    this.m_frmPlot.CalculateFuelUsage(this.m_iRangeType, out totFuel, out fuelEstUsage, this.FuelEstimateUsage);

                        FuelUsageListBox.Items.Clear();

                        FuelUsageListBox.Items.Add("Locomotive Type " + LocoTypeTextBox.Text);
                        FuelUsageListBox.Items.Add((radioButtonLiters.Checked?"Usage in liters":"Usage in gallons"));
                        FuelUsageListBox.Items.Add("");
                        // "{0,7:#####0.0}" right-aligns one-decimal values in 7 characters, e.g.
                        // 12.34 becomes "   12.3"; the Courier New list font keeps the columns
                        // aligned. Rows list dynamic brake and low idle first, not in array index
                        // order.
                        FuelUsageListBox.Items.Add("Dynamic Brake  " + String.Format("{0,7:#####0.0}",fuelEstUsage[9]));
                        FuelUsageListBox.Items.Add("Low idle       " + String.Format("{0,7:#####0.0}",fuelEstUsage[10]));
                        FuelUsageListBox.Items.Add("Idle           " + String.Format("{0,7:#####0.0}",fuelEstUsage[0]));
                        FuelUsageListBox.Items.Add("Notch 1:       " + String.Format("{0,7:#####0.0}",fuelEstUsage[1]));
                        FuelUsageListBox.Items.Add("Notch 2:       " + String.Format("{0,7:#####0.0}",fuelEstUsage[2]));
                        FuelUsageListBox.Items.Add("Notch 3:       " + String.Format("{0,7:#####0.0}",fuelEstUsage[3]));
                        FuelUsageListBox.Items.Add("Notch 4:       " + String.Format("{0,7:#####0.0}",fuelEstUsage[4]));
                        FuelUsageListBox.Items.Add("Notch 5:       " + String.Format("{0,7:#####0.0}",fuelEstUsage[5]));
                        FuelUsageListBox.Items.Add("Notch 6:       " + String.Format("{0,7:#####0.0}",fuelEstUsage[6]));
                        FuelUsageListBox.Items.Add("Notch 7:       " + String.Format("{0,7:#####0.0}",fuelEstUsage[7]));
                        FuelUsageListBox.Items.Add("Notch 8:       " + String.Format("{0,7:#####0.0}",fuelEstUsage[8]));
                        FuelUsageListBox.Items.Add("");
                        FuelUsageListBox.Items.Add("Total:         " + String.Format("{0,7:#####0.0}",totFuel));
                }
            }
		}

		/// <summary>
		/// Joins every list line, under a heading, into one string and draws it with a single call,
		/// so the output is always one page.
		/// </summary>
		private void printFuelUsagePage(object sender1, System.Drawing.Printing.PrintPageEventArgs e1)
		{

			string lineOut;
			Graphics g=e1.Graphics;
			int iCount;
			string printBuffer;

			// "Loco:1234" gives the heading "Fuel Usage for Locomotive 1234".
			printBuffer="Fuel Usage for Locomotive " + m_sLocoID.Substring(m_sLocoID.IndexOf(':')+1) + "\n\n";

			for (iCount=0; iCount<FuelUsageListBox.Items.Count; iCount++)
			{
				lineOut=(string)(FuelUsageListBox.Items[iCount]);
				printBuffer+=lineOut+"\n";
			}

			e1.Graphics.DrawString(printBuffer, new Font("Courier New", 8), Brushes.Black, (1 * ONE_INCH_IN_PIXELS), (1 * ONE_INCH_IN_PIXELS));
			e1.HasMorePages=false;

		}

		private void buttonPrintFuelUsage_Click(object sender, System.EventArgs e)
		{
			// An empty list means Calculate has not filled it, so there is nothing to print.
			if (FuelUsageListBox.Items.Count<1) 
			{
                MessageBox.Show(this, "Nothing to print!", "Print", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
            
			// A new document per click, with the page handler attached each time, so handlers do
			// not pile up on a shared document.
			System.Drawing.Printing.PrintDocument pdocument = new System.Drawing.Printing.PrintDocument();
			pdocument.PrintPage+=new System.Drawing.Printing.PrintPageEventHandler(this.printFuelUsagePage);
			pdocument.DocumentName = "Loco " + m_sLocoID.Substring(m_sLocoID.IndexOf(':')+1) + " Fuel Usage";
			printDialog.Document = pdocument;
			printDialog.AllowSelection = true;
			printDialog.AllowSomePages = true;

           
			// Errors from the dialog or from printing are shown as a message rather than
			// propagated.
			try
			{
				if (printDialog.ShowDialog() == DialogResult.OK)
				{
					pdocument.Print();
				}
			}
			catch(Exception ex)
			{
                MessageBox.Show(this, "Nothing to print. " + ex.Message, "Print", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

        /// <summary>
        /// Chooses the default unit from SetUnit's value; the boxes are still empty at this point,
        /// so the conversion handlers leave them unchanged.
        /// </summary>
        private void FormEstimateFuelUsagecs_Load(object sender, EventArgs e)
        {
            if(m_bIsMetric)
                radioButtonLiters.Checked = true;
            else
                radioButtonGallons.Checked = true;
        }

        /// <summary>
        /// Fires when the radio is checked and when it is unchecked; only the change to checked
        /// converts. 10 gallons becomes 37.854118 liters. Boxes that do not parse are left as they
        /// are, and the result is written without rounding.
        /// </summary>
        private void radioButtonLiters_CheckedChanged(object sender, EventArgs e)
        {
            TextBox[] textboxArray = {DbFuelTextBox, LowIdleFuelTextBox, IdleFuelTextBox, N1FuelTextBox
                                        , N2FuelTextBox, N3FuelTextBox, N4FuelTextBox, N5FuelTextBox
                                        , N6FuelTextBox, N7FuelTextBox, N8FuelTextBox};

            if (radioButtonLiters.Checked)  // convert from gallons to liters
            {
                for(int i=0; i<textboxArray.Length; i++)
                {
                    String strNum = textboxArray[i].Text;
                    float fNum = 0;
                    if (float.TryParse(strNum, out fNum))
                    {
                        fNum *= 3.7854118f;
                        textboxArray[i].Text = fNum.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Reverse of the liters handler: 10 liters becomes 2.6417205 gallons. Switching back and
        /// forth multiplies by both factors, so values can drift in the last digits.
        /// </summary>
        private void radioButtonGallons_CheckedChanged(object sender, EventArgs e)
        {
            TextBox[] textboxArray = {DbFuelTextBox, LowIdleFuelTextBox, IdleFuelTextBox, N1FuelTextBox
                                        , N2FuelTextBox, N3FuelTextBox, N4FuelTextBox, N5FuelTextBox
                                        , N6FuelTextBox, N7FuelTextBox, N8FuelTextBox};
            
            if (radioButtonGallons.Checked) // convert from liters to gallons
            {
                for (int i = 0; i < textboxArray.Length; i++)
                {
                    String strNum = textboxArray[i].Text;
                    float fNum = 0;
                    if (float.TryParse(strNum, out fNum))
                    {
                        fNum *= 0.26417205f;
                        textboxArray[i].Text = fNum.ToString();
                    }
                }
            }
        }
    }
}
