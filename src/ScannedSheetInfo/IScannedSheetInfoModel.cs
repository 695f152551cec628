using ATSIICore.Sheets;
using System.Windows.Forms;
using AlraLio.Utility;
using ATSII.SpotMeasurement;
using GenericGUI;

namespace ATSII.ScannedSheetInfo
{
	/// <summary>
	/// This interface represents the model portion of the ui implementation of the Scanned Sheet Info
	/// screen.
	/// </summary>
	public interface IScannedSheetInfoModel
	{
		/// <summary>
		/// If those who close the window are listening then they will be notified when it's closed.
		/// </summary>
		event GenericEventHandler eCloseRequest;

		void LaunchDiagnosticView(IWin32Window parent, Shower shower);

		bool CanUserSetMakeReadyMode();
	}
}
