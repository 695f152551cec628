// Replacement for the maker's AlraLio.UI.PnlActualDifferencePlot, written from this program's calls.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using AlraLio.UI.Scalable.Control;

namespace AlraLio.UI
{
    /// <summary>
    /// A scale from RangeLeft to RangeRight shaded from LeftColor to RightColor (the L*, a* or b*
    /// axis), with a black tick at the expected value and a tick in ActualTickColor at the actual
    /// value, joined by a line that shows the difference.
    /// </summary>
    public class PnlActualDifferencePlot : ScalablePanel
    {
        private float m_fRangeLeft;
        private float m_fRangeRight = 100f;
        private float m_fExpected;
        private float m_fActual;
        private Color m_clrLeft = Color.Black;
        private Color m_clrRight = Color.White;
        private Color m_clrActualTick = Color.Red;

        public float RangeLeft
        {
            get { return m_fRangeLeft; }
            set { m_fRangeLeft = value; Invalidate(); }
        }

        public float RangeRight
        {
            get { return m_fRangeRight; }
            set { m_fRangeRight = value; Invalidate(); }
        }

        public float ExpectedValue
        {
            get { return m_fExpected; }
            set { m_fExpected = value; Invalidate(); }
        }

        public float ActualValue
        {
            get { return m_fActual; }
            set { m_fActual = value; Invalidate(); }
        }

        public Color LeftColor
        {
            get { return m_clrLeft; }
            set { m_clrLeft = value; Invalidate(); }
        }

        public Color RightColor
        {
            get { return m_clrRight; }
            set { m_clrRight = value; Invalidate(); }
        }

        public Color ActualTickColor
        {
            get { return m_clrActualTick; }
            set { m_clrActualTick = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Width < 8 || Height < 8)
            {
                return;
            }
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            int tick = Math.Max(3, Height / 4);
            Rectangle scale = new Rectangle(4, tick, Width - 8, Math.Max(2, Height - 2 * tick));
            using (LinearGradientBrush brush = new LinearGradientBrush(scale, m_clrLeft, m_clrRight, LinearGradientMode.Horizontal))
            using (Pen frame = new Pen(Color.FromArgb(120, 120, 120)))
            {
                g.FillRectangle(brush, scale);
                g.DrawRectangle(frame, scale);
            }
            float expectedX = ToX(m_fExpected, scale);
            float actualX = ToX(m_fActual, scale);
            float middle = scale.Top + scale.Height / 2f;
            using (Pen difference = new Pen(m_clrActualTick, 2f))
            using (Pen expected = new Pen(Color.Black, 3f))
            using (Pen actual = new Pen(m_clrActualTick, 3f))
            {
                g.DrawLine(difference, expectedX, middle, actualX, middle);
                g.DrawLine(expected, expectedX, 0, expectedX, scale.Bottom);
                g.DrawLine(actual, actualX, scale.Top, actualX, Height);
            }
        }

        /// <summary>Position of a value on the scale, kept within it.</summary>
        private float ToX(float value, Rectangle scale)
        {
            float range = m_fRangeRight - m_fRangeLeft;
            float fraction = range == 0 ? 0.5f : (value - m_fRangeLeft) / range;
            fraction = Math.Max(0f, Math.Min(1f, fraction));
            return scale.Left + fraction * scale.Width;
        }
    }
}
