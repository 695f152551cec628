// Replacement for the maker's ATSIICore.JobUpdater.PageDownDelegate, written from this program's calls.
namespace ATSIICore.JobUpdater
{
    /// <summary>Told whether paging down is possible now (after it changed).</summary>
    public delegate void PageDownDelegate(bool bCanPageDown);
}
