/*
 * Lets listeners follow the start, finish and abort of a calibration check, each with its own add
 * and remove pair. All three delegates take no arguments, so a listener learns only that the stage
 * happened.
 */
namespace ATSII.Measurement
{
	public delegate void CalibrationCheckFinishedDelegate();
	public delegate void CalibrationCheckStartedDelegate();
	public delegate void CalibrationCheckAbortDelegate();

	public interface ICalibrationCheckRequest
	{
		void AddCalibrationCheckFinishedListener(CalibrationCheckFinishedDelegate del);
		void RemoveCalibrationCheckFinishedListener(CalibrationCheckFinishedDelegate del);

		void AddCalibrationCheckStartedListener(CalibrationCheckStartedDelegate del);
		void RemoveCalibrationCheckStartedListener(CalibrationCheckStartedDelegate del);

		void AddCalibrationCheckAbortedListener(CalibrationCheckAbortDelegate del);
		void RemoveCalibrationCheckAbortedListener(CalibrationCheckAbortDelegate del);
	}
}
