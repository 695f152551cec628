// Replacement for the maker's AlraLio.UI.TigerStudio.ColorSwatch, written from this program's calls.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using AlraLio.UI.Scalable.Control;

namespace AlraLio.UI.TigerStudio
{
    /// <summary>
    /// A rounded patch of Color framed in BorderColor; an EmptySwatch shows a white patch crossed
    /// by a diagonal line instead, until a Color is given.
    /// </summary>
    public class ColorSwatch : ScalablePanel
    {
        private Color m_color = Color.White;
        private Color m_clrBorder = Color.FromArgb(120, 120, 120);
        private bool m_bEmptySwatch;

        public Color Color
        {
            get { return m_color; }
            set
            {
                m_color = value;
                m_bEmptySwatch = false;
                Invalidate();
            }
        }

        public Color BorderColor
        {
            get { return m_clrBorder; }
            set
            {
                m_clrBorder = value;
                Invalidate();
            }
        }

        public bool EmptySwatch
        {
            get { return m_bEmptySwatch; }
            set
            {
                m_bEmptySwatch = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Rectangle patch = new Rectangle(1, 1, Math.Max(1, Width - 3), Math.Max(1, Height - 3));
            int radius = Math.Max(2, Math.Min(patch.Width, patch.Height) / 8);
            using (GraphicsPath path = ScalableButton.RoundedRectangle(patch, radius))
            using (Brush brush = new SolidBrush(m_bEmptySwatch ? Color.White : m_color))
            using (Pen pen = new Pen(m_clrBorder))
            {
                g.FillPath(brush, path);
                if (m_bEmptySwatch)
                {
                    g.DrawLine(pen, patch.Left + radius, patch.Bottom - radius, patch.Right - radius, patch.Top + radius);
                }
                g.DrawPath(pen, path);
            }
        }
    }
}
