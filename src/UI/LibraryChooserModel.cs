
/*
 * Supplies the project chooser with library names: the non-PantoneLive libraries of whichever
 * ILibrariesLogic was last set, plus a localized prompt for new names and a check that rejects
 * only blank names.
 */
namespace ATSII.UI
{
	public class LibraryChooserModel : IProjectChooserModel
	{
		private string m_selectedProjectName;
		private ILibrariesLogic m_holder;
		public LibraryChooserModel()
		{
			m_holder = null;
		}
		public string SelectedProjectName 
		{
			get {return m_selectedProjectName;}
			set {m_selectedProjectName = value;}
		}
		public string[] CurrentProjects
		{
			get
			{
				// Until SetLibraryListHolder is called, the list is empty rather than null, so
				// callers need no null check.
				if (m_holder == null)
				{
					return new string[0];
				}
				else
				{
					return m_holder.GetAvailableNonPantoneLiveLibraries();
				}

			}
		}
		public string NewText
		{
			get
			{
				return Localization.ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Enter Library Name");
			}
		}
		/// <summary>
		/// Only a blank name is rejected here (the library store takes no library without a name).
		/// </summary>
		public bool GetNameFailsValidation(string strProjectName)
		{
			return string.IsNullOrWhiteSpace(strProjectName);
		}
		/// <summary>
		/// Can be called again to swap holders; passing null returns the list to empty.
		/// </summary>
		public void SetLibraryListHolder(ILibrariesLogic listHolder) 
		{
			m_holder = listHolder;
		}
	}
}
