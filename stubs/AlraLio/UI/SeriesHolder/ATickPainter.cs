// Part of the replacement for the maker's AlraLio.UI.SeriesHolder, written from this program's
// calls: the base of the tick painters that SeriesHolderUserControl.InitializeMembers takes
// (TickPainterNone, the keys view's ClassicTickPainter).
using System.Drawing;

namespace AlraLio.UI.SeriesHolder
{
    /// <summary>Draws the marks under the elements of a series, in a strip below them.</summary>
    public abstract class ATickPainter
    {
        /// <summary>Height of the strip at the design resolution; 0 for none.</summary>
        public abstract int Height { get; }

        /// <summary>Draws the mark of the element with the index in its part of the strip.</summary>
        public abstract void Draw(Graphics g, Rectangle area, int index);
    }
}
