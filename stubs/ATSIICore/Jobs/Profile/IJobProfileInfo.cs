// Replacement for the maker's ATSIICore.Jobs.Profile.IJobProfileInfo, written from this program's calls.
using AlraLio.ColorEnumerations;
using ATSIICore.Profiling;

namespace ATSIICore.Jobs.Profile
{
    /// <summary>
    /// What a job says about the profile measured for it: the target chart, the viewing and
    /// printing environment, the profile options, and the illuminant/observer.
    /// </summary>
    public interface IJobProfileInfo
    {
        ProfilingTargetItem ProfilingTarget { get; set; }
        ProfilingEnvironmentItem ProfilingEnvironment { get; set; }
        ProfilingOptionsItem ProfilingOptions { get; set; }
        EIllumObs GetIllumOBS();
    }
}
