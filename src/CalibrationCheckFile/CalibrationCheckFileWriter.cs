using ATSIICore.CalibrationCheck;

namespace ATSII.CalibrationCheckFile
{
	/// <summary>
	/// Writes the calibration check file the generator makes. The report generator is given it
	/// and uses nothing of it yet.
	/// </summary>
	public class CalibrationCheckFileWriter
	{
		public CalibrationCheckFileWriter(CalibrationCheckGenerator calibrationCheckGenerator)
		{
		}
	}
}
