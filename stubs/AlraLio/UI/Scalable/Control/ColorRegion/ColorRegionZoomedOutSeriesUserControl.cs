// Replacement for the maker's
// AlraLio.UI.Scalable.Control.ColorRegion.ColorRegionZoomedOutSeriesUserControl, written from this
// program's calls: the whole colour bar's regions at once, with the window the detailed view shows
// framed; a touch moves that window.
using System.Drawing;
using AlraLio.UI.SeriesHolder;
using AlraLio.UI.SeriesHolder.UI;

namespace AlraLio.UI.Scalable.Control.ColorRegion
{
    public class ColorRegionZoomedOutSeriesUserControl : SeriesHolderUserControl
    {
        public void LoadColorBar(ColorRegionWeightedObjectArrayList regions, APainter painter, OneStepSelectorBusinessLogic selector)
        {
            int count = regions.GetArrayList().Count;
            InitializeMembers(regions.GetArrayList(), painter, new CustomSerieSelectorPainter(2, 2, Color.FromArgb(0, 122, 204), 0),
                new TickPainterNone(), selector, 0, count - 1);
        }
    }
}
