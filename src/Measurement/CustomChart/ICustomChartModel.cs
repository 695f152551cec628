using System.Windows.Forms;
using ATSIICore;
using AlraLio.Utility;

namespace ATSII.Measurement.CustomChart
{
    /// <summary>
    /// The model to drive the ICustomChartView PresentationModel interface
    /// </summary>
    public interface ICustomChartModel
    {
        /// <summary>
        /// called when the in-task and post-task measurement for the control
        /// strip is complete
        /// </summary>
        event GenericEventHandler EndSelection;

        /// <summary>
        /// If the chart measurement is enabled or not.
        /// </summary>
        bool IsChartMeasurementEnabled { get; }

        /// <summary>
        /// Called to begin an edit session on a file. Requests editing for the
        /// chart to be allowed.
        /// </summary>
        void StartEditSession();
        /// <summary>
        /// Called to start measuring custom targets
        /// </summary>
        void StartMeasurement();

        /// <summary>
        /// Called to delete a chart
        /// </summary>
        void DeleteChart();

        /// <summary>
        /// Create a chart
        /// </summary>
        void CreateNewChart();
    }
}
