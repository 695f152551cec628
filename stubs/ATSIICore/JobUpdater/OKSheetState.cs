// Replacement for the maker's ATSIICore.JobUpdater.OKSheetState, written from this program's calls.
namespace ATSIICore.JobUpdater
{
    /// <summary>The OK-sheet state a tolerance consults (whether an OK sheet was set).</summary>
    public class OKSheetState
    {
        public OKSheetState()
        {
        }
    }
}
