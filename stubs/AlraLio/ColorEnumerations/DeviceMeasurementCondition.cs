// P2: a replacement for the maker's type, written from this program's calls (skeleton; P2 fills it in).
namespace AlraLio.ColorEnumerations
{
    public enum DeviceMeasurementCondition
    {
        Abs,
        DMC_None,
        DensityStandardT,
        M0,
        M0Device,
        M1,
        M1Device,
        M2,
        M3,
        M3Device,
        P,
        PolarizedDIN,
        Running,
        UV_EXCLUDED,
        Undefined,
        Unknown,
        UnknownCondition,
        Unpolarized,
        eDMCMStatusNone,
        mtDensityUnfiltered,
    }
}
