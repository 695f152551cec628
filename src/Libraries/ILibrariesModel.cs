/*
 * Holds library names and the current selection; UpdateLibraries renews them and Update announces
 * changes.
 */
using AlraLio.Utility;

namespace ATSII.Libraries
{
	public interface ILibrariesModel
	{
		event GenericEventHandler Update;

		string[] Libraries { get; }
		string Selection { get; set; }

		void UpdateLibraries();
	}
}
