/*
 * Lets listeners subscribe to measurement requests. Its delegate returns a bool, unlike the other
 * notification delegates here.
 */
namespace ATSII.Measurement
{
	public delegate bool MeasurementHasBeenRequestedDelegate();

	public interface IMeasurementHasBeenRequested
	{
		void AddMeasurementHasBeenRequestedListener(MeasurementHasBeenRequestedDelegate del);
		void RemoveMeasurementHasBeenRequestedListener(MeasurementHasBeenRequestedDelegate del);
	}
}
