// Replacement for the maker's ATSIICore.CalibrationCheck.CalibrationCheckReportGenerator, written from this program's
// calls: the program builds it from the pieces of the calibration check report (XPath navigation of the
// instrument's check result, file naming, XSLT, file writing, XML conversion, application options) and hands it
// to the IntelliTrax connection, which writes the instrument's report (CSV) with it.
using System;
using System.IO;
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
            _fileNamer = fileNamer;
        }

        private readonly CalibrationCheckFileNamer _fileNamer;

        /// <summary>Writes the instrument's check report to the file the namer gives; returns its path.</summary>
        public virtual string WriteReport(string report)
        {
            string file = _fileNamer.GetReportFileName(DateTime.Now);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, report);
            return file;
        }
    }
}
