// Replacement for the maker's ATSIICore.Util.IRunToNumbersOptions, written from this program's calls.
namespace ATSIICore.Util
{
    /// <summary>
    /// Settings that restrict what the press operator may do (run to numbers).
    /// </summary>
    public interface IRunToNumbersOptions
    {
        bool IsDisplayPerfectingInTopBarEnabled();
        bool IsMakeReadyModeDisabled();
        bool IsManageKeysPasswordProtected();
        bool IsModifyTargetsPasswordProtected();
        bool IsRunAgainJobButtonHidden();
        bool IsWideTolerancesDisplayDisabled();
        bool ManageKeysApplyToExistingScansDefaultValue { get; }
    }
}
