// Replacement for the maker's ColorBar.TestablePatchUtility, written from this program's calls.
using System.Drawing;
using ATSIICore;
using ATSIICore.Inks;
using AlraLio.ColorEnumerations;

namespace ColorBar
{
    /// <summary>
    /// PatchUtility as an object, so its users can be tested with a stand-in.
    /// </summary>
    public class TestablePatchUtility
    {
        public virtual ColorData GetPatchColorData(Patch patch, InkWellsInterface inkWells, ColorData paperColor,
                                                   EIllumObs illumObs, EDensityStatus densityStatus, ECalSpaceType calSpaceType)
        {
            return PatchUtility.GetPatchColorData(patch, inkWells, paperColor, illumObs, densityStatus, calSpaceType);
        }

        public virtual Color GetPatchColor(Patch patch, InkWellsInterface inkWells, ColorData paperColor,
                                           EIllumObs illumObs, EDensityStatus densityStatus, ECalSpaceType calSpaceType)
        {
            return PatchUtility.GetPatchColor(patch, inkWells, paperColor, illumObs, densityStatus, calSpaceType);
        }
    }
}
