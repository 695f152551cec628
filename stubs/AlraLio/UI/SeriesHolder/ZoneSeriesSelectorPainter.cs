// Replacement for the maker's AlraLio.UI.SeriesHolder.ZoneSeriesSelectorPainter, written from this
// program's calls: frames the selected run of zones of the overview of the keys.
using System.Drawing;

namespace AlraLio.UI.SeriesHolder
{
    public class ZoneSeriesSelectorPainter : ASelectorPainter
    {
        private const float LINE_WIDTH = 3f;

        public override void Draw(Graphics g, Rectangle bounds, bool isFirst, bool isLast)
        {
            SelectionFrame.Draw(g, bounds, isFirst, isLast, Color.FromArgb(0, 122, 204), LINE_WIDTH, 0);
        }
    }
}
