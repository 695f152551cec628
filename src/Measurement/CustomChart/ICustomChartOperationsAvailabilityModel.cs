/*
 * Reports whether chart creation, editing and measurement are available, lets callers switch
 * measurement on or off, and raises UpdateAvailability.
 */
using AlraLio.Utility;

namespace ATSII.Measurement.CustomChart
{
    public interface ICustomChartOperationsAvailabilityModel
    {
        event GenericEventHandler UpdateAvailability;

        bool CreationAvailable { get; }
        bool EditingAvailable { get; }
        bool MeasurementAvailable { get; }

        void DisableMeasurement();
        void EnableMeasurement();
    }
}
