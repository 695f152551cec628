// Replacement for the maker's ATSIICore.CalibrationCheck.CalibrationCheckDefaultXPathNavigator, written from this program's calls: the piece
// of the calibration check report that reads the instrument's calibration check result; the program only creates it
// (ATS2App, for CalibrationCheckReportGenerator and CalibrationCheckFileWriter).
namespace ATSIICore.CalibrationCheck
{
    public class CalibrationCheckDefaultXPathNavigator
    {
    }
}
