// Replacement for the maker's ATSIICore.CalibrationCheck.CalibrationCheckReportGenerator, written from this program's
// calls: the program builds it from the pieces of the calibration check report (XPath navigation of the
// instrument's check result, file naming, XSLT, file writing, XML conversion, application options) and hands it
// to the IntelliTrax connection; nothing in the program calls it further.
using ATSII.CalibrationCheckFile;
using ATSIICore.Measurement;
using Instrument.ExternalGraphing.Profile;

namespace ATSIICore.CalibrationCheck
{
    public class CalibrationCheckReportGenerator
    {
        public CalibrationCheckReportGenerator(CalibrationCheckDefaultXPathNavigator navigator, CalibrationCheckFileNamer fileNamer,
            XSLTProcessor xsltProcessor, CalibrationCheckFileWriter fileWriter, CalibrationCheckXMLConverter xmlConverter,
            TestableApplicationOptions applicationOptions)
        {
        }
    }
}
