// Replacement for the maker's ATSIICore.JobUpdater.PageDownDelegate, written from this program's calls.
namespace ATSIICore.JobUpdater
{
    /// <summary>Told when the user pages down.</summary>
    public delegate void PageDownDelegate();
}
