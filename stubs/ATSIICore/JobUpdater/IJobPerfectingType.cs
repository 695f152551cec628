// Replacement for the maker's ATSIICore.JobUpdater.IJobPerfectingType, written from this program's calls.
namespace ATSIICore.JobUpdater
{
    /// <summary>A job seen as single-sided or perfecting (the job itself).</summary>
    public interface IJobPerfectingType
    {
    }
}
