using System;
using System.Globalization;
using System.IO;
using ATSII.Measurement;

namespace ATSII.CalibrationCheckFile
{
	/// <summary>
	/// Names the calibration check report files in the program's folders: the log folder,
	/// CalibrationCheck_yyyyMMdd_HHmmss.csv by the time of the check.
	/// </summary>
	public class CalibrationCheckFileNamer
	{
		private readonly FileLocationHelper _fileLocationHelper;

		public CalibrationCheckFileNamer(FileLocationHelper fileLocationHelper)
		{
			_fileLocationHelper = fileLocationHelper;
		}

		public virtual string GetReportFileName(DateTime checkTime)
		{
			return Path.Combine(_fileLocationHelper.GetLogFileDirectory(),
				"CalibrationCheck_" + checkTime.ToString("yyyyMMdd_HHmmss", CultureInfo.InvariantCulture) + ".csv");
		}
	}
}
