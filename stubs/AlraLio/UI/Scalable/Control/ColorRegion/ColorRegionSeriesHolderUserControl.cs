// Replacement for the maker's
// AlraLio.UI.Scalable.Control.ColorRegion.ColorRegionSeriesHolderUserControl, written from this
// program's calls.
using System.Drawing;
using AlraLio.UI.SeriesHolder;
using AlraLio.UI.SeriesHolder.UI;

namespace AlraLio.UI.Scalable.Control.ColorRegion
{
    /// <summary>
    /// The detailed view of a colour bar's regions: DETAILED_REGIONS of them at a time, scrolled
    /// with ShiftLeft/ShiftRight or ShowSelection; the selected region is framed in red.
    /// </summary>
    public class ColorRegionSeriesHolderUserControl : SeriesHolderUserControl
    {
        /// <summary>Regions in view at a time.</summary>
        private const int DETAILED_REGIONS = 15;

        public void LoadColorBar(ColorRegionWeightedObjectArrayList regions, APainter painter,
            OneStepSelectorBusinessLogic selector, bool bAllowSelection)
        {
            AllowSelection = bAllowSelection;
            InitializeMembers(regions.GetArrayList(), painter, new CustomSerieSelectorPainter(3, 3, Color.Red, 1),
                new TickPainterNone(), selector, 0, DETAILED_REGIONS - 1);
        }

        public int FirstVisibleIndex()
        {
            return FirstVisible;
        }

        /// <summary>Brings the regions from the index on into view.</summary>
        public void ShowSelection(int iFirstVisibleIndex)
        {
            SetWindow(iFirstVisibleIndex, VisibleCount);
        }

        public bool CanShiftLeft()
        {
            return FirstVisible > 0;
        }

        public bool CanShiftRight()
        {
            return FirstVisible + VisibleCount < ElementCount;
        }

        public void ShiftLeft()
        {
            if (CanShiftLeft())
            {
                SetWindow(FirstVisible - 1, VisibleCount);
            }
        }

        public void ShiftRight()
        {
            if (CanShiftRight())
            {
                SetWindow(FirstVisible + 1, VisibleCount);
            }
        }
    }
}
