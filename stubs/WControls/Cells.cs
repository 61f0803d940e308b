// Stand-in for the WControls digit cells: plain Controls that keep their character and paint it as text.
using System.Drawing;
using System.Windows.Forms;

namespace WControls.Digitals.Cells
{
    public class SevenSegmentCell : Control
    {
        private char m_Value = '0';

        public char Value
        {
            get { return m_Value; }
            set { m_Value = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Cell.PaintChar(e.Graphics, ClientRectangle, m_Value, Font, ForeColor);
        }
    }

    public class DecimalCell : Control
    {
        private char m_Value = '.';

        public char Value
        {
            get { return m_Value; }
            set { m_Value = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Cell.PaintChar(e.Graphics, ClientRectangle, m_Value, Font, ForeColor);
        }
    }

    static class Cell
    {
        // the character fills the cell's height, centred
        internal static void PaintChar(Graphics g, Rectangle rc, char c, Font font, Color color)
        {
            using (Font f = new Font(font.FontFamily, rc.Height * 0.7f, FontStyle.Bold, GraphicsUnit.Pixel))
            using (Brush b = new SolidBrush(color))
            using (StringFormat sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                g.DrawString(c.ToString(), f, b, rc, sf);
        }
    }
}
