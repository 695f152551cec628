// Replacement for the maker's ATSIICore.Sheets.IJobSheetInfo, written from this program's calls.
namespace ATSIICore.Sheets
{
    /// <summary>The sheets of the open job and the controller that steps through them.</summary>
    public interface IJobSheetInfo
    {
        IteratorLoaderController SheetController { get; }
        ISheetsModel SheetsModel { get; }
    }
}
