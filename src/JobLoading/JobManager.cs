/*
 * Front for job handling. The three load paths go to the job chooser business logic, then notify
 * the main form and raise JobLoaded. Close, existence checks, open checks, delete and current-name
 * queries pass straight to the job container loader or the rename/delete model. The business logic
 * is not given to the constructor but arrives later through OnJobChooserBusinessLogicCreated, so
 * any load called before that throws NullReferenceException.
 */
using ATSII.UI;
using AlraLio.Utility;

namespace ATSII.JobLoading
{
    public class JobManager : IJobManager
    {
        /// <summary>
        /// Null until OnJobChooserBusinessLogicCreated is called, and each later call replaces it.
        /// </summary>
        private JobChooserBusinessLogic m_jobChooserBusinessLogic = null;
        private readonly IMainFrmJobLoaded m_jobLoaded;
        private readonly IJobContainerLoader m_jobContainerLoader;
        private readonly IRenameDeleteModel m_renameDeleteModel;

        /// <summary>
        /// Raised after each load returns, once the main form has been notified. It is not raised
        /// when the load throws, because the exception leaves the method first.
        /// </summary>
        public event GenericEventHandler JobLoaded;


        public JobManager(IMainFrmJobLoaded jobLoaded, IJobContainerLoader jobContainerLoader, IRenameDeleteModel renameDeleteModel)
        {
            m_jobLoaded = jobLoaded;
            m_jobContainerLoader = jobContainerLoader;
            m_renameDeleteModel = renameDeleteModel;
        }

        public void OnJobChooserBusinessLogicCreated(JobChooserBusinessLogic jobChooserBusinessLogic)
        {
            m_jobChooserBusinessLogic = jobChooserBusinessLogic;
        }

        public void LoadNewJobFromFile(JobLoaderFromFile jobLoader, string strJobFileName, string strProjectName, string strNewJobName)
        {
            m_jobChooserBusinessLogic.LoadJobFromFile(jobLoader, strJobFileName, strProjectName, strNewJobName);
            // The main form is told before JobLoaded subscribers, so handlers run after it has
            // been notified.
            m_jobLoaded.JobLoaded();
            GenericEventHandlerHelper.FireEvent(JobLoaded);
        }

        public void LoadExistingJob(string strProjectName, string strJobName)
        {
            m_jobChooserBusinessLogic.LoadExistingJob(strProjectName, strJobName);
            m_jobLoaded.JobLoaded();
            GenericEventHandlerHelper.FireEvent(JobLoaded);
        }

        public void LoadRunAgainJob(string strProjectNameToRunAgain, string strJobNameToRunAgain, string strProjectName, string strJobName)
        {
            m_jobChooserBusinessLogic.LoadRunAgainJob(strProjectNameToRunAgain, strJobNameToRunAgain, strProjectName, strJobName);
            m_jobLoaded.JobLoaded();
            GenericEventHandlerHelper.FireEvent(JobLoaded);
        }

        public void CloseJob()
        {
            // Closing loads an empty job in place of the current one.
            m_jobContainerLoader.LoadEmptyJob();
        }

        public bool IsJobCurrentlyOpen(string strProjectName, string strJobName)
        {
            return m_renameDeleteModel.IsJobCurrentlyOpen(strProjectName, strJobName, true);
        }

        public bool DoesJobExist(string strProjectName, string strJobName)
        {
            return m_renameDeleteModel.DoesJobNameExist(strProjectName, strJobName);
        }

        public void DeleteJob(string strProjectName, string strJobName)
        {
            m_renameDeleteModel.DeleteJob(strProjectName, strJobName);
        }

        public string GetCurrentJobName()
        {
            return m_renameDeleteModel.GetCurrentJobName();
        }


        public string GetCurrentProjectName()
        {
            return m_renameDeleteModel.GetCurrentProjectName();
        }

    }
}
