/*
 * Chart editor form that is initialized with chart data, raises save, session-start and
 * rename-cancel events, and exposes the edited ChartData read-only.
 */
using System.Windows.Forms;
using AlraLio.Utility;

namespace ATSII.Measurement.CustomChart.Edit
{
    public interface ICustomChartEditorView
    {
        event GenericEventHandler SaveRequested;
        event GenericEventHandler EditSessionStarted;
        event GenericEventHandler NameChangeCancelled;
        ICustomTargetInputInformation ChartData { get;}
        
        void Initialize(ICustomTargetInputInformation chartData);
        void Close();
        void StartNameEditing();

        /// <summary>
        /// Sets the limits on the editor's inputs: minimum patch width and height, maximum target
        /// height, and a maximum for paper VCMY values.
        /// </summary>
        void SetPatchSizeMinimums(double patchMinWidth, double patchMinHeight);
        void SetTargetHeightMaximum(double targetMaxHeight);
        void SetPaperVcmyMaximums(float maxValue);
    }
}
