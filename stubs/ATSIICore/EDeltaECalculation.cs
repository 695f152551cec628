// P3: a replacement for the maker's type, written from this program's calls (skeleton; P3 fills it in).
namespace ATSIICore
{
    public enum EDeltaECalculation
    {
        CIE1994,
        CIE2000,
        CIE76,
        CIEde2000,
        DELTA_E_00,
        DELTA_E_CMC_1_1,
        DELTA_E_CMC_2_1,
        DeltaE00,
        DeltaE2000,
        DeltaECMC,
        Eab76,
        UNDEFINED,
        USE_CIE76_UNLESS_WITHIN_5_TO_10_PERCENT,
        eDeltaECalculationTwoDE,
    }
}
