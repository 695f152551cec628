using System;
using System.Windows.Forms;

namespace ATSII.Measurement.ZoneControl.TaskVerification
{
	/// <summary>
	/// Interface that allows associated error views to be mocked.
	/// </summary>
	internal interface IBasicScanErrorDetectedView
	{
		/// <summary>
		/// Decide to reject the scan and take it again
		/// </summary>
		event Action DeleteSheetEvent;

		/// <summary>
		/// Decide to keep the scan and not try again
		/// </summary>
		event Action KeepSheetEvent;

		/// <summary>
		/// Delete the sheet handlers
		/// </summary>
		event Action CloseEvent;

		/// <summary>
		/// Error message to display
		/// </summary>
		string DetailedErrorMessage { set;}

		/// <summary>
		/// Display the modal dialog
		/// </summary>
		/// <param name="parent">The owner object</param>
		/// <returns>The result of the dialog box - Delete or KeepSheet</returns>
		DialogResult ShowDialog(IWin32Window parent);

		/// <summary>
		/// Close the dialog gracefully
		/// </summary>
		void CloseDialogSafely();
	}
}
