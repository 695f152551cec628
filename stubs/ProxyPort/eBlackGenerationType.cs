// Replacement for the maker's eBlackGenerationType, written from this program's calls: how black
// is generated in a CMYK profile (ProfileGenerator converts the amount for SELECTIVE).
namespace ProxyPort
{
    public enum eBlackGenerationType
    {
        GCR = 0,
        SELECTIVE = 1,
    }
}
