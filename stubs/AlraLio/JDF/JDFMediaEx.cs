// Replacement for the maker's AlraLio.JDF.JDFMediaEx, written from this program's calls.
using System.Xml;

namespace AlraLio.JDF
{
    /// <summary>The JDF Media resource: the paper.</summary>
    public class JDFMediaEx
    {
        private readonly XmlElement m_media;
        private readonly XmlElement m_colorPool;

        internal JDFMediaEx(XmlElement media, XmlElement colorPool)
        {
            m_media = media;
            m_colorPool = colorPool;
        }

        /// <summary>The sheet's first dimension in millimetres (Dimension is in points); 0 when
        /// the media gives none.</summary>
        public double GetDimensionXMM()
        {
            double[] dimension = JDFXml.Numbers(JDFXml.Attribute(m_media, "Dimension"));
            return dimension.Length > 0 ? dimension[0] * JDFXml.MM_PER_POINT : 0;
        }

        /// <summary>The paper's colour: the ColorPool's Color named by MediaColorNameDetails (or
        /// MediaColorName); JDFColor.GetNull() when there is none.</summary>
        public JDFColor GetColor()
        {
            string name = JDFXml.Attribute(m_media, "MediaColorNameDetails") ?? JDFXml.Attribute(m_media, "MediaColorName");
            return JDFColor.FromPool(m_colorPool, name);
        }
    }
}
