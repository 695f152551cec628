using ATSII.Measurement;

namespace ATSII.CalibrationCheckFile
{
  /// <summary>
  /// Names the files of the calibration check report, in the folders the file location helper
  /// gives. The program only hands it to the CalibrationCheckReportGenerator.
  /// </summary>
  public class CalibrationCheckFileNamer
  {
    private readonly FileLocationHelper m_fileLocationHelper;

    public CalibrationCheckFileNamer(FileLocationHelper fileLocationHelper)
    {
      m_fileLocationHelper = fileLocationHelper;
    }
  }
}
