// Replacement for the maker's ATSIICore.Jobs.IJobInfo, written from this program's calls.
using AlraLio.ColorEnumerations;
using ATSIICore.Targets;

namespace ATSIICore.Jobs
{
    /// <summary>
    /// Names, id and side standard of the loaded job, as the top bar and the job dialogs read them
    /// (the id through IJobInfoDB, which the callers also cast it to).
    /// </summary>
    public interface IJobInfo : IJobInfoDB
    {
        string GetJobName();
        string GetProjectName();
        EStandardType CurrentSideStandardType { get; }
        ECalSpaceType GetCalibrationSpaceType();
        bool IsPolarized { get; }
        bool IsG7SubstrateCompJob { get; }
        bool IsNetProfilerJob { get; }
        bool IsRealPantoneLiveJob { get; }
    }
}
