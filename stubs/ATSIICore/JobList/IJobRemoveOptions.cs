// Replacement for the maker's ATSIICore.JobList.IJobRemoveOptions, written from this program's calls.
namespace ATSIICore.JobList
{
    /// <summary>Whether jobs may be removed (deleted or renamed) from the job chooser.</summary>
    public interface IJobRemoveOptions
    {
        bool OkToRemoveJob { get; }
    }
}
