// Replacement for the maker's AlraLio.UI.Scalable.Control.ScalableSPB, written from this program's
// calls.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using SPB;

namespace AlraLio.UI.Scalable.Control
{
    /// <summary>
    /// A score bar: filled to Value out of Maximum with a gradient from BarColor1 to BarColor2
    /// (bell-shaped, peaking at BarSigmaFocus percent across the bar), growing from the left edge,
    /// or from the right edge when Direction is left.
    /// </summary>
    public class ScalableSPB : ScalablePanel
    {
        private int m_iValue;
        private int m_iMaximum = 100;
        private Color m_clrBar1 = Color.FromArgb(0, 122, 204);
        private Color m_clrBar2 = Color.White;
        private int m_iSigmaFocus = 50;
        private SmoothProgressBar.Direct m_eDirection = SmoothProgressBar.Direct.right;

        public ScalableSPB()
        {
            BackColor = Color.White;
        }

        /// <summary>Filled amount, kept between 0 and Maximum.</summary>
        public int Value
        {
            get { return m_iValue; }
            set
            {
                m_iValue = Math.Max(0, Math.Min(m_iMaximum, value));
                Invalidate();
            }
        }

        public int Maximum
        {
            get { return m_iMaximum; }
            set
            {
                m_iMaximum = Math.Max(1, value);
                Value = m_iValue;
            }
        }

        public Color BarColor1
        {
            get { return m_clrBar1; }
            set
            {
                m_clrBar1 = value;
                Invalidate();
            }
        }

        public Color BarColor2
        {
            get { return m_clrBar2; }
            set
            {
                m_clrBar2 = value;
                Invalidate();
            }
        }

        /// <summary>Where across the bar (percent) the gradient peaks in BarColor2.</summary>
        public int BarSigmaFocus
        {
            get { return m_iSigmaFocus; }
            set
            {
                m_iSigmaFocus = Math.Max(0, Math.Min(100, value));
                Invalidate();
            }
        }

        public SmoothProgressBar.Direct Direction
        {
            get { return m_eDirection; }
            set
            {
                m_eDirection = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int filled = (int)((long)Width * m_iValue / m_iMaximum);
            if (filled <= 0 || Height <= 0)
            {
                return;
            }
            int x = m_eDirection == SmoothProgressBar.Direct.left ? Width - filled : 0;
            Rectangle bar = new Rectangle(x, 0, filled, Height);
            using (LinearGradientBrush brush = new LinearGradientBrush(new Rectangle(0, 0, Width, Height), m_clrBar1, m_clrBar2, LinearGradientMode.Vertical))
            {
                brush.SetSigmaBellShape(m_iSigmaFocus / 100f);
                e.Graphics.FillRectangle(brush, bar);
            }
        }
    }
}
