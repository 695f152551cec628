// Replacement for the maker's ATSIICore.Sheets.ISheetModeState, written from this program's calls.
namespace ATSIICore.Sheets
{
    /// <summary>The sheet-state mode (make-ready or production) and the switch to production.</summary>
    public interface ISheetModeState
    {
        ESheetState GetCurrentMode();
        void SetCurrentModeAsProduction();
    }
}
