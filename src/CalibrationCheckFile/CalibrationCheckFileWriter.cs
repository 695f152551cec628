using ATSIICore.CalibrationCheck;

namespace ATSII.CalibrationCheckFile
{
  /// <summary>
  /// Writes the calibration check file that the generator makes. The program only hands it to
  /// the CalibrationCheckReportGenerator.
  /// </summary>
  public class CalibrationCheckFileWriter
  {
    private readonly CalibrationCheckGenerator m_calibrationCheckGenerator;

    public CalibrationCheckFileWriter(CalibrationCheckGenerator calibrationCheckGenerator)
    {
      m_calibrationCheckGenerator = calibrationCheckGenerator;
    }
  }
}
