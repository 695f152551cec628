// Replacement for the maker's ATSIICore.EDeltaECalculation, written from this program's calls.
namespace ATSIICore
{
    /// <summary>The ΔE formula a job scores colour with; spellings of one formula share a value.</summary>
    public enum EDeltaECalculation
    {
        UNDEFINED = 0,
        CIE76 = 1,
        Eab76 = 1,
        CIE1994 = 2,
        CIE2000 = 3,
        CIEde2000 = 3,
        DELTA_E_00 = 3,
        DeltaE00 = 3,
        DeltaE2000 = 3,
        DeltaECMC = 4,
        DELTA_E_CMC_2_1 = 4,
        DELTA_E_CMC_1_1 = 5,
        USE_CIE76_UNLESS_WITHIN_5_TO_10_PERCENT = 6,
        eDeltaECalculationTwoDE = 7,
    }
}
