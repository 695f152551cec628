// Replacement for the maker's ATSIICore.Sheets.IDeleteSheetModel, written from this program's calls.
namespace ATSIICore.Sheets
{
    /// <summary>
    /// Deletes the job's sheets. (DeleteLastSheet added by P7 for shift to expected; P3 owns this
    /// type.)
    /// </summary>
    public interface IDeleteSheetModel
    {
        void DeleteLastSheet();
    }
}
