// P4: a replacement for the maker's type, written from this program's calls (skeleton; P4 fills it in).
namespace ATSIICore.Targets
{
    public enum EGrayBalanceType
    {
        A,
        B,
        CHROMA,
        DENSITY,
        HUE,
        L,
        NEUTRAL_INK_DEVIATION,
        Saturation,
    }
}
