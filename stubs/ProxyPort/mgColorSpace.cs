// Replacement for the maker's ProxyPort.mgColorSpace, written from this program's calls.
namespace ProxyPort
{
    /// <summary>
    /// The colour space of a printing condition a profile is made for.
    /// </summary>
    public enum mgColorSpace
    {
        MG_CS_GRAY = 0,
        MG_CS_RGB = 1,
        MG_CS_CMY = 2,
        MG_CS_CMYK = 3,
        MG_CS_5CLR = 4,
        MG_CS_6CLR = 5,
        MG_CS_7CLR = 6,
        MG_CS_8CLR = 7,
    }
}
