/*
 * Exposes only an event announcing that a measurement is complete.
 */
using AlraLio.Utility;

namespace ATSII.Measurement
{
	public interface IMeasuringModel
	{
		event GenericEventHandler MeasurementComplete;
	}
}
