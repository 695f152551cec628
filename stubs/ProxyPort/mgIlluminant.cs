// Part of the replacement for the maker's ProxyPort library: the CIE illuminant colours are
// worked out under.
namespace ProxyPort
{
    public enum mgIlluminant
    {
        MG_ILLUM_D50 = 0,
        MG_ILLUM_D65 = 1,
        MG_ILLUM_D75 = 2,
        MG_ILLUM_A = 3,
        MG_ILLUM_C = 4,
        MG_ILLUM_F2 = 5,
        MG_ILLUM_F7 = 6,
        MG_ILLUM_F11 = 7,
        MG_ILLUM_F12 = 8,
    }
}
