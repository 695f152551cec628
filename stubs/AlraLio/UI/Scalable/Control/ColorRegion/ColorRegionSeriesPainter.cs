// Replacement for the maker's AlraLio.UI.Scalable.Control.ColorRegion.ColorRegionSeriesPainter,
// written from this program's calls: draws a colour region filled with its colour.
using System;
using System.Drawing;
using AlraLio.UI.SeriesHolder;

namespace AlraLio.UI.Scalable.Control.ColorRegion
{
    public class ColorRegionSeriesPainter : APainter
    {
        public override Type GetWeightedObjectType()
        {
            return typeof(ColorRegionWeightedObject);
        }

        public override void DrawImpl(PanelObjectContainer poc, Graphics g)
        {
            ColorRegionWeightedObject region = poc.GetWeightedObject() as ColorRegionWeightedObject;
            if (region == null)
            {
                return;
            }
            Rectangle bounds = new Rectangle(Point.Empty, poc.ClientSize);
            using (Brush brush = new SolidBrush(region.Color))
            using (Pen pen = new Pen(Color.FromArgb(150, 150, 150)))
            {
                g.FillRectangle(brush, bounds);
                g.DrawRectangle(pen, 0, 0, bounds.Width - 1, bounds.Height - 1);
            }
        }
    }
}
