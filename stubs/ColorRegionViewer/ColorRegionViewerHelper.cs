// Replacement for the maker's ColorRegionViewer.ColorRegionViewerHelper, written from this program's calls.
using System;
using System.Drawing;
using ATSIICore;
using ATSIICore.Inks;
using AlraLio.ColorEnumerations;
using AlraLio.UI.Scalable.Control.ColorRegion;
using ColorBar;

namespace ColorRegionViewer
{
    /// <summary>
    /// Works out expected patch colours with the patch utility and screen colours with the
    /// program's colour utility.
    /// </summary>
    public class ColorRegionViewerHelper : IColorRegionViewerHelper
    {
        private readonly TestablePatchUtility m_patchUtility;
        private readonly IDisplayColorUtility m_colorUtility;

        public ColorRegionViewerHelper(TestablePatchUtility patchUtility, IDisplayColorUtility colorUtility)
        {
            if (patchUtility == null)
                throw new ArgumentNullException("patchUtility");
            if (colorUtility == null)
                throw new ArgumentNullException("colorUtility");
            m_patchUtility = patchUtility;
            m_colorUtility = colorUtility;
        }

        public ColorRegionWeightedObject CreateEmptySpaceColorRegionWeightedObject(ColorData paperColor, double dWidth)
        {
            return CreateColorRegionWeightedObject(paperColor, dWidth);
        }

        public ColorData GetExpectedColorData(Patch patch, InkWellsInterface inkWells, ColorData paperColor, EIllumObs illumObs,
                                              EDensityStatus densityStatus, ECalSpaceType calSpaceType)
        {
            if (patch == null)
                return null;
            try
            {
                return m_patchUtility.GetPatchColorData(patch, inkWells, paperColor, illumObs, densityStatus, calSpaceType);
            }
            catch (ApplicationException)
            {
                // A patch whose inks are not in the ink wells has no expected colour.
                return null;
            }
        }

        public ColorRegionWeightedObject CreateColorRegionWeightedObject(ColorData colorData, double dWidth)
        {
            Color color = colorData == null ? Color.Empty : m_colorUtility.GetDisplayColor(colorData);
            return new ColorRegionWeightedObject(color, dWidth, colorData);
        }
    }
}
