// Replacement for the maker's ColorRegionViewer.IColorRegionViewerHelper, written from this program's calls.
using ATSIICore;
using ATSIICore.Inks;
using AlraLio.ColorEnumerations;
using AlraLio.UI.Scalable.Control.ColorRegion;
using ColorBar;

namespace ColorRegionViewer
{
    /// <summary>
    /// Turns patches and colour data into the regions the colour region views draw.
    /// </summary>
    public interface IColorRegionViewerHelper
    {
        /// <summary>A region of paper, dWidth wide, for places where no patch is.</summary>
        ColorRegionWeightedObject CreateEmptySpaceColorRegionWeightedObject(ColorData paperColor, double dWidth);

        /// <summary>The colour a patch of the bar is expected to print.</summary>
        ColorData GetExpectedColorData(Patch patch, InkWellsInterface inkWells, ColorData paperColor, EIllumObs illumObs,
                                       EDensityStatus densityStatus, ECalSpaceType calSpaceType);

        /// <summary>A region showing colour data (null data shows as a gap), dWidth wide.</summary>
        ColorRegionWeightedObject CreateColorRegionWeightedObject(ColorData colorData, double dWidth);
    }
}
