/*
 * Job commands driven by a job definition and forwarded to the job manager. Loading a new job and
 * loading a run-again job both first delete any job with the target project and job name, closing
 * it if it is open, so the new job replaces it.
 */
using ATSII.JobLoading;
using System;

namespace ATSII.PELTETIX
{
    public class SolrerexActions : ISolrerexActions
    {
        private readonly IJobManager _jobManager;
        private readonly IJobLoaderFromSolrerexFile _jobLoader;
        private readonly IJobLoaderFromSolrerexFileAdapterFactory _jobLoaderFromSolrerexFileAdapterFactory;

        public SolrerexActions(
            IJobManager jobManager,
            IJobLoaderFromSolrerexFile jobLoader,
            IJobLoaderFromSolrerexFileAdapterFactory jobLoaderFromSolrerexFileAdapterFactory)
        {
            _jobLoader = jobLoader;
            _jobLoaderFromSolrerexFileAdapterFactory = jobLoaderFromSolrerexFileAdapterFactory;
            _jobManager = jobManager;
        }

        public void LoadNewJob(IJobDefinition jobDefinition, string path)
        {
            DeleteExistingJob(jobDefinition);
            // The adapter carries the definition. The path goes to the job manager, but the
            // adapter does not read it.
            var factory = _jobLoaderFromSolrerexFileAdapterFactory.Create(_jobLoader, jobDefinition);
            _jobManager.LoadNewJobFromFile(factory, path, null, null);
        }

        public void OpenJob(IJobDefinition jobDefinition)
        {
            _jobManager.LoadExistingJob(jobDefinition.GetProjectName(), jobDefinition.GetJobName());
        }

        public void LoadRunAgainJob(IJobDefinition jobDefinition)
        {
            // Names are compared without regard to case. The check comes before DeleteExistingJob
            // because, with equal names, that call would delete the very job that is to be run
            // again.
            if (jobDefinition.GetProjectNameToRunAgain().ToLower().Equals(jobDefinition.GetProjectName().ToLower()) && jobDefinition.GetJobNameToRunAgain().ToLower().Equals(jobDefinition.GetJobName().ToLower()))
            {
                throw new System.ApplicationException(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("The re-order job name can't be the same as the original job name."));
            }
            DeleteExistingJob(jobDefinition);
            _jobManager.LoadRunAgainJob(jobDefinition.GetProjectNameToRunAgain(), jobDefinition.GetJobNameToRunAgain(), jobDefinition.GetProjectName(), jobDefinition.GetJobName());
        }

        public void CloseJob()
        {
            _jobManager.CloseJob();
        }

        public void CloseAndDeleteJob()
        {
            // Closes the current job if it is open and then deletes it, by the same route the
            // loads use.
            DeleteExistingJob(_jobManager.GetCurrentProjectName(), _jobManager.GetCurrentJobName());
        }

        private void DeleteExistingJob(IJobDefinition jobDefinition)
        {
            DeleteExistingJob(jobDefinition.GetProjectName(), jobDefinition.GetJobName());
        }

        private void DeleteExistingJob(string strProjectName, string strJobName)
        {
            // Nothing happens for a job that does not exist, and an open job is closed before it
            // is deleted.
            if (_jobManager.DoesJobExist(strProjectName, strJobName))
            {
                if (_jobManager.IsJobCurrentlyOpen(strProjectName, strJobName))
                {
                    _jobManager.CloseJob();
                }
                _jobManager.DeleteJob(strProjectName, strJobName);
            }
        }
    }
}
