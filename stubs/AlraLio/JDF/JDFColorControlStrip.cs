// Replacement for the maker's AlraLio.JDF.JDFColorControlStrip, written from this program's calls.
using System.Xml;

namespace AlraLio.JDF
{
    /// <summary>A JDF ColorControlStrip; its StripType names the colour bar.</summary>
    public class JDFColorControlStrip
    {
        internal static readonly JDFColorControlStrip Null = new JDFColorControlStrip(null);

        private readonly XmlElement m_strip;

        internal JDFColorControlStrip(XmlElement strip)
        {
            m_strip = strip;
        }

        public bool IsNull()
        {
            return m_strip == null;
        }

        public string GetStripType()
        {
            return JDFXml.Attribute(m_strip, "StripType") ?? string.Empty;
        }
    }
}
