// Replacement for the maker's AlraLio.UI.SeriesHolder.ZoneDetailedSeriesSelectorPainter, written
// from this program's calls: frames each selected zone of the detailed view of the keys.
using System.Drawing;

namespace AlraLio.UI.SeriesHolder
{
    public class ZoneDetailedSeriesSelectorPainter : ASelectorPainter
    {
        private const float LINE_WIDTH = 3f;

        public override void Draw(Graphics g, Rectangle bounds, bool isFirst, bool isLast)
        {
            SelectionFrame.Draw(g, bounds, true, true, Color.FromArgb(0, 122, 204), LINE_WIDTH, 1);
        }
    }
}
