// Replacement for the maker's ATSIICore.Sheets.IDeleteSheetModel, written from this program's calls.
using AlraLio.Utility;

namespace ATSIICore.Sheets
{
    /// <summary>Deletes the last sheet and tells listeners when a delete is over.</summary>
    public interface IDeleteSheetModel
    {
        void DeleteLastSheet();
        void AddDeleteSheetEndListener(GenericEventHandler eventHandler);
    }
}
