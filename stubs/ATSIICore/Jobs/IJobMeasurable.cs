// Replacement for the maker's ATSIICore.Jobs.IJobMeasurable, written from this program's calls.
namespace ATSIICore.Jobs
{
    /// <summary>
    /// Whether the loaded job can be measured, and whether a profile can be measured for it.
    /// </summary>
    public interface IJobMeasurable
    {
        bool IsJobMeasurable();
        bool IsProfileMeasurable();
    }
}
