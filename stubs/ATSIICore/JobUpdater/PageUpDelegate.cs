// Replacement for the maker's ATSIICore.JobUpdater.PageUpDelegate, written from this program's calls.
namespace ATSIICore.JobUpdater
{
    /// <summary>Told when the user pages up.</summary>
    public delegate void PageUpDelegate();
}
