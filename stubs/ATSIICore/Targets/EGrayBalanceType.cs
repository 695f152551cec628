// Replacement for the maker's ATSIICore.Targets.EGrayBalanceType, written from this program's calls.
namespace ATSIICore.Targets
{
    /// <summary>
    /// One of the values a gray balance patch is scored on. The OK sheet names them by what they
    /// score (density, chroma, hue, neutral ink deviation); the attribute generator by where they
    /// sit in the gray balance values (L*, saturation, a*, b*), so each of the first four is a
    /// spelling of one of the last four.
    /// </summary>
    public enum EGrayBalanceType
    {
        Saturation = 0,
        A = 1,
        B = 2,
        L = 3,
        CHROMA = Saturation,
        HUE = A,
        NEUTRAL_INK_DEVIATION = B,
        DENSITY = L,
    }
}
