// Replacement for the maker's ATSIICore.Jobs.IPaperInfoMonitor, written from this program's calls.
using ATSIICore.Inks;

namespace ATSIICore.Jobs
{
    /// <summary>
    /// Checks, before a scan, that paper information is there, and measures it when it is not.
    /// </summary>
    public interface IPaperInfoMonitor
    {
        /// <summary>
        /// Without a job, the monitor checks against the job it knows; with one, against that job
        /// and the inks it uses.
        /// </summary>
        bool CheckIfPaperInfoAvailable(Job job = null, Ink[] inks = null);
    }
}
