// Replacement for the maker's ATSIICore.OutputGenerator.ETVFStartActivity, written from this program's calls.
namespace ATSIICore.OutputGenerator
{
    /// <summary>
    /// What made the program write a TVF (target values) file. Spellings of one activity share a
    /// value: saving the targets (kTargets, SaveTarTols) and changing one target (ChangeTarget,
    /// Tartols).
    /// </summary>
    public enum ETVFStartActivity
    {
        InitialJobLoad = 0,
        etsaMeasurement = 1,
        MAKE_OK_SHEET = 2,
        MAKE_SELECTED_OK_SHEET = 3,
        SaveTarTols = 4,
        kTargets = SaveTarTols,
        ChangeTarget = 5,
        Tartols = ChangeTarget,
        SpecificKeyTargets = 6,
        SIRetarget = 7,
    }
}
