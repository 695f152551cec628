using AlraLio.Utility;

namespace ATSII.ContinuousMeasurement
{
    /// <summary>
    /// This interface provides methods and properties required by Windows within
    /// the go standard compliant user interface architecture (GSUIA).
    /// </summary>
    public interface ICMModel
    {
        /// <summary>
        /// Turns continuous measurement mode on or off. Mode-change handlers are registered through
        /// AddCMModeChangeHandler.
        /// </summary>
        bool CMModeEnabled { get; set; }

        void PrepareForMeasurement();

        void AddPrepareForMeasurementHandler(GenericEventHandler ev);

        void AddCMModeChangeHandler(GenericEventHandler ev);

        void AddTopSideDataRetainedHandler(GenericEventHandler ev);

        /// <summary>
        /// Used in perfecting work to keep the top side's results; AddTopSideDataRetainedHandler
        /// registers the listeners.
        /// </summary>
        void RetainTopSideData();

        void AddMeasurementRequestCancelledHandler(GenericEventHandler ev);

        void MeasurementRequestCancelled();
    }
}
