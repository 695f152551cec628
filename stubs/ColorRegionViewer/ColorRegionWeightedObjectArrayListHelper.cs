// Replacement for the maker's ColorRegionViewer.ColorRegionWeightedObjectArrayListHelper, written from this program's calls.
using System;
using AlraLio.UI.Scalable.Control.ColorRegion;

namespace ColorRegionViewer
{
    /// <summary>
    /// Works on the region lists of the colour region viewer.
    /// </summary>
    public class ColorRegionWeightedObjectArrayListHelper
    {
        /// <summary>
        /// The first index of a window of iWindow regions centred on iIndex, kept inside the list.
        /// </summary>
        public virtual int GetWindowStart(ColorRegionWeightedObjectArrayList regions, int iIndex, int iWindow)
        {
            int count = regions.GetArrayList().Count;
            return Math.Max(0, Math.Min(iIndex - iWindow / 2, count - iWindow));
        }
    }
}
