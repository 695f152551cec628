using ATSII.UI;

namespace ATSII
{
    /// <summary>
    /// mock that always performs the deletion, rename
    /// </summary>
    class RenameDeleteHandlerMock : IRenameDeleteHandler
    {
        /// <summary>
        /// gets the user confirmation to delete the project
        /// </summary>
        public bool HandleDeleteProject(string projectName)
        {
            // Always confirms, so callers go straight to deleting the project without any prompt.
            return true;    
        }

        /// <summary>
        /// true if project rename was selected by the user
        /// </summary>
        public bool IsProjectRenameSelected
        {
            // Plain stored flag; nothing in this class sets it, so it stays false unless a caller
            // assigns it.
            get;
            set;
        }

        /// <summary>
        /// Implements the rename a project
        /// </summary>
        /// <returns>always an empty string</returns>
        public string HandleRenameProject(string projectName, string newProjectName)
        {
            // Nothing is renamed here; callers get an empty string back whatever names are passed
            // in.
            return ""; 
        }

        /// <summary>
        /// gets the user confirmation to delete the job
        /// </summary>
        public bool HandleDeleteJob(string strProject, string strJob)
        {
            // Always confirms, so callers delete the job without any prompt.
            return true;            
        }

        /// <summary>
        /// true if job rename was selected by the user
        /// </summary>
        public bool IsJobRenameSelected
        {
            get;
            set;
        }

        /// <summary>
        /// Implements the rename a job
        /// </summary>
        /// <param name="strProject">project name</param>
        /// <param name="strJob">the job being renamed</param>
        /// <param name="newJobName">new job name</param>
        /// <returns>always true</returns>
        public bool HandleRenameJob(string strProject, string strJob, string newJobName)
        {
            // Reports success without renaming anything, so callers carry on as if the job had
            // been renamed.
            return true;
        }

        /// <summary>
        /// reset the handler
        /// </summary>
        public void Reset(bool projectsShowing, bool jobsShowing)
        {
        }

        /// <summary>
        /// gets the user confirmation to overwrite job / target
        /// </summary>
        public bool HandleOverwrite(string projectName, string jobName, bool allowToOvewriteOpenJob)
        {
            // Overwrite is always accepted, even when allowToOvewriteOpenJob is false.
            return true;
        }

        /// <summary>
        /// Handle duplicate job options
        /// </summary>
        public DuplicateJobOptionsChoices HandleAllDuplicateJobOptions(string projectName, string jobName)
        {
            // Every duplicate job is resolved by overwriting it, so no choice is offered.
            return DuplicateJobOptionsChoices.Overwrite;
        }
    }
}
