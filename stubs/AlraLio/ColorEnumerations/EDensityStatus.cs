// P2: a replacement for the maker's type, written from this program's calls (skeleton; P2 fills it in).
namespace AlraLio.ColorEnumerations
{
    public enum EDensityStatus
    {
        ANSIT,
        DEFAULT,
        E,
        EABS,
        EDensityStatusA,
        EEight,
        E_STATUS_E,
        Empty,
        ISO_T,
        NDEN,
        Polarized,
        STATUSA,
        STATUSTYPE_T,
        StatusAT,
        StatusE,
        StatusT,
        Status_A,
        Status_E,
        T,
        Unknown,
        Unpolarized,
        cDensityStatus_T,
        dsT,
        eDensityStatusT,
        eDensityStatus_DIN16536,
        eStatusT,
    }
}
