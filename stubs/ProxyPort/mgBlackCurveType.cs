// Part of the replacement for the maker's ProxyPort library: how early black takes over from the
// three colours in a CMYK profile (a custom curve is given by points).
namespace ProxyPort
{
    public enum mgBlackCurveType
    {
        MG_BLACK_LIGHT = 0,
        MG_BLACK_MEDIUM = 1,
        MG_BLACK_HEAVY = 2,
        MG_BLACK_MAXIMUM = 3,
        MG_BLACK_CUSTOM = 4,
    }
}
