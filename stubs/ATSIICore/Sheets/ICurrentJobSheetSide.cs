// P3: a replacement for the maker's type, written from this program's calls (skeleton; P3 fills it in).
namespace ATSIICore.Sheets
{
    /// <summary>
    /// Whether the front is the side shown now. (Member added by P4: WideToleranceUpdater reads it
    /// from the job; P3 owns this type.)
    /// </summary>
    public interface ICurrentJobSheetSide
    {
        bool IsSheetFront();
    }
}
