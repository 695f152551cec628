// Replacement for the maker's AlraLio.JDF.JDFColorantControlEx, written from this program's calls.
using System.Collections.Generic;
using System.Xml;

namespace AlraLio.JDF
{
    /// <summary>The JDF ColorantControl: the colorants in printing order, each with its Color of
    /// the ColorPool.</summary>
    public class JDFColorantControlEx
    {
        private readonly XmlElement m_colorantControl;
        private readonly XmlElement m_colorPool;

        internal JDFColorantControlEx(XmlElement colorantControl, XmlElement colorPool)
        {
            m_colorantControl = colorantControl;
            m_colorPool = colorPool;
        }

        /// <summary>The colorant at that place in the printing order (0-based); the null colour
        /// past the end.</summary>
        public JDFColor GetColorant(int index)
        {
            List<string> names = JDFConventionalPrintingParams.Colorants(m_colorantControl);
            if (index < 0 || index >= names.Count)
            {
                return JDFColor.GetNull();
            }
            JDFColor color = JDFColor.FromPool(m_colorPool, names[index]);
            return color.IsNull() ? JDFColor.Named(names[index]) : color;
        }
    }
}
