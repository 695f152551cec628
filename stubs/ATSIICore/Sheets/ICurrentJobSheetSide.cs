// Replacement for the maker's ATSIICore.Sheets.ICurrentJobSheetSide, written from this program's calls.
namespace ATSIICore.Sheets
{
    /// <summary>Which side of the sheet the job is on now.</summary>
    public interface ICurrentJobSheetSide
    {
        bool IsSheetFront();
    }
}
