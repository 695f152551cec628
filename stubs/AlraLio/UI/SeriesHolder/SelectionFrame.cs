// Part of the replacement for the maker's AlraLio.UI.SeriesHolder, written from this program's
// calls: the frame the selector painters draw round a selected run of elements.
using System;
using System.Drawing;

namespace AlraLio.UI.SeriesHolder
{
    internal static class SelectionFrame
    {
        /// <summary>
        /// Draws the top and bottom of the frame on the element, its left side on the first element
        /// of the run and its right side on the last, inset by the margin.
        /// </summary>
        public static void Draw(Graphics g, Rectangle bounds, bool isFirst, bool isLast, Color color, float width, int margin)
        {
            Rectangle r = Rectangle.Inflate(bounds, -margin, -margin);
            int half = (int)Math.Ceiling(width / 2);
            int left = r.Left + (isFirst ? half : 0);
            int right = r.Right - (isLast ? half : 0);
            using (Pen pen = new Pen(color, width))
            {
                g.DrawLine(pen, r.Left, r.Top + half, r.Right, r.Top + half);
                g.DrawLine(pen, r.Left, r.Bottom - half, r.Right, r.Bottom - half);
                if (isFirst)
                {
                    g.DrawLine(pen, left, r.Top, left, r.Bottom);
                }
                if (isLast)
                {
                    g.DrawLine(pen, right, r.Top, right, r.Bottom);
                }
            }
        }
    }
}
