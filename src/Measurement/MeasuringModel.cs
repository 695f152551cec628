using ATSII.ContinuousMeasurement;
using AlraLio.Utility;
using AlraLio.Utility.Threading;

namespace ATSII.Measurement
{
    /// <summary>
    /// Model members relating to the status of measurement in the Capricorn Press Tool.
    /// </summary>
    public class MeasuringModel : IApplicationStateModel, IMeasuringModel
    {
        /// <summary>
        /// Raised once when measuring starts, and once when it ends either normally or by abort.
        /// </summary>
        public event GenericEventHandler EnterBusyState;
        public event GenericEventHandler ExitBusyState;
        public event GenericEventHandler MeasurementComplete;

        private readonly IMeasurementRequest m_measurementRequest;
        private readonly ICMModel m_continuousMeasurementModel;
        private readonly IPerfectingController m_perfectingController;
        /// <summary>
        /// Guards the busy flag so that repeated start or stop notifications fire each event at
        /// most once per measurement.
        /// </summary>
        private readonly SynchronizedBoolean m_bMeasuring = new SynchronizedBoolean(false);

        public MeasuringModel(
                                IMeasurementRequest measurementRequest,
                                ICMModel continuousMeasurementModel,
                                IPerfectingController perfectingController)
        {
            m_measurementRequest = measurementRequest;
            m_continuousMeasurementModel = continuousMeasurementModel;
            m_perfectingController = perfectingController;
        }

        /// <summary>
        /// Derived from measurement request events, so the value is meaningful only between
        /// StartMonitor and StopMonitor.
        /// </summary>
        public bool IsInBusyState()
        {
            return m_bMeasuring.Value;
        }

        /// <summary>
        /// Start to monitor the measurement request changed.
        /// </summary>
        public void StartMonitor()
        {
            m_measurementRequest.AddMeasurementStartedListener(OnStartMeasurement);
            m_measurementRequest.AddMeasurementFinishedListener(OnStopMeasurement);
            m_measurementRequest.AddMeasurementAbortedListener(OnAbortMeasurement);
        }

        /// <summary>
        /// Stop to monitor the measurement request changed.
        /// </summary>
        public void StopMonitor()
        {
            // Remove the same handlers that StartMonitor added, or the model keeps receiving
            // events after it should stop.
            m_measurementRequest.RemoveMeasurementStartedListener(OnStartMeasurement);
            m_measurementRequest.RemoveMeasurementFinishedListener(OnStopMeasurement);
            m_measurementRequest.RemoveMeasurementAbortedListener(OnAbortMeasurement);
        }

        /// <summary>
        /// It occurs every time the PrepressTool or other ATS2 application start a measure request.
        /// </summary>
        private void OnStartMeasurement()
        {
            // A start that arrives while already measuring raises no second EnterBusyState.
            if (m_bMeasuring.TurnFalseToTrue())
            {
                GenericEventHandlerHelper.FireEvent(
                                         EnterBusyState);
            }
        }

        /// <summary>
        /// It occurs the PrepressTool or other ATS2 application finished a measure request.
        /// </summary>
        private void OnStopMeasurement()
        {
            // In continuous-measurement mode while perfecting on the sheet front, a finished
            // request does not end the busy state. The model stays busy until a later finish
            // arrives outside that case. Both events fire only on the true-to-false transition.
            if (!(m_continuousMeasurementModel.CMModeEnabled
                && m_perfectingController.IsPerfecting()
                && m_perfectingController.IsSheetFront())
                && m_bMeasuring.TurnTrueToFalse())
            {
                GenericEventHandlerHelper.FireEvent(
                                         MeasurementComplete);
                GenericEventHandlerHelper.FireEvent(
                                         ExitBusyState);
            }
        }

        /// <summary>
        /// It occurs when the PrepressTool or other ATS2 application request abort the last measurement request.
        /// </summary>
        private void OnAbortMeasurement()
        {
            // An abort ends the busy state but never raises MeasurementComplete.
            if (m_bMeasuring.TurnTrueToFalse())
            {
                GenericEventHandlerHelper.FireEvent(
                                         ExitBusyState);
            }
        }
    }
}
