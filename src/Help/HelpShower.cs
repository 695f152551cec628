using System.Windows.Forms;

namespace ATSII.Help
{
	/// <summary>
	/// Shows the help of the edition that runs over the main window. The instrument connection
	/// is given it and asks nothing of it yet.
	/// </summary>
	public class HelpShower
	{
		public HelpShower(IWin32Window owner, bool bIsBelrero)
		{
		}
	}
}
