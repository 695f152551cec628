// Replacement for the maker's AlraLio.JDF.JDFAutoColorMeasurementConditions, written from this program's calls.
using System.Xml;

namespace AlraLio.JDF
{
    /// <summary>The JDF ColorMeasurementConditions: illuminant and observer of measured colours.</summary>
    public class JDFAutoColorMeasurementConditions
    {
        /// <summary>The JDF Illumination values; witho when the ticket gives none.</summary>
        public enum EnumIllumination
        {
            witho,
            ill_a,
            ill_c,
            ill_d50,
            ill_d65,
            ill_f2,
            ill_f7,
            ill_f11,
        }

        private readonly XmlElement m_conditions;

        internal JDFAutoColorMeasurementConditions(XmlElement conditions)
        {
            m_conditions = conditions;
        }

        public EnumIllumination GetIllumination()
        {
            switch ((JDFXml.Attribute(m_conditions, "Illumination") ?? string.Empty).ToUpperInvariant())
            {
                case "A": return EnumIllumination.ill_a;
                case "C": return EnumIllumination.ill_c;
                case "D50": return EnumIllumination.ill_d50;
                case "D65": return EnumIllumination.ill_d65;
                case "F2": return EnumIllumination.ill_f2;
                case "F7": return EnumIllumination.ill_f7;
                case "F11": return EnumIllumination.ill_f11;
                default: return EnumIllumination.witho;
            }
        }

        /// <summary>The observer in degrees (2 or 10); 2 when the ticket gives none.</summary>
        public int GetObserver()
        {
            return (int)JDFXml.Number(m_conditions, "Observer", 2);
        }
    }
}
