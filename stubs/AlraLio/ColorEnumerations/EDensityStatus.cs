// Replacement for the maker's AlraLio.ColorEnumerations.EDensityStatus, written from this program's calls.
namespace AlraLio.ColorEnumerations
{
    /// <summary>
    /// Densitometric status (the filter set that turns reflectances into densities). Names of one
    /// status share one value; ColorLib.ReflToDensities reads the filter set off the value.
    /// </summary>
    public enum EDensityStatus
    {
        // ISO 5-3 Status T (the ANSI wide band status).
        StatusT = 0,
        T = StatusT,
        ANSIT = StatusT,
        ISO_T = StatusT,
        STATUSTYPE_T = StatusT,
        cDensityStatus_T = StatusT,
        dsT = StatusT,
        eDensityStatusT = StatusT,
        eStatusT = StatusT,

        // Status E (the European wide band status).
        StatusE = 1,
        E = StatusE,
        Status_E = StatusE,
        E_STATUS_E = StatusE,
        EEight = StatusE,

        // Status A.
        Status_A = 2,
        STATUSA = Status_A,
        EDensityStatusA = Status_A,

        // Status I (narrow band, DIN 16536).
        eDensityStatus_DIN16536 = 3,

        // Further states the program sets or compares.
        StatusAT = 4,
        EABS = 5,
        NDEN = 6,
        Polarized = 7,
        Unpolarized = 8,
        Empty = 9,
        Unknown = 10,
        DEFAULT = 11,
    }
}
