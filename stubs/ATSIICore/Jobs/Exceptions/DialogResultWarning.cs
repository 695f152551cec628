// Replacement for the maker's ATSIICore.Jobs.Exceptions.DialogResultWarning, written from this program's calls.
namespace ATSIICore.Jobs.Exceptions
{
    /// <summary>
    /// The answer to the warning shown before job settings are saved: save (Ok/Yes), save and go
    /// on to the targets (Retry/YesUse), or close without saving (Cancel/NoThanks). The press and
    /// inks dialog and the sheet info dialog name the same three answers differently.
    /// </summary>
    public enum DialogResultWarning
    {
        Cancel = 0,
        NoThanks = Cancel,
        Ok = 1,
        Yes = Ok,
        Retry = 2,
        YesUse = Retry,
    }
}
