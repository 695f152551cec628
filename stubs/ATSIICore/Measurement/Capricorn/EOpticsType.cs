// Replacement for the maker's ATSIICore.Measurement.Capricorn.EOpticsType, written from this program's calls.
namespace ATSIICore.Measurement.Capricorn
{
    /// <summary>
    /// The optics of the instrument: scattered light only (SCI), or with a polarizing filter as
    /// well (full optics, a polarized densitometer). The spellings of one kind share a value.
    /// </summary>
    public enum EOpticsType
    {
        ONLY_SCATTERED_LIGHT = 1,
        SCI = ONLY_SCATTERED_LIGHT,
        FULL = 2,
        SCI_Pol = FULL,
        PolarizedDensitometer = FULL,
    }
}
