/*
 * Creates the project chooser's form and its presenter for ProjectChooserLauncher.
 */
using ATSII.View.JobSetup;

namespace ATSII.UI
{
	public class ProjectChooserBuilder
	{
		public IProjectChooserView CreateView()
		{
			return new FrmProjectChooser();
		}

		public ProjectChooserPresenter CreatePresenter(IProjectChooserModel model, IProjectChooserView view)
		{
			return new ProjectChooserPresenter(model, view);
		}
	}
}
