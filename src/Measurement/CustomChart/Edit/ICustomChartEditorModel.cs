/*
 * Chart editor model that holds the chart data, raises initialize, save, name-editing and cancel
 * events, and takes save, session-start, rename-cancel and session-end calls.
 */
using AlraLio.Utility;

namespace ATSII.Measurement.CustomChart.Edit
{
    public interface ICustomChartEditorModel
    {
        event GenericEventHandler InitializeData;
        event GenericEventHandler SaveRequested;
        event GenericEventHandler StartNameEditing;
        event GenericEventHandler CancelEditSession;
        ICustomTargetInputInformation ChartData { get; set; }
        
        void Save(ICustomTargetInputInformation chartData);
        void StartEditSession();
        void NameChangeCancelled();
        void EditSessionEnded();
    }
}
