// Replacement for the maker's AlraLio.UI.SeriesHolder.SeriesSelectorPainterNone, written from this
// program's calls: a selector painter that marks nothing.
using System.Drawing;

namespace AlraLio.UI.SeriesHolder
{
    public class SeriesSelectorPainterNone : ASelectorPainter
    {
        public override void Draw(Graphics g, Rectangle bounds, bool isFirst, bool isLast)
        {
        }
    }
}
