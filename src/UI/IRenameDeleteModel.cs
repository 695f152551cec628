/*
 * Performs the stored project and job operations behind rename and delete. It also answers queries
 * on open jobs, duplicate job names across two projects, and the current project and job. Project
 * operations return a bool, while job operations return nothing.
 */
namespace ATSII.UI
{
    public interface IRenameDeleteModel
    {
        bool DeleteProject(string projectName);
        bool RenameProject(string projectName, string newProjectName);

        void DeleteJob(string projectName, string jobName);
        void RenameJob(string projectName, string jobName, string newJobName);
        bool IsJobCurrentlyOpen(string projectName, string jobName, bool checkWhetherIsCurrentOpenJob);

        string GetFirstDupeJobNameBetweenProjects(string projectName1, string projectName2);
        bool DoesJobNameExist(string projectName, string jobName);
        string GetCurrentProjectName();
        string GetCurrentJobName();
    }
}
