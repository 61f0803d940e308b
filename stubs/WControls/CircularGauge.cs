// Stand-in for the WControls circular gauge: a plain Control that keeps its settings and value and paints the value and a needle line.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WControls
{
    public enum ControlShape { Round }
}

namespace WControls.Gauges
{
    public class CircularGauge : Control
    {
        public class GaugeAxis
        {
            // angles in degrees, clockwise from 3 o'clock (GDI+); defaults open but MinValue 0, which gauges without one rely on
            public double AxisStartDegrees { get; set; } = 135;
            public double AxisLengthDegrees { get; set; } = 270;
            public double MinValue { get; set; } = 0;
            public double MaxValue { get; set; } = 100;
            public int MajorTickDivision { get; set; } = 10;
            public int MinorTickDivision { get; set; } = 1;
            public Color LabelColor { get; set; } = Color.Black;
            public float LabelFontSize { get; set; } = 8F;
        }

        public class GaugeNeedle
        {
            // the needle's angle, set from Value through the axis
            public double Orientation { get; set; } = 135;
            public float RadiusPercent { get; set; } = 0.75F;
            public float BaseSizePercent { get; set; } = 0.05F;
            public float HubSizePercent { get; set; } = 0.1F;
        }

        private double m_Value = 0;

        public GaugeAxis Axis { get; } = new GaugeAxis();
        public GaugeNeedle Needle { get; } = new GaugeNeedle();
        public bool Animate { get; set; }
        public int AnimationLength { get; set; }
        public ControlShape Shape { get; set; } = ControlShape.Round;

        // A value outside the axis range is refused (the caller logs the exception).
        public double Value
        {
            get { return m_Value; }
            set
            {
                if (value < Axis.MinValue || value > Axis.MaxValue)
                    throw new ArgumentOutOfRangeException("Value", value, "outside " + Axis.MinValue + ".." + Axis.MaxValue);
                m_Value = value;
                Needle.Orientation = Axis.AxisStartDegrees + (value - Axis.MinValue) / (Axis.MaxValue - Axis.MinValue) * Axis.AxisLengthDegrees;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Rectangle rc = new Rectangle(0, 0, Width - 1, Height - 1);
            float cx = Width / 2f, cy = Height / 2f, r = Math.Min(cx, cy);
            double a = Needle.Orientation * Math.PI / 180.0;
            g.DrawEllipse(Pens.Gray, rc);
            using (Pen pen = new Pen(ForeColor, Math.Max(1f, r * Needle.BaseSizePercent)))
                g.DrawLine(pen, cx, cy, cx + (float)(Math.Cos(a) * r * Needle.RadiusPercent), cy + (float)(Math.Sin(a) * r * Needle.RadiusPercent));
            using (Brush b = new SolidBrush(ForeColor))
            using (StringFormat sf = new StringFormat { Alignment = StringAlignment.Center })
                g.DrawString(m_Value.ToString("0.#"), Font, b, cx, cy + r / 3f, sf);
        }
    }
}
