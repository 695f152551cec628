// P3: a replacement for the maker's type, written from this program's calls (skeleton; P3 fills it in).
namespace ATSIICore.Sheets
{
    /// <summary>
    /// The sheet side a job shows now. (Members added by P4 for Job and TarTolsWrapper; P3 owns
    /// this type.)
    /// </summary>
    public interface IJobSheetSide
    {
        bool IsSheetFront();
        bool IsPerfecting();
        void ToggleSheetFrontBack();
    }
}
