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
        /// Checks against the job the monitor knows (the ZoneControl and Capricorn monitors).
        /// </summary>
        bool CheckIfPaperInfoAvailable();

        /// <summary>
        /// Checks against that job and the inks it uses (the scanning instrument and the auto
        /// scanner).
        /// </summary>
        bool CheckIfPaperInfoAvailable(Job job, Ink[] inks);
    }
}
