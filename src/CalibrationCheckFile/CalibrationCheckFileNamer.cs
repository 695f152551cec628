using ATSII.Measurement;

namespace ATSII.CalibrationCheckFile
{
	/// <summary>
	/// Names the calibration check report files in the program's folders. The report generator
	/// is given it and uses nothing of it yet.
	/// </summary>
	public class CalibrationCheckFileNamer
	{
		public CalibrationCheckFileNamer(FileLocationHelper fileLocationHelper)
		{
		}
	}
}
