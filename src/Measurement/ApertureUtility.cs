/*
 * Maps an instrument aperture size to the profiling aperture type, and checks whether a patch of
 * given width and height is big enough to read with a given aperture size. Both methods are static
 * and keep no state.
 */
using ATSIICore;
using ATSIICore.Profiling;

namespace ATSII.Measurement
{
    public class ApertureUtility
    {
        public static eApertureType ConvertToeApertureType(EApertureSize type)
        {
            eApertureType apertureType;

            // SMALL and SmallMx both map to the small aperture, MEDIUM and MediumMx map to medium,
            // and DP maps to extra large.
            if (EApertureSize.SMALL == type ||
                EApertureSize.SmallMx == type)
            {
                apertureType = eApertureType.eSmallAperture;
            }
            else if (EApertureSize.MEDIUM == type ||
                     EApertureSize.MediumMx == type)
            {
                apertureType = eApertureType.eMediumAperture;
            }
            else if (EApertureSize.DP == type)
            {
                apertureType = eApertureType.eExtraLargeAperture;
            }
            else
            {
                // Any size not listed above falls back to the medium aperture.
                apertureType = eApertureType.eMediumAperture;
            }

            return apertureType;
        }

        public static bool CanInstrumentRead(EApertureSize instrumentApertureSize, double patchWidth, double patchHeight)
        {
            // A patch must meet both minimums. For example, a 3.0 × 2.5 patch passes SMALL (3.0 ×
            // 2.0) but fails MEDIUM (3.0 × 3.0). SmallMx and MediumMx reach the default case and
            // return false.
            switch (instrumentApertureSize)
            {
                case EApertureSize.SMALL:
                    return patchWidth >= 3.0 && patchHeight >= 2.0;
                case EApertureSize.MEDIUM:
                    return patchWidth >= 3.0 && patchHeight >= 3.0;
                case EApertureSize.DP:
                    return patchWidth >= 3.53 && patchHeight >= 3.53;
                default:
                    return false;
            }
        }
    }
}
