// Replacement for the maker's AlraLio.UI.Scalable.Control.ScalableProgressBar, written from this
// program's calls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlraLio.UI.Scalable.Control
{
    /// <summary>
    /// A progress bar of ProgressBarSize (design pixels) in the middle of a scalable panel, filled
    /// to Value between Minimum and Maximum.
    /// </summary>
    public class ScalableProgressBar : ScalablePanel
    {
        private int m_iMinimum;
        private int m_iMaximum = 100;
        private int m_iValue;
        private int m_iStep = 1;
        private Size m_szBar = new Size(80, 16);

        public int Minimum
        {
            get { return m_iMinimum; }
            set
            {
                m_iMinimum = value;
                Value = m_iValue;
            }
        }

        public int Maximum
        {
            get { return m_iMaximum; }
            set
            {
                m_iMaximum = value;
                Value = m_iValue;
            }
        }

        /// <summary>Progress, kept between Minimum and Maximum.</summary>
        public int Value
        {
            get { return m_iValue; }
            set
            {
                m_iValue = Math.Max(m_iMinimum, Math.Min(m_iMaximum, value));
                Invalidate();
            }
        }

        /// <summary>Amount a step advances the bar.</summary>
        public int Step
        {
            get { return m_iStep; }
            set { m_iStep = value; }
        }

        /// <summary>Size of the bar at the design resolution.</summary>
        public Size ProgressBarSize
        {
            get { return m_szBar; }
            set
            {
                m_szBar = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int width = Math.Min(Width - 1, (int)(m_szBar.Width * ScreenResolution.GetScaleFactorX()));
            int height = Math.Min(Height - 1, (int)(m_szBar.Height * ScreenResolution.GetScaleFactorY()));
            if (width <= 2 || height <= 2)
            {
                return;
            }
            Rectangle bar = new Rectangle((Width - width) / 2, (Height - height) / 2, width, height);
            int range = Math.Max(1, m_iMaximum - m_iMinimum);
            int filled = (int)((long)(bar.Width - 2) * (m_iValue - m_iMinimum) / range);
            using (Brush back = new SolidBrush(Color.White))
            using (Brush fill = new SolidBrush(Color.FromArgb(0, 122, 204)))
            using (Pen frame = new Pen(Color.FromArgb(120, 120, 120)))
            {
                e.Graphics.FillRectangle(back, bar);
                e.Graphics.FillRectangle(fill, bar.X + 1, bar.Y + 1, filled, bar.Height - 1);
                e.Graphics.DrawRectangle(frame, bar);
            }
        }
    }
}
