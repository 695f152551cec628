// Replacement for the maker's AlraLio.UI.SeriesHolder.PainterUtility, written from this program's
// calls.
using System.Drawing;

namespace AlraLio.UI.SeriesHolder
{
    public static class PainterUtility
    {
        /// <summary>Draws the text centred in the rectangle in a bold face of the given size.</summary>
        public static void PaintString(string text, Color color, Rectangle rect, EFontSize fontSize, Graphics g)
        {
            Font font = ScalableFontFactory.CreateFont(EFontType.Regular, fontSize, EFontStyle.Bold);
            using (Brush brush = new SolidBrush(color))
            using (StringFormat format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            {
                g.DrawString(text, font, brush, rect, format);
            }
        }
    }
}
