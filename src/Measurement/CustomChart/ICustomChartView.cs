using System.ComponentModel;
using System.Windows.Forms;
using AlraLio.Utility;

namespace ATSII.Measurement.CustomChart
{
    /// <summary>
    /// Mockable interface to describe the custom chart display & modal dialog
    /// </summary>
    public interface ICustomChartView : ISynchronizeInvoke
    {
        /// <summary>
        /// Launch a dialog for measuring the target
        /// </summary>
        event GenericEventHandler MeasureTargetRequested;

        /// <summary>
        /// Launch a dialog to Edit a chart
        /// </summary>
        event GenericEventHandler EditChartRequested;

        /// <summary>
        /// Launch a dialog to Create a chart
        /// </summary>
        event GenericEventHandler CreateChartRequested;

        /// <summary>
        /// Delete the specified chart
        /// </summary>
        event GenericEventHandler DeleteChartRequested;

        /// <summary>
        /// Enable or disable the chart selection
        /// </summary>
        bool IsChartSelectionEnabled { set; }

        /// <summary>
        /// Show a dialog with the defined owner and the dialog result.
        /// </summary>
        /// <param name="owner"></param>
        /// <returns></returns>
        DialogResult ShowDialog(IWin32Window owner);

        /// <summary>
        /// Hide the dialog
        /// </summary>
        void Hide();
    }
}
