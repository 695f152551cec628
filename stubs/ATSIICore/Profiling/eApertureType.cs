// Replacement for the maker's ATSIICore.Profiling.eApertureType, written from this program's calls.
namespace ATSIICore.Profiling
{
    /// <summary>
    /// The measuring aperture a profiling target is laid out for. Spellings of one aperture share
    /// a value; Square and Strip are the one aperture of a custom chart.
    /// </summary>
    public enum eApertureType
    {
        Auto = 0,
        Small = 1,
        SMALL = Small,
        eSmallAperture = Small,
        Medium = 2,
        MEDIUM = Medium,
        eMediumAperture = Medium,
        LARGE = 3,
        DP = 4,
        eExtraLargeAperture = DP,
        Square = 5,
        Strip = Square,
    }
}
