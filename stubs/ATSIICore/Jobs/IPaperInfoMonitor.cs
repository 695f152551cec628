// Replacement for the maker's ATSIICore.Jobs.IPaperInfoMonitor, written from this program's calls.
using ATSIICore.Inks;

namespace ATSIICore.Jobs
{
    /// <summary>
    /// Checks, before a scan, that paper information is there, and measures it when it is not.
    /// </summary>
    public interface IPaperInfoMonitor
    {
        bool CheckIfPaperInfoAvailable();
        bool CheckIfPaperInfoAvailable(Job job, Ink[] inks);
    }
}
