using System.Windows.Forms;
using AlraLio.Utility;

namespace ATSII.Measurement.ZoneControl.TaskVerification
{
	/// <summary>
	/// Interface for launching the delete sheet or keep sheet dialogs
	/// </summary>
	internal interface IBasicScanErrorLauncher
	{
		/// <summary>
		/// Implementing classes should provide a dialog with the message
		/// errorMessage, and the detailed error message detailedMessage
		/// 
		/// Displays a dialog asking the user whether they want to delete the sheet
		/// (and scan again) or keep the sheet (and keep the scan.)
		/// </summary>
		/// <param name="errorMessage">Detailed error message</param>
		/// <param name="detailedMessage">Displayed message</param>
		/// <param name="parentFrm">"Owner" window</param>
		/// <returns></returns>
		bool DisplayBasicScanError(string errorMessage, string detailedMessage, IWin32Window parentFrm);
	}
}
