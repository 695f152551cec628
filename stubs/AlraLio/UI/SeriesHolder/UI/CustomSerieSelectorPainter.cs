// Replacement for the maker's AlraLio.UI.SeriesHolder.UI.CustomSerieSelectorPainter, written from
// this program's calls.
using System.Drawing;

namespace AlraLio.UI.SeriesHolder.UI
{
    /// <summary>
    /// Frames the selected run in a colour: the top and bottom lines iHorizontalLineWidth wide, the
    /// sides iVerticalLineWidth wide, iMargin pixels inside the elements.
    /// </summary>
    public class CustomSerieSelectorPainter : ASelectorPainter
    {
        private readonly int m_iHorizontalLineWidth;
        private readonly int m_iVerticalLineWidth;
        private readonly Color m_color;
        private readonly int m_iMargin;

        public CustomSerieSelectorPainter(int iHorizontalLineWidth, int iVerticalLineWidth, Color color, int iMargin)
        {
            m_iHorizontalLineWidth = iHorizontalLineWidth;
            m_iVerticalLineWidth = iVerticalLineWidth;
            m_color = color;
            m_iMargin = iMargin;
        }

        public override void Draw(Graphics g, Rectangle bounds, bool isFirst, bool isLast)
        {
            Rectangle r = Rectangle.Inflate(bounds, -m_iMargin, -m_iMargin);
            using (Brush brush = new SolidBrush(m_color))
            {
                g.FillRectangle(brush, r.Left, r.Top, r.Width, m_iHorizontalLineWidth);
                g.FillRectangle(brush, r.Left, r.Bottom - m_iHorizontalLineWidth, r.Width, m_iHorizontalLineWidth);
                if (isFirst)
                {
                    g.FillRectangle(brush, r.Left, r.Top, m_iVerticalLineWidth, r.Height);
                }
                if (isLast)
                {
                    g.FillRectangle(brush, r.Right - m_iVerticalLineWidth, r.Top, m_iVerticalLineWidth, r.Height);
                }
            }
        }
    }
}
