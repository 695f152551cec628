// Replacement for the maker's AlraLio.JDF.JDFDocEx, written from this program's calls.
using System.Xml;

namespace AlraLio.JDF
{
    /// <summary>
    /// A JDF job ticket: the job id and the resources a press job is set up from (Media,
    /// ConventionalPrintingParams, InkZoneProfile, the Layout's Sheet, ColorantControl with the
    /// ColorPool).
    /// </summary>
    public class JDFDocEx
    {
        private XmlDocument m_document;

        /// <summary>Reads the file; false when it holds no JDF node. An unreadable file throws.</summary>
        public bool Parse(string fileName, bool ignoreNamespace)
        {
            XmlDocument document = new XmlDocument();
            document.Load(fileName);
            if (document.DocumentElement == null || FindJdfNode(document) == null)
            {
                return false;
            }
            m_document = document;
            return true;
        }

        public string GetJobID()
        {
            return JDFXml.Attribute(Root(), "JobID") ?? string.Empty;
        }

        public JDFMediaEx GetMediaEx()
        {
            return new JDFMediaEx(JDFXml.First(Root(), "Media"), ColorPool());
        }

        public JDFConventionalPrintingParams GetConventionalPrintingParams()
        {
            return new JDFConventionalPrintingParams(JDFXml.First(Root(), "ConventionalPrintingParams"),
                                                     JDFXml.First(Root(), "ModulePool"),
                                                     JDFXml.First(Root(), "ColorantControl"));
        }

        public JDFInkZoneProfile GetInkZoneProfile()
        {
            return new JDFInkZoneProfile(JDFXml.First(Root(), "InkZoneProfile"));
        }

        public JDFSheet GetSheet()
        {
            XmlElement layout = JDFXml.First(Root(), "Layout");
            return new JDFSheet(JDFXml.First(layout, "Sheet") ?? layout, JDFXml.First(Root(), "Media"));
        }

        public JDFColorantControlEx GetColorantControlEx()
        {
            return new JDFColorantControlEx(JDFXml.First(Root(), "ColorantControl"), ColorPool());
        }

        private XmlElement ColorPool()
        {
            return JDFXml.First(Root(), "ColorPool");
        }

        private XmlElement Root()
        {
            if (m_document == null)
            {
                throw new JDFException("No JDF file has been read");
            }
            return FindJdfNode(m_document);
        }

        private static XmlElement FindJdfNode(XmlDocument document)
        {
            return document.DocumentElement.LocalName == "JDF" ? document.DocumentElement : JDFXml.First(document, "JDF");
        }
    }
}
