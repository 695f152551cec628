// Replacement for the maker's ATSIICore.Sheets.IJobSheetSide, written from this program's calls.
namespace ATSIICore.Sheets
{
    /// <summary>The sides of a job: whether it is perfecting, which side is current, switching sides.</summary>
    public interface IJobSheetSide
    {
        bool IsPerfecting();
        bool IsSheetFront();
        void ToggleSheetFrontBack();
    }
}
