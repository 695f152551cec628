/*
 * Checks whether the scanning device suits a job's density and colour conditions, and offers a
 * warning message.
 */
using AlraLio.ColorEnumerations;

namespace ATSII.Measurement
{
	public interface IMeasurableDeviceValidator
	{
		bool IsScanningDeviceValidForJob(DeviceMeasurementCondition jobDensitimetricMeasurementCondition, DeviceMeasurementCondition jobColorimetricMeasurementCondition);
		string GetWarningMessage();
	}
}
