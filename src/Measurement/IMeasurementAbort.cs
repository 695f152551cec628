/*
 * Single operation that aborts the current measurement.
 */
namespace ATSII.Measurement
{
	public interface IMeasurementAbort
	{
		void Abort();
	}
}
