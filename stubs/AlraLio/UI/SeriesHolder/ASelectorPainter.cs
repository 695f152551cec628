// Part of the replacement for the maker's AlraLio.UI.SeriesHolder, written from this program's
// calls: the base of the selector painters that SeriesHolderUserControl.InitializeMembers takes
// (SeriesSelectorPainterNone, ZoneSeriesSelectorPainter, ZoneDetailedSeriesSelectorPainter,
// CustomSerieSelectorPainter).
using System.Drawing;

namespace AlraLio.UI.SeriesHolder
{
    /// <summary>Marks a selected element over what its painter drew.</summary>
    public abstract class ASelectorPainter
    {
        /// <summary>
        /// Draws the mark on one selected element; isFirst and isLast tell whether it starts or ends
        /// the selected run, so a frame round the run is open between its elements.
        /// </summary>
        public abstract void Draw(Graphics g, Rectangle bounds, bool isFirst, bool isLast);
    }
}
