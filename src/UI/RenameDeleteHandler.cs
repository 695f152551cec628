/*
 * Puts project and job lists into rename/delete modes and carries out those operations with
 * confirmations and error popups. Four flags track which mode is active. The rename and delete
 * flags of each list are mutually exclusive, and each change is mirrored to the view's highlights.
 * The Handle methods act only when the caller passes an item. They return whether the handler
 * consumed the action, or the resulting name. Model operations that may take long run through a
 * wait dialog.
 */
using System.Text;
using System.Windows.Forms;
using ATSIICore;
using ATSIICore.JobList;
using ATSIICore.Util;

using GenericGUI;
using AlraLio.Localization;

namespace ATSII.UI
{
	public class RenameDeleteHandler : IRenameDeleteHandler
	{
		private readonly IRenameDeleteView _view;
		private readonly IRenameDeleteModel _model;
		private readonly IJobRemoveOptions _jobRemoveOptions;

		private readonly ShowerWaitDialog _shower;
		private readonly DuplicateJobOptionsPromptShower _duplicateJobOptionsPromptShower;

		/// <summary>
		/// Last visibility applied by Reset; used to react only to changes.
		/// </summary>
		private bool _projectsShowing;
		private bool _jobsShowing;

		private bool _jobRenameSelected;
		private bool _jobDeleteSelected;

		private bool _projectRenameSelected;
		private bool _projectDeleteSelected;

		public RenameDeleteHandler(IRenameDeleteView view, IRenameDeleteModel model, IJobRemoveOptions jobRemoveOptions, ShowerWaitDialog shower, DuplicateJobOptionsPromptShower duplicateJobOptionsPromptShower)
		{
			_view = view;
			_model = model;
			_jobRemoveOptions = jobRemoveOptions;
			_shower = shower;
			_duplicateJobOptionsPromptShower = duplicateJobOptionsPromptShower;
			_view.ProjectDeleteSelected += OnProjectDeleteSelected;
			_view.ProjectRenameSelected += OnProjectRenameSelected;

			_view.JobDeleteSelected += OnJobDeleteSelected;
			_view.JobRenameSelected += OnJobRenameSelected;
		}

		private void OnJobRenameSelected()
		{
			// Toggles job rename mode. Turning it on clears delete mode, so at most one job mode
			// is active.
			_jobRenameSelected = !_jobRenameSelected;
			_view.JobRenameHighlight = _jobRenameSelected;

			if (_jobDeleteSelected)
			{
				_jobDeleteSelected = false;
				_view.JobDeleteHighlight = _jobDeleteSelected;
			}
		}

		private void OnJobDeleteSelected()
		{
			_jobDeleteSelected = !_jobDeleteSelected;
			_view.JobDeleteHighlight = _jobDeleteSelected;

			if (_jobRenameSelected)
			{
				_jobRenameSelected = false;
				_view.JobRenameHighlight = _jobRenameSelected;
			}
		}

		private void OnProjectRenameSelected()
		{
			// The same mutual exclusion as for jobs, applied to the project flags.
			_projectRenameSelected = !_projectRenameSelected;
			_view.ProjectRenameHighlight = _projectRenameSelected;

			if (_projectDeleteSelected)
			{
				_projectDeleteSelected = false;
				_view.ProjectDeleteHighlight = _projectDeleteSelected;
			}
		}

		private void OnProjectDeleteSelected()
		{
			_projectDeleteSelected = !_projectDeleteSelected;
			_view.ProjectDeleteHighlight = _projectDeleteSelected;

			if (_projectRenameSelected)
			{
				_projectRenameSelected = false;
				_view.ProjectRenameHighlight = _projectRenameSelected;
			}
		}

		/// <summary>
		/// Returns false when delete mode is off, so the caller handles the click normally.
		/// Otherwise returns true, whether the user confirms, cancels or the delete fails.
		/// </summary>
		public bool HandleDeleteProject(string projectName)
		{
			if (!_projectDeleteSelected)
			{
				return false;
			}

			if (_shower.PopupYesNoMessageBox(string.Format(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Are you sure you would like to delete project [{0}]?  This will remove all jobs created within this project."), projectName), ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Confirm Project Delete")))
			{
				bool result = false;

				System.ComponentModel.IContainer container = null;

				// The task writes the captured result, which is read after ShowWaitDialog returns.
				ILongTask longTask = new GenericLongTask(delegate(object values)
				{
					result = _model.DeleteProject(projectName);
				});

				_shower.ShowWaitDialog(
					longTask,
					container,
					ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Deleting Project")
				);

				// Delete mode stays on after a failure, so the user can retry.
				if (result)
				{
					_projectDeleteSelected = false;
					_view.ProjectDeleteHighlight = _projectDeleteSelected;
				}
				else
				{
					_shower.PopupMessageBoxWithTitle(
						string.Format(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("One or more of the jobs contained in project [{0}] is currently in use. Please make sure that no other application is using this any of these jobs, and that the currently active job in PressTool is not contained in this project."), projectName),
						ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Failed to Delete Project")
					);
				}
			}

			return true;
		}

		public bool IsProjectRenameSelected
		{
			get { return _projectRenameSelected; }
		}

		public string HandleRenameProject(string projectName, string newProjectName)
		{
			// Returns the name that should now be shown: the new name on success, otherwise the
			// original.
			if (projectName == newProjectName)
			{
				return projectName;
			}

			AlraLio.Localization.ResourceBundle resourceString = ResourceBundlePressTool.GetResourceBundlePressTool();
			// Case-insensitive comparison. "Alpha" to "ALPHA" skips the duplicate check, since
			// every job would otherwise collide with itself.
			bool differInCaseOnly = string.Compare(projectName, newProjectName, true) == 0;
			if (!differInCaseOnly)
			{
				string duplicateJobName = _model.GetFirstDupeJobNameBetweenProjects(projectName, newProjectName);
				if (duplicateJobName != null)
				{
					_shower.PopupMessageBox(string.Format(resourceString.GetString("Job [{0}] already exists. Please enter a different name."), duplicateJobName));
					return projectName;
				}
			}

			if (_model.RenameProject(projectName, newProjectName))
			{
				_projectRenameSelected = false;
				_view.ProjectRenameHighlight = _projectRenameSelected;
				return newProjectName;
			}
			else
			{
				_shower.PopupMessageBoxWithTitle(
					string.Format(resourceString.GetString("One or more of the jobs contained in project [{0}] is currently in use. Please make sure that no other application is using this any of these jobs, and that the currently active job in PressTool is not contained in this project."), projectName),
					resourceString.GetString("Failed to Rename Project")
				);

			}

			return projectName;
		}

		/// <summary>
		/// Passes true, so the currently loaded job counts as in use in addition to locked ones.
		/// Returns true whenever delete mode is on, even after an error or a cancel.
		/// </summary>
		public bool HandleDeleteJob(string strProject, string strJob)
		{
			if (!_jobDeleteSelected)
			{
				return false;
			}

			AlraLio.Localization.ResourceBundle resourceString = ResourceBundlePressTool.GetResourceBundlePressTool();

			if (_model.IsJobCurrentlyOpen(strProject, strJob, true))
			{
				ShowJobCurrentlyInUseError(strJob, resourceString.GetString("Failed to Delete Job"));
				return true;
			}

			if (_shower.PopupYesNoMessageBox(string.Format(resourceString.GetString("Are you sure you would like to delete job [{0}]?"), strJob), resourceString.GetString("Confirm Job Delete")))
			{
				DeleteJob(resourceString.GetString("Deleting Job"), strJob, strProject);

				_jobDeleteSelected = false;
				_view.JobDeleteHighlight = _jobDeleteSelected;
			}

			return true;
		}
		private void DeleteJob(string title, string strJob, string strProject)
		{
			ILongTask longTask = new GenericLongTask(delegate(object values)
			{
				_model.DeleteJob(strProject, strJob);
			});

			_shower.ShowWaitDialog(
				longTask,
				null,
				title
			);
		}

		private void ShowJobCurrentlyInUseError(string strJob, string errorTitle)
		{
			_shower.PopupMessageBoxWithTitle(
				string.Format(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Job [{0}] is currently in use. Please make sure that no other application is using this job, and that it is not currently the active job in PressTool."), strJob),
				errorTitle
			);
		}

		public bool IsJobRenameSelected
		{
			get { return _jobRenameSelected; }
		}

		/// <summary>
		/// Does not check rename mode itself; callers can read IsJobRenameSelected. Passing false
		/// makes the model also treat the currently loaded job as open. Returns false when the job
		/// is in use.
		/// </summary>
		public bool HandleRenameJob(string strProject, string strJob, string newJobName)
		{
			if (CheckIsJobCurrentlyOpen(strProject, strJob, false))
			{
				return false;
			}

			_model.RenameJob(strProject, strJob, newJobName);

			_jobRenameSelected = false;
			_view.JobRenameHighlight = _jobRenameSelected;
			return true;
		}

		/// <summary>
		/// Does nothing unless removing jobs is allowed. Hiding a list clears its modes. Showing it
		/// reapplies the highlights and then sets the controls' visibility.
		/// </summary>
		public void Reset(bool projectsShowing, bool jobsShowing)
		{
			if (!_jobRemoveOptions.OkToRemoveJob)
			{
				return;
			}

			if (projectsShowing != _projectsShowing)
			{
				_projectsShowing = projectsShowing;
				if (_projectsShowing)
				{
					_view.ProjectRenameHighlight = _projectRenameSelected;
					_view.ProjectDeleteHighlight = _projectDeleteSelected;
				}
				else
				{
					_projectRenameSelected = false;
					_projectDeleteSelected = false;
				}
				_view.ProjectControlsVisible = _projectsShowing;
			}

			if (jobsShowing != _jobsShowing)
			{
				_jobsShowing = jobsShowing;
				if (_jobsShowing)
				{
					_view.JobRenameHighlight = _jobRenameSelected;
					_view.JobDeleteHighlight = _jobDeleteSelected;
				}
				else
				{
					_jobRenameSelected = false;
					_jobDeleteSelected = false;
				}
				_view.JobControlsVisible = _jobsShowing;
			}
		}

		public bool HandleOverwrite(string projectName, string jobName, bool allowToOvewriteOpenJob)
		{
			// In test mode with a test job project and name set, the existing job is deleted with
			// no prompt or open check.
			if (ATSIIAppsHelper.IsTestMode() && !string.IsNullOrEmpty(ATSIIAppsHelper.GetTestModeJobProject()) && !string.IsNullOrEmpty(ATSIIAppsHelper.GetTestModeJobName()))
			{
				DeleteJobForOverwrite(projectName, jobName);
				return true;
			}

			// Without permission to remove jobs, overwriting is refused and the user must pick
			// another name.
			if (!_jobRemoveOptions.OkToRemoveJob)
			{
				_shower.PopupMessageBox(string.Format(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Job [{0}] already exists. Please enter a different name."), jobName));
				return false;
			}

			if (CheckIsJobCurrentlyOpen(projectName, jobName, allowToOvewriteOpenJob))
			{
				return false;
			}

			if (_shower.PopupYesNoMessageBox(string.Format(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Job [{0}] already exists. Would you like to overwrite?"), jobName), ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Confirm Job Overwrite")))
			{
				DeleteJobForOverwrite(projectName, jobName);
				return true;
			}

			return false;
		}

		private bool CheckIsJobCurrentlyOpen(string projectName, string jobName, bool allowToOvewriteOpenJob)
		{

			// The flag is inverted. With allowToOvewriteOpenJob true, only a failed lock counts as
			// open. With it false, the currently loaded job also counts.
			if (_model.IsJobCurrentlyOpen(projectName, jobName, !allowToOvewriteOpenJob))
			{
				AlraLio.Localization.ResourceBundle resourceString = ResourceBundlePressTool.GetResourceBundlePressTool();

				// The flag also picks the title. The overwrite paths pass true and the rename path
				// passes false.
				string errorTitle = allowToOvewriteOpenJob ? "Failed to Overwrite Job" : "Failed to Rename Job";
				ShowJobCurrentlyInUseError(jobName, resourceString.GetString(errorTitle));

				return true;
			}
			return false;
		}

		private void DeleteJobForOverwrite(string projectName, string jobName)
		{
			AlraLio.Localization.ResourceBundle resourceString = ResourceBundlePressTool.GetResourceBundlePressTool();
			DeleteJob(resourceString.GetString("Overwriting Job"), jobName, projectName);
		}

		/// <summary>
		/// Shows the options prompt with OkToRemoveJob passed along. An Overwrite choice for a job
		/// that is in use is turned into Rename after the error popup. Otherwise the existing job
		/// is deleted before Overwrite is returned.
		/// </summary>
		public DuplicateJobOptionsChoices HandleAllDuplicateJobOptions(string projectName, string jobName)
		{
			var userChoice = _duplicateJobOptionsPromptShower.ShowDuplicateJobOptionsPrompt(string.Format(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Job {0} already exists.  Select an option below to proceed."), jobName),
				    _jobRemoveOptions.OkToRemoveJob);

			if (DuplicateJobOptionsChoices.Overwrite == userChoice)
			{
				if (CheckIsJobCurrentlyOpen(projectName, jobName, true))
				{
					return DuplicateJobOptionsChoices.Rename;
				}

				DeleteJobForOverwrite(projectName, jobName);
			}

			return userChoice;
		}
	}
}
