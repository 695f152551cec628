// Replacement for the maker's ATSIICore.Jobs.IJobInkWellsTracker, written from this program's calls.
using ATSIICore.Inks;

namespace ATSIICore.Jobs
{
    /// <summary>
    /// The ink wells of the current side and the on/off status of their keys.
    /// </summary>
    public interface IJobInkWellsTracker
    {
        InkWellsInterface GetInkWellsInterface();
        InkWellKeyStatusTracker GetInkWellKeyStatusTracker();
    }
}
