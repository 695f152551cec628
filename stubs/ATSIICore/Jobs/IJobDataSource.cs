// Replacement for the maker's ATSIICore.Jobs.IJobDataSource, written from this program's calls.
namespace ATSIICore.Jobs
{
    /// <summary>
    /// Job records in the data store: locks, scorecard lock, polarized mode, rename and delete.
    /// </summary>
    public interface IJobDataSource
    {
        void LockJob(int jobID);
        void UnlockJob(int jobID);
        void DeleteJob(int jobID);
        bool GetScorecardServerLock(int jobID);
        void RenameJob(int jobID, string newJobName);
        void RenameProject(string projectName, string newProjectName);
        void SetPolarizedModeForAJob(int jobID, bool bIsPolarized);
    }
}
