// Replacement for the maker's ATSIICore.CalibrationCheck.CalibrationCheckGenerator, written from this program's calls: the piece
// of the calibration check report that makes the calibration check file; the program only creates it
// (ATS2App, for CalibrationCheckReportGenerator and CalibrationCheckFileWriter).
namespace ATSIICore.CalibrationCheck
{
    public class CalibrationCheckGenerator
    {
    }
}
