// Replacement for the maker's ATSIICore.CalibrationCheck.CalibrationCheckXMLConverter, written from this program's calls: the piece
// of the calibration check report that converts the calibration check result to XML; the program only creates it
// (ATS2App, for CalibrationCheckReportGenerator and CalibrationCheckFileWriter).
namespace ATSIICore.CalibrationCheck
{
    public class CalibrationCheckXMLConverter
    {
    }
}
