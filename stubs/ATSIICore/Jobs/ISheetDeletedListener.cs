// Replacement for the maker's ATSIICore.Jobs.ISheetDeletedListener, written from this program's calls.
namespace ATSIICore.Jobs
{
    public interface ISheetDeletedListener
    {
        void OnSheetDeleted(int sheetNumber);
    }
}
