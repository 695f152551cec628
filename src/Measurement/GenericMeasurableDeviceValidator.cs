/*
 * Accepts every scanning device for every job: the validator never rejects a device and its
 * warning text is empty.
 */
using AlraLio.ColorEnumerations;

namespace ATSII.Measurement
{
    public class GenericMeasurableDeviceValidator : IMeasurableDeviceValidator
    {
        public bool IsScanningDeviceValidForJob(DeviceMeasurementCondition jobDensitimetricMeasurementCondition, DeviceMeasurementCondition jobColorimetricMeasurementCondition)
        {
            return true;
        }

        public string GetWarningMessage()
        {
            return string.Empty;
        }
    }
}
