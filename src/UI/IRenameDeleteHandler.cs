/*
 * Decides delete, rename, overwrite and duplicate-job actions for projects and jobs, and returns
 * each outcome to the caller. Project rename returns a string, while job rename returns a bool.
 * Reset is told whether the project list and the job list are showing.
 */
namespace ATSII.UI
{
    public interface IRenameDeleteHandler
    {
        bool HandleDeleteProject(string projectName);
        bool IsProjectRenameSelected { get; }
        string HandleRenameProject(string projectName, string newProjectName);

        bool HandleDeleteJob(string strProject, string strJob);
        bool IsJobRenameSelected { get; }
        bool HandleRenameJob(string strProject, string strJob, string newJobName);

        void Reset(bool projectsShowing, bool jobsShowing);

        bool HandleOverwrite(string projectName, string jobName, bool allowToOvewriteOpenJob);

        DuplicateJobOptionsChoices HandleAllDuplicateJobOptions(string projectName, string jobName);
    }
}
