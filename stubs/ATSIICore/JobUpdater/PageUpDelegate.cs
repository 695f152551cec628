// Replacement for the maker's ATSIICore.JobUpdater.PageUpDelegate, written from this program's calls.
namespace ATSIICore.JobUpdater
{
    /// <summary>Told whether paging up is possible now (after it changed).</summary>
    public delegate void PageUpDelegate(bool bCanPageUp);
}
