/*
 * Shows the project chooser as a modal dialog and reports whether the user confirmed a choice.
 */
using System.Windows.Forms;

namespace ATSII.UI
{
	public class ProjectChooserLauncher
	{
		private ProjectChooserBuilder m_builder;
		/// <summary>
		/// Passed to the view only by the three-argument launch overload; the title/label overload
		/// ignores it.
		/// </summary>
		private string m_projectTemplate;

		public ProjectChooserLauncher(ProjectChooserBuilder builder)
		{
			m_builder = builder;
		}

		public ProjectChooserLauncher()
		{
		}

		public void SetProjectTemplate(string name)
		{
			m_projectTemplate = name;
		}

		public virtual bool LaunchProjectChooserView( IProjectChooserModel model, IWin32Window parent ) 
		{
			// Starts with no initial selection.
			return LaunchProjectChooserView(model, parent, null);
		}

		public virtual bool LaunchProjectChooserView(IProjectChooserModel model, IWin32Window parent, string initialSelection, string title, string description, string label )
		{
			IProjectChooserView view = m_builder.CreateView();
			view.Title = title;
			view.Instructions = description;
			view.Label = label;
			// The selection must be set before the presenter is created, because the presenter's
			// constructor reads it to preselect a project in the view.
			model.SelectedProjectName = initialSelection;
			// The presenter is not used afterwards; creating it is enough, because its constructor
			// fills the view and subscribes to its events before the dialog opens.
			ProjectChooserPresenter presenter = m_builder.CreatePresenter(model, view);

			return view.ShowDialog(parent) == DialogResult.OK;
		}

		public virtual bool LaunchProjectChooserView(IProjectChooserModel model, IWin32Window parent, string initialSelection)
		{
			IProjectChooserView view = m_builder.CreateView();
			view.SetProjectTemplate(m_projectTemplate);
			model.SelectedProjectName = initialSelection;
			ProjectChooserPresenter presenter = m_builder.CreatePresenter(model, view);
			
			return view.ShowDialog(parent) == DialogResult.OK;


		}
	}
}
