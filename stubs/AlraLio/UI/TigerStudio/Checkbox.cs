// Replacement for the maker's AlraLio.UI.TigerStudio.Checkbox, written from this program's calls.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using AlraLio.UI.Scalable.Control;

namespace AlraLio.UI.TigerStudio
{
    /// <summary>
    /// A tick box: a click (while IsEnabled) ticks or unticks it and raises CheckBoxCheckedChanged
    /// with the new state; setting IsChecked in code only changes what it shows.
    /// </summary>
    public class Checkbox : ScalablePanel
    {
        private bool m_bChecked;
        private bool m_bEnabled = true;

        /// <summary>Raised with the new state when the user ticks or unticks the box.</summary>
        public event Action<bool> CheckBoxCheckedChanged;

        public bool IsChecked
        {
            get { return m_bChecked; }
            set
            {
                m_bChecked = value;
                Invalidate();
            }
        }

        /// <summary>The box takes clicks while true and is drawn grey otherwise.</summary>
        public bool IsEnabled
        {
            get { return m_bEnabled; }
            set
            {
                m_bEnabled = value;
                Invalidate();
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (!m_bEnabled)
            {
                return;
            }
            m_bChecked = !m_bChecked;
            Invalidate();
            Action<bool> handler = CheckBoxCheckedChanged;
            if (handler != null)
            {
                handler(m_bChecked);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            int side = Math.Max(4, Math.Min(Width, Height) - 4);
            Rectangle box = new Rectangle((Width - side) / 2, (Height - side) / 2, side, side);
            Color line = m_bEnabled ? Color.FromArgb(60, 70, 80) : Color.FromArgb(160, 160, 160);
            using (GraphicsPath path = ScalableButton.RoundedRectangle(box, Math.Max(2, side / 8)))
            using (Brush brush = new SolidBrush(m_bEnabled ? Color.White : Color.FromArgb(230, 230, 230)))
            using (Pen pen = new Pen(line, Math.Max(1f, side / 16f)))
            {
                g.FillPath(brush, path);
                g.DrawPath(pen, path);
            }
            if (!m_bChecked)
            {
                return;
            }
            using (Pen tick = new Pen(m_bEnabled ? Color.FromArgb(0, 122, 204) : line, Math.Max(2f, side / 8f)))
            {
                tick.StartCap = LineCap.Round;
                tick.EndCap = LineCap.Round;
                g.DrawLines(tick, new[]
                {
                    new PointF(box.X + side * 0.22f, box.Y + side * 0.52f),
                    new PointF(box.X + side * 0.42f, box.Y + side * 0.72f),
                    new PointF(box.X + side * 0.78f, box.Y + side * 0.30f),
                });
            }
        }
    }
}
