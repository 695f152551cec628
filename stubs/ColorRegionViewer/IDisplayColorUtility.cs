// Part of the replacement for the maker's ColorRegionViewer library: what the colour region viewer
// needs of the program's colour utility (ATSII.Util.TestableColorUtility and
// ATSII.Measurement.ZoneControl.Util.TestableColorUtility, which are handed to
// ColorRegionViewerHelper).
using System.Drawing;
using ATSIICore;

namespace ColorRegionViewer
{
    public interface IDisplayColorUtility
    {
        /// <summary>The screen colour of measured or expected colour data.</summary>
        Color GetDisplayColor(ColorData colorData);
    }
}
