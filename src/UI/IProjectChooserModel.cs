/*
 * Holds the project selection state; GetNameFailsValidation returns true for an invalid name.
 */
namespace ATSII.UI
{
    public interface IProjectChooserModel
    {
		string SelectedProjectName { get; set;}
		string[] CurrentProjects { get;}
		string NewText { get;}
		bool GetNameFailsValidation(string strProjectName);
    }
}
