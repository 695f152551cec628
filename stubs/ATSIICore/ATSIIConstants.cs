// Replacement for the maker's ATSIICore.ATSIIConstants, written from this program's calls.
using System;
using AlraLio.ColorEnumerations;

namespace ATSIICore
{
    /// <summary>
    /// System-wide values: the illuminant/observer and density status used where no job gives
    /// one, the significant digits values are shown with (set at start from the display
    /// precision), the density responses the G7 neutral densities are read through, and the
    /// names given to handheld measurements.
    /// </summary>
    public static class ATSIIConstants
    {
        public static EIllumObs ILLUMOBS = EIllumObs.D50_2;
        public static EDensityStatus EDENSITYSTATUS = EDensityStatus.StatusT;
        public static int NUM_SIG_DIGITS = 2;

        public const EDensityResponse TARGET_CYAN_DENSITY = EDensityResponse.Cyan;
        public const EDensityResponse TARGET_MAGENTA_DENSITY = EDensityResponse.Magenta;
        public const EDensityResponse TARGET_YELLOW_DENSITY = EDensityResponse.Yellow;
        public const EDensityResponse TARGET_VISUAL_DENSITY = EDensityResponse.Visual;

        private const string HANDHELD_LIBRARY_NAME = "Handheld";

        /// <summary>The name of the colour library handheld measurements are kept in.</summary>
        public static string GetHandheldLibraryName()
        {
            return HANDHELD_LIBRARY_NAME;
        }

        /// <summary>A new name for a handheld measurement: "Handheld" and the time it was taken.</summary>
        public static string CreateHandheldName()
        {
            return HANDHELD_LIBRARY_NAME + " " + DateTime.Now.ToString("yyyy-MM-dd HH.mm.ss");
        }
    }
}
