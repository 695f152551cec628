// Replacement for the maker's Instrument.ExternalGraphing.Profile.XSLTProcessor, written from this program's calls.
using System.Xml.Xsl;

namespace Instrument.ExternalGraphing.Profile
{
    /// <summary>
    /// Turns an XML file into a report with an XSLT style sheet (the calibration check report).
    /// </summary>
    public class XSLTProcessor
    {
        public virtual void Transform(string strXmlFile, string strStyleSheetFile, string strOutputFile)
        {
            var transform = new XslCompiledTransform();
            transform.Load(strStyleSheetFile);
            transform.Transform(strXmlFile, strOutputFile);
        }
    }
}
