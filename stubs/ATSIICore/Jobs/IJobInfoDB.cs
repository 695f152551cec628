// Replacement for the maker's ATSIICore.Jobs.IJobInfoDB, written from this program's calls.
namespace ATSIICore.Jobs
{
    /// <summary>
    /// The database id of a job.
    /// </summary>
    public interface IJobInfoDB
    {
        int GetJobID();
    }
}
