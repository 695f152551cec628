// Replacement for the maker's AlraLio.UI.TigerStudio.RoundedCornerPanel, written from this
// program's calls.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using AlraLio.UI.Scalable.Control;

namespace AlraLio.UI.TigerStudio
{
    /// <summary>
    /// A panel drawn as a rounded rectangle of its BackColor (RoundCorners is the corner radius),
    /// framed in BorderColor while DrawBorder; outside the corners the parent shows through.
    /// </summary>
    public class RoundedCornerPanel : ScalablePanel
    {
        private Color m_clrBorder = Color.FromArgb(91, 91, 91);
        private bool m_bDrawBorder;
        private int m_iRoundCorners;

        public Color BorderColor
        {
            get { return m_clrBorder; }
            set
            {
                m_clrBorder = value;
                Invalidate();
            }
        }

        public bool DrawBorder
        {
            get { return m_bDrawBorder; }
            set
            {
                m_bDrawBorder = value;
                Invalidate();
            }
        }

        public int RoundCorners
        {
            get { return m_iRoundCorners; }
            set
            {
                m_iRoundCorners = value;
                Invalidate();
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(Parent != null ? Parent.BackColor : SystemColors.Control);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Rectangle rect = new Rectangle(0, 0, Math.Max(1, Width - 1), Math.Max(1, Height - 1));
            using (GraphicsPath path = ScalableButton.RoundedRectangle(rect, m_iRoundCorners))
            {
                if (BackColor.A > 0)
                {
                    using (Brush brush = new SolidBrush(BackColor))
                    {
                        g.FillPath(brush, path);
                    }
                }
                Image image = Selected ? BackGroundImageSelected : BackGroundImageUnSelected;
                if (image != null)
                {
                    g.DrawImage(image, rect);
                }
                if (m_bDrawBorder)
                {
                    using (Pen pen = new Pen(m_clrBorder))
                    {
                        g.DrawPath(pen, path);
                    }
                }
            }
        }
    }
}
