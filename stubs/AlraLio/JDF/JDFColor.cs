// Replacement for the maker's AlraLio.JDF.JDFColor, written from this program's calls.
using System.Xml;

namespace AlraLio.JDF
{
    /// <summary>
    /// A JDF Color: its name, its colour book and, when measured, its L*a*b* (Labs) with the
    /// ColorMeasurementConditions they were measured under. GetNull() is the one null colour.
    /// </summary>
    public class JDFColor
    {
        private static readonly JDFColor s_null = new JDFColor(null, null);

        private readonly XmlElement m_color;
        private readonly string m_name;

        private JDFColor(XmlElement color, string name)
        {
            m_color = color;
            m_name = name;
        }

        public static JDFColor GetNull()
        {
            return s_null;
        }

        public bool IsNull()
        {
            return ReferenceEquals(this, s_null);
        }

        public string GetColorName()
        {
            return JDFXml.Attribute(m_color, "Name") ?? m_name ?? string.Empty;
        }

        public string GetColorBook()
        {
            return JDFXml.Attribute(m_color, "ColorBook") ?? string.Empty;
        }

        /// <summary>The L*a*b* of the colour; a null one when the colour has none.</summary>
        public JDFLabColor GetLabColor()
        {
            return new JDFLabColor(JDFXml.Numbers(JDFXml.Attribute(m_color, "Labs")));
        }

        /// <summary>The conditions the colour was measured under: its own
        /// ColorMeasurementConditions element, else the first of the document.</summary>
        public JDFAutoColorMeasurementConditions GetColorMeasurementConditions()
        {
            XmlElement conditions = JDFXml.First(m_color, "ColorMeasurementConditions");
            if (conditions == null && m_color != null && m_color.OwnerDocument != null)
            {
                conditions = JDFXml.First(m_color.OwnerDocument, "ColorMeasurementConditions");
            }
            return new JDFAutoColorMeasurementConditions(conditions);
        }

        /// <summary>The Color of that name in the pool; the null colour when there is none.</summary>
        internal static JDFColor FromPool(XmlElement colorPool, string name)
        {
            if (name == null)
            {
                return s_null;
            }
            foreach (XmlElement color in JDFXml.Descendants(colorPool, "Color"))
            {
                if (JDFXml.Attribute(color, "Name") == name)
                {
                    return new JDFColor(color, name);
                }
            }
            return s_null;
        }

        /// <summary>A colour known by its name alone.</summary>
        internal static JDFColor Named(string name)
        {
            return name == null ? s_null : new JDFColor(null, name);
        }
    }
}
