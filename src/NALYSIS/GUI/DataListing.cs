/*
 * Shows a fixed window of samples in a read-only grid. The constructor creates every row up front.
 * Callers then set the signal name, fill or blank rows by index, and finally shade the middle row.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NALYSIS.GUI
{
    /// <summary>
    /// Lists the samples around a double-clicked plot point: PlotForm fills 10 rows before and 10
    /// after the point (PLOT_MAX_TEMP), the point itself in the middle row.
    /// </summary>
    public class DataListing : Form
    {
        /// <summary>
        /// Odd, so LISTING_ROWS / 2 (here 10) is the exact middle row with 10 rows either side.
        /// </summary>
        private const int LISTING_ROWS = 21;

        private DataGridView DataListGrid;
        private Button CloseBtn;

        public DataListing()
        {
            InitializeComponent();
            // Rows exist before any call, so PopulateDataListGrid and ClearDataListRow index them
            // directly; an index outside 0–20 throws.
            DataListGrid.Rows.Add(LISTING_ROWS);
        }

        public void SetSignalName(string sSignalName_)
        {
            Text = "Data Listing - " + sSignalName_;
            DataListGrid.Columns[1].HeaderText = sSignalName_;
        }

        public void PopulateDataListGrid(int iRow_, DateTime dtTime_, double dValue_, float fDistance_)
        {
            // Time and distance are stored as formatted strings and the value as a raw double; a
            // distance of 3.456f shows as "3.46".
            DataListGrid[0, iRow_].Value = string.Format("{0:d/M/yyyy  HH:mm:ss.ff}", dtTime_);
            DataListGrid[1, iRow_].Value = dValue_;
            DataListGrid[2, iRow_].Value = fDistance_.ToString("0.00");
        }

        public void ClearDataListRow(int iRow_)
        {
            // Cells are emptied rather than the row removed, so row indices stay fixed.
            for (int i = 0; i < DataListGrid.ColumnCount; i++)
            {
                DataListGrid[i, iRow_].Value = "";
            }
        }

        /// <summary>
        /// Shades the clicked sample's row and makes it current.
        /// </summary>
        public void HighlightDataListPoint()
        {
            for (int i = 0; i < DataListGrid.ColumnCount; i++)
            {
                DataListGrid[i, LISTING_ROWS / 2].Style.BackColor = Color.SkyBlue;
            }
            // Making the middle cell current also scrolls it into view.
            DataListGrid.CurrentCell = DataListGrid[0, LISTING_ROWS / 2];
        }

        private void InitializeComponent()
        {
            this.DataListGrid = new System.Windows.Forms.DataGridView();
            this.CloseBtn = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.DataListGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // DataListGrid
            // 
            this.DataListGrid.AllowUserToAddRows = false;
            this.DataListGrid.AllowUserToDeleteRows = false;
            this.DataListGrid.ColumnCount = 3;
            this.DataListGrid.Columns[0].HeaderText = "Date/Time";
            this.DataListGrid.Columns[0].Width = 150;
            this.DataListGrid.Columns[1].HeaderText = "Value";
            this.DataListGrid.Columns[2].HeaderText = "Distance";
            this.DataListGrid.Location = new System.Drawing.Point(8, 8);
            this.DataListGrid.Name = "DataListGrid";
            this.DataListGrid.ReadOnly = true;
            this.DataListGrid.RowHeadersVisible = false;
            this.DataListGrid.Size = new System.Drawing.Size(376, 500);
            this.DataListGrid.TabIndex = 0;
            // 
            // CloseBtn
            // 
            this.CloseBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.CloseBtn.Location = new System.Drawing.Point(309, 516);
            this.CloseBtn.Name = "CloseBtn";
            this.CloseBtn.Size = new System.Drawing.Size(75, 25);
            this.CloseBtn.TabIndex = 1;
            this.CloseBtn.Text = "Close";
            // 
            // DataListing
            // 
            this.AcceptButton = this.CloseBtn;
            this.ClientSize = new System.Drawing.Size(392, 549);
            this.Controls.Add(this.DataListGrid);
            this.Controls.Add(this.CloseBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DataListing";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Data Listing";
            ((System.ComponentModel.ISupportInitialize)(this.DataListGrid)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
