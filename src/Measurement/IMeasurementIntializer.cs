/*
 * Attaches and detaches parameterless observers of reading initialization.
 */
namespace ATSII.Measurement
{
	public delegate void InitReadingDelegate();

	public interface IMeasurementIntializer
	{
		void AttachInitReadingObserver(InitReadingDelegate initReadingDelegate);
		void DetachInitReadingObserver(InitReadingDelegate initReadingDelegate);
	}
}
