// Part of the replacement for the maker's ProxyPort library: the ICC rendering intent a profile's
// default tables are made for.
namespace ProxyPort
{
    public enum mgRenderingIntent
    {
        MG_INTENT_PERCEPTUAL = 0,
        MG_INTENT_RELATIVE_COLORIMETRIC = 1,
        MG_INTENT_SATURATION = 2,
        MG_INTENT_ABSOLUTE_COLORIMETRIC = 3,
    }
}
