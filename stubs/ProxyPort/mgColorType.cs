// Part of the replacement for the maker's ProxyPort library: the kind of device values a colour
// holds (CMgColorTools.ColorSpaceToColorType gives it for a colour space).
namespace ProxyPort
{
    public enum mgColorType
    {
        MG_COLORTYPE_GRAY = 0,
        MG_COLORTYPE_RGB = 1,
        MG_COLORTYPE_CMY = 2,
        MG_COLORTYPE_CMYK = 3,
        MG_COLORTYPE_NCLR = 4,
    }
}
