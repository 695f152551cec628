/*
 * Supplies the project chooser with its data: the current project names from the job list, the
 * selected name, the prompt text for a new name, and validation of new names. Setting the selected
 * name reconciles its letter case with an existing project.
 */
using System;
using System.Text;

using ATSII.UI;
using ATSIICore;
using ATSIICore.JobList;

using AlraLio.Localization;

using GenericGUI;

namespace ATSII.UI
{
	public class ProjectChooserModel :  IProjectChooserModel
	{
		private string m_strSelectedProjectName;
		private JobList m_jobList;

		private IProjectAndJobNameValidator m_projectAndJobNameValidator;
		
		public ProjectChooserModel(JobList jobList, IProjectAndJobNameValidator projectAndJobNameValidator)
		{
			m_jobList = jobList;
			m_projectAndJobNameValidator = projectAndJobNameValidator;
		}

		public ProjectChooserModel()
		{
		}

		public string SelectedProjectName
		{
			get
			{
				return m_strSelectedProjectName;
			}
			set
			{
				// Every assignment is normalized, so the stored name may differ in case from the
				// value passed in.
				m_strSelectedProjectName = CorrectProjectName(value);
			}
		}

		public virtual string[] CurrentProjects
		{
			get
			{
				return m_jobList.CurrentProjects;
			}
		}

		public string NewText
		{
			get
			{
				return ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Enter Project Name");
			}
		}

		/// <summary>
		/// Delegates to the validator, which may show its own error popup.
		/// </summary>
		public bool GetNameFailsValidation(string strProjectName)
		{
			return m_projectAndJobNameValidator.GetNameFailsValidation(strProjectName);
		}

		/// <summary>
		/// An exact match returns the input. Otherwise the first case-insensitive match wins. For
		/// example, with projects {"Alpha", "ALPHA"}, "alpha" becomes "Alpha" and "ALPHA" stays
		/// "ALPHA". With no match, the input comes back unchanged, as for a new project name.
		/// </summary>
		private string CorrectProjectName(string strSelectedProjectName)
		{
			if (strSelectedProjectName == null)
			{
				return null;
			}

			string[] aryProjects = this.CurrentProjects;

			bool foundNonCasemtchingProject = false;
			string nonCaseMatchingProject = null;
			foreach (string project in aryProjects)
			{
				if (strSelectedProjectName.Equals(project))
				{
					return strSelectedProjectName;
				}
				else if (!foundNonCasemtchingProject && strSelectedProjectName.ToLower().Equals(project.ToLower()))
				{
					foundNonCasemtchingProject = true;
					nonCaseMatchingProject = project;
				}
			}

			if (foundNonCasemtchingProject)
			{
				return nonCaseMatchingProject;
			}

			return strSelectedProjectName;
		}



	}
}
