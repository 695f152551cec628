// Replacement for the maker's ATSIICore.Profiling.eProfilingFormat, written from this program's calls.
using System;

namespace ATSIICore.Profiling
{
    /// <summary>
    /// The data a measured profiling target is saved with (flags of ProfilingEnvironmentItem.FileFormat).
    /// </summary>
    [Flags]
    public enum eProfilingFormat : byte
    {
        Spectral = 0x01,
        Lab = 0x02,
        LCH = 0x04,
        XYZ = 0x08,
        CMYK = 0x10,
    }
}
