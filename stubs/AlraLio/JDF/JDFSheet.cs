// Replacement for the maker's AlraLio.JDF.JDFSheet, written from this program's calls.
using System.Xml;

namespace AlraLio.JDF
{
    /// <summary>The Layout's Sheet with its front and back Surface.</summary>
    public class JDFSheet
    {
        private readonly XmlElement m_sheet;
        private readonly XmlElement m_media;

        internal JDFSheet(XmlElement sheet, XmlElement media)
        {
            m_sheet = sheet;
            m_media = media;
        }

        public JDFSurface GetFrontSurface()
        {
            return new JDFSurface(Surface("Front"), m_sheet, m_media);
        }

        public JDFSurface GetBackSurface()
        {
            return new JDFSurface(Surface("Back"), m_sheet, m_media);
        }

        private XmlElement Surface(string side)
        {
            foreach (XmlElement surface in JDFXml.Descendants(m_sheet, "Surface"))
            {
                if (JDFXml.Attribute(surface, "Side") == side)
                {
                    return surface;
                }
            }
            return null;
        }
    }
}
