/*
 * Runs a calibration check against a target file and returns a report and a status code through
 * ref parameters.
 */
namespace ATSII.Measurement
{
	public interface ICalibrationCheck
	{
		bool CalibrationCheck(string strTargetFileSpec, ref string strReport, ref int iStatusCode);
	}
}
