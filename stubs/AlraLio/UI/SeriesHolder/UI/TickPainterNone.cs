// Replacement for the maker's AlraLio.UI.SeriesHolder.UI.TickPainterNone, written from this
// program's calls: a tick painter that draws no marks and takes no room.
using System.Drawing;

namespace AlraLio.UI.SeriesHolder.UI
{
    public class TickPainterNone : ATickPainter
    {
        public override int Height
        {
            get { return 0; }
        }

        public override void Draw(Graphics g, Rectangle area, int index)
        {
        }
    }
}
