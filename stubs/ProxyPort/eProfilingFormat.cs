// Part of the replacement for the maker's ProxyPort library: the columns a measured profiling
// chart is saved with, as bits of ProfilingEnvironmentItem.FileFormat.
namespace ProxyPort
{
    [System.Flags]
    public enum eProfilingFormat : byte
    {
        Spectral = 1,
        Lab = 2,
        LCH = 4,
        CMYK = 8,
        XYZ = 16,
    }
}
