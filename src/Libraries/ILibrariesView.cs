/*
 * View that shows a list of library names and the selected library.
 */
namespace ATSII.Libraries
{
	public interface ILibrariesView
	{
		void UpdateLibraries(string[] libraries);
		string LibrarySelection { set; }
	}
}
