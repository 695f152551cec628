/*
 * Connects a project chooser view to its model. On construction it fills the view's list and
 * selection and subscribes to the select, new and load events. Choosing or entering a project
 * stores it in the model and closes the dialog with OK.
 */
using System;
using System.Windows.Forms;
using ATSII.UI;
using AlraLio.Localization;

using GenericGUI;

namespace ATSII.UI
{
	public class ProjectChooserPresenter
	{
		private IProjectChooserModel m_model;
		private IProjectChooserView m_view;

		public ProjectChooserPresenter(IProjectChooserModel model, IProjectChooserView view)
		{
			m_model = model;
			m_view = view;

			// The view is filled before the listeners are attached.
			this.InitView();
			this.AttachListeners();
		}

		private void InitView()
		{
			m_view.SetProjects(m_model.CurrentProjects);
			m_view.SetSelectedProject(m_model.SelectedProjectName);
		}

		private void AttachListeners()
		{
			m_view.ProjectSelected += new Action<string>(this.OnProjectSelected);
			m_view.NewClicked += new System.Action(OnNewButtonClicked);
			m_view.LoadView += new Action(OnLoadView);
		}

		private void OnLoadView()
		{
			// With no projects, the keyboard prompt opens immediately, and cancelling it closes
			// the whole dialog with Cancel.
			if (m_model.CurrentProjects.Length == 0)
			{
				OnNewButtonClicked(true);
			}
		}

		private void OnProjectSelected(string strProject)
		{
			m_model.SelectedProjectName = strProject;
			m_view.DialogResult = DialogResult.OK;
			m_view.Close();
		}

		/// <summary>
		/// bCloseOnCancel is true only on the load path. The New button passes false, so cancelling
		/// its keyboard leaves the chooser open.
		/// </summary>
		private void OnNewButtonClicked(bool bCloseOnCancel)
		{
			string strProject = GetProjectNameFromKeyboard();

			if (strProject != null)
			{
				OnProjectSelected(strProject);
			}
			else
			{
				if (bCloseOnCancel)
				{
					m_view.DialogResult = DialogResult.Cancel;
					m_view.Close();
				}
			}

		}

		private void OnNewButtonClicked()
		{
			OnNewButtonClicked(false);
		}

		/// <summary>
		/// Reprompts until the keyboard returns null (cancel) or a name that passes validation. The
		/// validator shows its own error on each rejected attempt.
		/// </summary>
		private string GetProjectNameFromKeyboard()
		{
			string result;
			bool  fnameBad;
			do
			{
				result = m_view.PopupVirtualKeyboard(m_model.NewText, "");
				fnameBad = (result != null) && (m_model.GetNameFailsValidation(result));
			} while ( result != null & fnameBad);

			return result;
		}
	}
}
