/*
 * Builds colorbar recognition commands for the current job. A separate byte command handles solid
 * colorbar measurement on Capricorn devices.
 */
using ATSII.Driver.Commands;
using ATSIICore.Jobs;

namespace ATSII.Measurement
{
	public interface ICbrBuilder
	{
		ColorbarRecognitionCommand BuildCBR(bool isRecognitionScan, bool isCapricornDevice);
		Job Job { get; }
		bool DoRecognitionScan();
		bool IsSolidColorbarMeasurement();
		byte[] BuildSolidCapricornColorbarMeasurementCommand();
	}
}
