using System.Windows;
using ATSIICore;
using PressInterface;

namespace ATSII.BottomToolBar.Data
{
	/// <summary>
	/// Implementations gate the set-OK-sheet command on whether a sheet is loaded.
	/// </summary>
	public interface ISettableOKSheetModel
	{
		/// <summary>
		/// Determines whether the user is allowed to set the OK Sheet,
		/// based solely on whether or not a sheet is loaded.
		/// </summary>
		/// <returns>True if a sheet is loaded, therefore the user should be allowed
		/// to set the OK sheet</returns>
		bool CanUserSetOKSheet();
    }
}
