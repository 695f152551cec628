/*
 * Opens, closes and deletes jobs identified by project and job name. A job can be loaded from a
 * file, as an existing job, or as a copy of an earlier job run again. JobLoaded is exposed as an
 * event, and IsJobCurrentlyOpen and DoesJobExist let callers test names before loading or
 * deleting.
 */
using AlraLio.Utility;

namespace ATSII.JobLoading
{
	public interface IJobManager
	{
		event GenericEventHandler JobLoaded;
		void OnJobChooserBusinessLogicCreated(JobChooserBusinessLogic jobChooserBusinessLogic);
		void LoadNewJobFromFile(JobLoaderFromFile jobLoader, string strJobFileName, string strProjectName, string strNewJobName);
		void LoadExistingJob(string strProjectName, string strJobName);
		void LoadRunAgainJob(string strProjectNameToRunAgain, string strJobNameToRunAgain, string strProjectName, string strJobName);
		void CloseJob();

		bool IsJobCurrentlyOpen(string strProjectName, string strJobName);
		bool DoesJobExist(string strProjectName, string strJobName);
		void DeleteJob(string strProjectName, string strJobName);
		string GetCurrentJobName();
		string GetCurrentProjectName();
	}
}
