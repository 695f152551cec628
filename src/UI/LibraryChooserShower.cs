using System;
using System.Windows.Forms;
using AlraLio.Localization;

namespace ATSII.UI
{
	/// <summary>
	/// Provides a means to display the library chooser.
	/// </summary>
	[Obsolete("Replaced by ProjectChooserShower with the addition of the Collections project type in v3.1. This class is only left as a reference to the old Library management system.")]
	public class LibraryChooserShower : IListChooserShower
	{
		private readonly ProjectChooserLauncher m_launcher;
		private readonly IProjectChooserModel m_libraryChooserModel;


		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="launcher">Used to launch the library chooser window.</param>
		/// <param name="libraryChooserModel">The library chooser data.</param>
		public LibraryChooserShower(ProjectChooserLauncher launcher, IProjectChooserModel libraryChooserModel)
		{
			m_launcher = launcher;
			m_libraryChooserModel = libraryChooserModel;
		}


		#region Implementation of IListChooserShower

		/// <summary>
		/// Shows the library chooser window. Returns the full pathname of the library the user selected
		/// or null if the user cancelled library selection.
		/// </summary>
		public string Show(IWin32Window parent, string initialSelection)
		{
			ResourceBundle bundle = ResourceBundlePressTool.GetResourceBundlePressTool();
			// The three strings are localised through the press tool bundle before the chooser is
			// shown.
			bool okClicked = m_launcher.LaunchProjectChooserView(m_libraryChooserModel,
			                                           parent,
			                                           initialSelection,
			                                           bundle.GetString("Select Target Library"),
			                                           bundle.GetString("Select a Target Library or create a new library"),
													   bundle.GetString("Libraries"));

			// The model's selection is read only when OK was clicked, so a cancelled dialog gives
			// null even if the model holds an earlier selection.
			return okClicked ? m_libraryChooserModel.SelectedProjectName : null;
		}
		#endregion

	}
}
