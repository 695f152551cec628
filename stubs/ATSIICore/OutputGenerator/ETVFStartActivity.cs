// P5: a replacement for the maker's type, written from this program's calls (skeleton; P5 fills it in).
namespace ATSIICore.OutputGenerator
{
    public enum ETVFStartActivity
    {
        ChangeTarget,
        InitialJobLoad,
        MAKE_OK_SHEET,
        MAKE_SELECTED_OK_SHEET,
        SIRetarget,
        SaveTarTols,
        SpecificKeyTargets,
        Tartols,
        etsaMeasurement,
        kTargets,
    }
}
