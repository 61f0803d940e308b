/*
 * Shows a form whose group box holds a row of five seven-segment digit cells plus one larger
 * decimal-point cell; SetData changes one digit after construction.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WControls.Digitals.Cells;

namespace WinControls
{
    public class cWinControls : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private GroupBox SevenSegmentGroupBox;
        /// <summary>
        /// A seven-segment digit cell, rightmost in the row at x 141.
        /// </summary>
        private SevenSegmentCell DecimalSegment1;
        private SevenSegmentCell Segment0;
        private SevenSegmentCell Segment1;
        private SevenSegmentCell Segment2;
        private SevenSegmentCell Segment3;
        private DecimalCell DecimalSegment;

        public cWinControls()
            : base()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        public void SetData()
        {
            // Segment3 is the leftmost cell, at x 19.
            Segment3.Value = '3';
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // components is never assigned, so only base disposal runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places every cell at fixed coordinates with layout suspended; DecimalSegment is twice
        /// the digit size, between Segment0 and DecimalSegment1.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.SevenSegmentGroupBox = new System.Windows.Forms.GroupBox();
            this.DecimalSegment1 = new WControls.Digitals.Cells.SevenSegmentCell();
            this.Segment0 = new WControls.Digitals.Cells.SevenSegmentCell();
            this.Segment1 = new WControls.Digitals.Cells.SevenSegmentCell();
            this.Segment2 = new WControls.Digitals.Cells.SevenSegmentCell();
            this.Segment3 = new WControls.Digitals.Cells.SevenSegmentCell();
            this.DecimalSegment = new WControls.Digitals.Cells.DecimalCell();
            this.SevenSegmentGroupBox.SuspendLayout();
            this.SuspendLayout();
            //
            //SevenSegmentGroupBox
            //
            this.SevenSegmentGroupBox.Controls.Add(this.DecimalSegment1);
            this.SevenSegmentGroupBox.Controls.Add(this.Segment0);
            this.SevenSegmentGroupBox.Controls.Add(this.Segment1);
            this.SevenSegmentGroupBox.Controls.Add(this.Segment2);
            this.SevenSegmentGroupBox.Controls.Add(this.Segment3);
            this.SevenSegmentGroupBox.Controls.Add(this.DecimalSegment);
            this.SevenSegmentGroupBox.Location = new System.Drawing.Point(23, 32);
            this.SevenSegmentGroupBox.Name = "SevenSegmentGroupBox";
            this.SevenSegmentGroupBox.Size = new System.Drawing.Size(179, 89);
            this.SevenSegmentGroupBox.TabIndex = 98;
            this.SevenSegmentGroupBox.TabStop = false;
            this.SevenSegmentGroupBox.Text = "PressureSeg";
            //
            //DecimalSegment1
            //
            this.DecimalSegment1.Location = new System.Drawing.Point(141, 28);
            this.DecimalSegment1.Margin = new System.Windows.Forms.Padding(0);
            this.DecimalSegment1.Name = "DecimalSegment1";
            this.DecimalSegment1.Size = new System.Drawing.Size(15, 30);
            this.DecimalSegment1.TabIndex = 102;
            this.DecimalSegment1.Value = ((char)(48));
            //
            //Segment0
            //
            this.Segment0.Location = new System.Drawing.Point(99, 28);
            this.Segment0.Margin = new System.Windows.Forms.Padding(0);
            this.Segment0.Name = "Segment0";
            this.Segment0.Size = new System.Drawing.Size(15, 30);
            this.Segment0.TabIndex = 101;
            this.Segment0.Value = ((char)(48));
            //
            //Segment1
            //
            this.Segment1.Location = new System.Drawing.Point(74, 28);
            this.Segment1.Margin = new System.Windows.Forms.Padding(0);
            this.Segment1.Name = "Segment1";
            this.Segment1.Size = new System.Drawing.Size(15, 30);
            this.Segment1.TabIndex = 100;
            this.Segment1.Value = ((char)(48));
            //
            //Segment2
            //
            this.Segment2.Location = new System.Drawing.Point(45, 28);
            this.Segment2.Margin = new System.Windows.Forms.Padding(0);
            this.Segment2.Name = "Segment2";
            this.Segment2.Size = new System.Drawing.Size(15, 30);
            this.Segment2.TabIndex = 99;
            this.Segment2.Value = ((char)(48));
            //
            //Segment3
            //
            this.Segment3.Location = new System.Drawing.Point(19, 28);
            this.Segment3.Margin = new System.Windows.Forms.Padding(0);
            this.Segment3.Name = "Segment3";
            this.Segment3.Size = new System.Drawing.Size(15, 30);
            this.Segment3.TabIndex = 98;
            this.Segment3.Value = ((char)(51));
            //
            //DecimalSegment
            //
            this.DecimalSegment.Location = new System.Drawing.Point(114, 0);
            this.DecimalSegment.Margin = new System.Windows.Forms.Padding(0);
            this.DecimalSegment.Name = "DecimalSegment";
            this.DecimalSegment.Size = new System.Drawing.Size(30, 60);
            this.DecimalSegment.TabIndex = 103;
            this.DecimalSegment.Value = ((char)(46));
            //
            //cWinControls
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(510, 465);
            this.Controls.Add(this.SevenSegmentGroupBox);
            this.Name = "cWinControls";
            this.Text = "WinControls";
            this.SevenSegmentGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
