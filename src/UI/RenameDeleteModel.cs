/*
 * Performs project and job rename and delete against the job data source, then reloads the job
 * list's names. Project operations first lock every job in the project and refuse if any is the
 * currently loaded job. Whether a job is open is tested by briefly taking and releasing its lock.
 */
using System;
using System.Text;

using ATSIICore;
using ATSIICore.Jobs;
using ATSIICore.JobList;

namespace ATSII.UI
{
	public class RenameDeleteModel : IRenameDeleteModel
	{
		private readonly JobListFromDB _jobList;
		private readonly IJobDataSource _jobDataSource;
		private readonly IJobInfo _currentLoadedJob;

		public RenameDeleteModel(JobListFromDB jobList, IJobDataSource jobDataSource, IJobInfo currentLoadedJob)
		{
			_jobList = jobList;
			_jobDataSource = jobDataSource;
			_currentLoadedJob = currentLoadedJob;
		}

		public bool DeleteProject(string projectName)
		{
			// Deleted jobs are not unlocked.
			return LockAllAndDoAction(projectName, delegate(int[] ids)
			{
				for (int i = 0; i < ids.Length; ++i)
				{
					_jobDataSource.DeleteJob(ids[i]);
				}

				_jobList.ReloadProjectsAndJobNames();
			});
		}

		private delegate void LockActionDelegate(int[] ids);

		/// <summary>
		/// Returns false without locking when the loaded job belongs to the project. Locks are
		/// taken in order, and on the first failure only those already taken are released. For
		/// example, with 3 jobs where the second lock fails, i is 1 and only the first job is
		/// unlocked. The action runs only after all locks succeed.
		/// </summary>
		private bool LockAllAndDoAction(string projectName, LockActionDelegate del)
		{
			int loadedJobId = _currentLoadedJob.GetJobID();
			int[] jobIDs = _jobList.GetJobIDsForProjectName(projectName);
			foreach (int id in jobIDs)
			{
				if (loadedJobId == id)
				{
					return false;
				}
			}

			int i;
			for (i = 0; i < jobIDs.Length; i++)
			{
				if (!LockJob(jobIDs[i]))
				{
					break;
				}
			}
			bool success = (i == jobIDs.Length);
			if (success)
			{
				del(jobIDs);
			}
			else
			{
				for (int j = 0; j < i; ++j)
				{
                    _jobDataSource.UnlockJob(jobIDs[j]);
				}
			}

			return success;
		}

		public bool RenameProject(string projectName, string newProjectName)
		{
			return LockAllAndDoAction(projectName, delegate(int[] ids)
			{
				// Unlike delete, rename releases every lock after renaming.
				_jobDataSource.RenameProject(projectName, newProjectName);
				for (int i = 0; i < ids.Length; ++i)
				{
					_jobDataSource.UnlockJob(ids[i]);
				}

				_jobList.ReloadProjectsAndJobNames();
			});
		}

		public string GetFirstDupeJobNameBetweenProjects(string projectName1, string projectName2)
		{
			return _jobList.GetFirstDupeJobNameBetweenProjects(projectName1, projectName2);
		}

		/// <summary>
		/// Any exception from LockJob is reported as false, so callers cannot tell why locking
		/// failed.
		/// </summary>
		private bool LockJob(int jobId)
		{
			try
			{
				_jobDataSource.LockJob(jobId);
				return true;
			}
			catch
			{
				return false;
			}
		}

		public void DeleteJob(string projectName, string jobName)
		{
			int jobId = _jobList.GetJobIDForJobName(jobName, projectName);
			// Both DeleteJob and RenameJob throw a localized exception when GetScorecardServerLock
			// reports true, before changing anything.
			if (_jobDataSource.GetScorecardServerLock(jobId))
			{
				throw new Exception(ResourceBundleATSIICore.GetResourceBundle().GetString("JobLockedBySCS"));
			}
			_jobDataSource.DeleteJob(jobId);
			_jobList.ReloadProjectsAndJobNames();
		}

		public void RenameJob(string projectName, string jobName, string newJobName)
		{
			int jobId = _jobList.GetJobIDForJobName(jobName, projectName);
			if (_jobDataSource.GetScorecardServerLock(jobId))
			{
				throw new Exception(ResourceBundleATSIICore.GetResourceBundle().GetString("JobLockedBySCS"));
			}
			_jobDataSource.RenameJob(jobId, newJobName);
			_jobList.ReloadProjectsAndJobNames();
		}

		public bool DoesJobNameExist(string projectName, string jobName)
		{
			return _jobList.DoesJobNameExist(jobName, projectName);
		}

		public string GetCurrentProjectName()
		{
			return _currentLoadedJob.GetProjectName();
		}

		public string GetCurrentJobName()
		{
			return _currentLoadedJob.GetJobName();
		}

		/// <summary>
		/// Reports open when checkWhetherIsCurrentOpenJob is set and the id matches the loaded job,
		/// or when the job cannot be locked. A successful probe lock is released at once.
		/// </summary>
		public bool IsJobCurrentlyOpen(string projectName, string jobName, bool checkWhetherIsCurrentOpenJob)
		{
			int jobId = _jobList.GetJobIDForJobName(jobName, projectName);
			if (checkWhetherIsCurrentOpenJob && _currentLoadedJob.GetJobID() == jobId)
			{
				return true;
			}

			if (LockJob(jobId))
			{
				_jobDataSource.UnlockJob(jobId);
				return false;
			}
			return true;
		}
	}
}
