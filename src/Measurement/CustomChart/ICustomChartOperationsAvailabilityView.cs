/*
 * Receives write-only creation, editing and measurement availability flags, mirroring the
 * operations availability model.
 */
using AlraLio.Utility;

namespace ATSII.Measurement.CustomChart
{
    public interface ICustomChartOperationsAvailabilityView
    {
        bool CreationAvailable { set; }
        bool EditingAvailable { set; }
        bool MeasurementAvailable { set; }
    }
}
