// Replacement for the maker's ProxyPort.mgPatchType, written from this program's calls.
namespace ProxyPort
{
    /// <summary>
    /// What the values of a patch are: device colour, 31-band spectral reflectance (400-700 nm),
    /// CIE L*a*b*, L*C*h, densities, or CIE XYZ (absolute, Y of white = 100).
    /// </summary>
    public enum mgPatchType
    {
        mgPatchType_Color = 0,
        MG_ES_31_V2 = 1,
        MG_ES_LAB = 2,
        MG_ES_LCH = 3,
        MG_ES_DENSITY = 4,
        MG_ASIG_100_ABS = 5,
    }
}
