// Replacement for the maker's ATSIICore.Sheets.IOkSheetBusinessLogic, written from this program's calls.
namespace ATSIICore.Sheets
{
    /// <summary>What happens to the targets when the current sheet becomes, or stops being, the OK sheet.</summary>
    public interface IOkSheetBusinessLogic
    {
        void SetCurrentSheetAsOKSheet();
        void OKSheetDeleted();
    }
}
