using System.Windows.Forms;
using ColorRegionViewer;
using ColorRegionViewer.ShiftToExpected;

namespace ATSII.MeasurementDiagnosticView
{
    /// <summary>
    /// Interface for the IMeasurementDiagnosticViewView interface
    /// </summary>
    public interface IMeasurementDiagnosticViewView : IWin32Window
    {
		/// <summary>
		/// The sheet number being displayed
		/// </summary>
        int SheetNumber { set;} 

		/// <summary>
		/// The color region viewer object to draw inside of
		/// </summary>
		IColorRegionViewerView ColorRegionViewer { get;}

		/// <summary>
		/// The shift to expect object
		/// </summary>
		IShiftToExpectedView ShiftToExpectedView { get;}

		/// <summary>
		/// Display the Density Warning Message
		/// </summary>
		void ShowDensityWarningMessage();

		/// <summary>
		/// Show the view modally
		/// </summary>
		/// <param name="parent"></param>
		/// <returns></returns>
		DialogResult ShowDialog(IWin32Window parent);
    }
}
