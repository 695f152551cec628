// P7: a replacement for the maker's type, written from this program's calls (skeleton; P7 fills it in).
namespace ProxyPort
{
    public enum mgPatchType
    {
        MG_ASIG_100_ABS,
        MG_ES_31_V2,
        MG_ES_DENSITY,
        MG_ES_LAB,
        MG_ES_LCH,
        mgPatchType_Color,
    }
}
