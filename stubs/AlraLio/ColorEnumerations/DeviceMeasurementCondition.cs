// Replacement for the maker's AlraLio.ColorEnumerations.DeviceMeasurementCondition, written from this program's calls.
namespace AlraLio.ColorEnumerations
{
    /// <summary>
    /// The instrument's measurement condition (ISO 13655 M0..M3 and the program's other states).
    /// Names of one condition share one value. UV_EXCLUDED is the polarized, UV-cut condition the
    /// receivers read from the M3 spectra, so it shares M3's value.
    /// </summary>
    public enum DeviceMeasurementCondition
    {
        M0 = 0,
        M0Device = M0,
        mtDensityUnfiltered = M0,
        Unpolarized = M0,

        M1 = 1,
        M1Device = M1,

        M2 = 2,

        M3 = 3,
        M3Device = M3,
        P = M3,
        PolarizedDIN = M3,
        UV_EXCLUDED = M3,

        Undefined = 4,
        DMC_None = Undefined,
        Unknown = Undefined,
        UnknownCondition = Undefined,
        eDMCMStatusNone = Undefined,

        // Absolute (not paper relative) densities.
        Abs = 5,
        DensityStandardT = 6,
        // The running-to-numbers target condition.
        Running = 7,
    }
}
