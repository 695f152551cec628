/*
 * Connects a custom chart view to its model. The view's requests to measure, edit, create or
 * delete a chart go to the matching model call, and the model's EndSelection hides the view. A
 * station button press starts a measurement only when the model allows it.
 */
using System.ComponentModel;
using ATSIICore;
using System.Windows.Forms;
using AlraLio.Utility;

namespace ATSII.Measurement.CustomChart
{
    public class CustomChartPresenter
    {
        private readonly ICustomChartModel _customChartModel;
        private readonly ICustomChartView _customChartView;

        public CustomChartPresenter(ICustomChartModel customChartModel, 
            ICustomChartView customChartView,
            ISimpleStationButtonPushedEnabler stationButtonPushedEnabler)
        {
            _customChartModel = customChartModel;
            _customChartView = customChartView;

            _customChartView.MeasureTargetRequested += OnMeasureTargetRequested;
            _customChartView.EditChartRequested += SendEditRequestToModel;
            _customChartView.CreateChartRequested += SendCreateRequestToModel;
            _customChartView.DeleteChartRequested += SendDeleteRequestToModel;
            _customChartModel.EndSelection += CloseSelectionDialog;

            stationButtonPushedEnabler.AddStationButtonListener(new GenericEventHandler(OnStationButtonPressed));
        }

        private void SendDeleteRequestToModel()
        {
            _customChartModel.DeleteChart();
        }

        private void SendCreateRequestToModel()
        {
            _customChartModel.CreateNewChart();
        }

        private void CloseSelectionDialog()
        {
            _customChartView.Hide();
        }

        private void SendEditRequestToModel()
        {
            _customChartModel.StartEditSession();
        }

        private void OnMeasureTargetRequested()
        {
            _customChartModel.StartMeasurement();
        }

        private void OnStationButtonPressed()
        {
            // Only the station button path checks IsChartMeasurementEnabled; the view's own
            // MeasureTargetRequested goes straight to StartMeasurement.
            if(_customChartModel.IsChartMeasurementEnabled)
            {
                // The measurement is queued asynchronously on the thread that created the view, so
                // the model's work and any dialogs it opens start there rather than on the button
                // handler's thread; the cast throws InvalidCastException if the view does not
                // implement ISynchronizeInvoke.
                SynchronizedInvokeHelper.BeginExecuteOnCreateThread((ISynchronizeInvoke)_customChartView, new MethodInvoker(() => OnMeasureTargetRequested()));
            }
        }
    }
}
