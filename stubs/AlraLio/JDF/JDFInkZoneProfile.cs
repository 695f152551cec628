// Replacement for the maker's AlraLio.JDF.JDFInkZoneProfile, written from this program's calls.
using System;
using System.Xml;

namespace AlraLio.JDF
{
    /// <summary>
    /// The JDF InkZoneProfile: the zone width and, per zone, the ink coverage (ZoneSettingsX, 0 to
    /// 1). With one profile per separation, a zone's coverage is the highest of them.
    /// </summary>
    public class JDFInkZoneProfile
    {
        private readonly double[] m_coverage;
        private readonly double m_zoneWidthMM;

        internal JDFInkZoneProfile(XmlElement profile)
        {
            m_zoneWidthMM = JDFXml.Number(profile, "ZoneWidth", 0) * JDFXml.MM_PER_POINT;
            m_coverage = JDFXml.Numbers(JDFXml.Attribute(profile, "ZoneSettingsX"));
            foreach (XmlElement part in JDFXml.Descendants(profile, "InkZoneProfile"))
            {
                double[] settings = JDFXml.Numbers(JDFXml.Attribute(part, "ZoneSettingsX"));
                if (settings.Length > m_coverage.Length)
                {
                    Array.Resize(ref m_coverage, settings.Length);
                }
                for (int i = 0; i < settings.Length; i++)
                {
                    m_coverage[i] = Math.Max(m_coverage[i], settings[i]);
                }
            }
        }

        public int GetNumberOfZones()
        {
            return m_coverage.Length;
        }

        /// <summary>The zone width in millimetres (ZoneWidth is in points); 0 when not given.</summary>
        public double GetZoneWidth()
        {
            return m_zoneWidthMM;
        }

        /// <summary>The coverage of zone n (1-based); a zone outside the profile throws.</summary>
        public double GetInkZoneOneBased(int zone)
        {
            return m_coverage[zone - 1];
        }
    }
}
