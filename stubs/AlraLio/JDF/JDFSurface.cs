// Replacement for the maker's AlraLio.JDF.JDFSurface, written from this program's calls.
using System.Collections.Generic;
using System.Xml;

namespace AlraLio.JDF
{
    /// <summary>
    /// One side of the sheet and its colour control strips. A strip whose centre lies in the half
    /// of the sheet at the gripper (low y) is a gripper strip, else a tail strip; each edge gives
    /// two strips, the nearer to the edge first, padded with null strips.
    /// </summary>
    public class JDFSurface
    {
        private readonly List<XmlElement> m_gripper = new List<XmlElement>();
        private readonly List<XmlElement> m_tail = new List<XmlElement>();

        internal JDFSurface(XmlElement surface, XmlElement sheet, XmlElement media)
        {
            double height = SheetHeight(surface, sheet, media);
            List<KeyValuePair<double, XmlElement>> strips = new List<KeyValuePair<double, XmlElement>>();
            foreach (XmlElement strip in JDFXml.Descendants(surface, "ColorControlStrip"))
            {
                double[] center = JDFXml.Numbers(JDFXml.Attribute(strip, "Center"));
                strips.Add(new KeyValuePair<double, XmlElement>(center.Length > 1 ? center[1] : 0, strip));
            }
            strips.Sort((first, second) => first.Key.CompareTo(second.Key));
            foreach (KeyValuePair<double, XmlElement> strip in strips)
            {
                if (height <= 0 || strip.Key < height / 2)
                {
                    m_gripper.Add(strip.Value);
                }
                else
                {
                    m_tail.Insert(0, strip.Value);
                }
            }
        }

        public JDFColorControlStrip[] GetGripperColorControlStrips()
        {
            return Strips(m_gripper);
        }

        public JDFColorControlStrip[] GetTailColorControlStrips()
        {
            return Strips(m_tail);
        }

        /// <summary>With strips at both edges, the gripper ones are scanned.</summary>
        public bool ScanGripperColorBar()
        {
            return m_gripper.Count > 0;
        }

        private static JDFColorControlStrip[] Strips(List<XmlElement> elements)
        {
            JDFColorControlStrip[] strips = new JDFColorControlStrip[2];
            for (int i = 0; i < strips.Length; i++)
            {
                strips[i] = i < elements.Count ? new JDFColorControlStrip(elements[i]) : JDFColorControlStrip.Null;
            }
            return strips;
        }

        private static double SheetHeight(XmlElement surface, XmlElement sheet, XmlElement media)
        {
            double[] box = JDFXml.Numbers(JDFXml.Attribute(surface, "SurfaceContentsBox") ?? JDFXml.Attribute(sheet, "SurfaceContentsBox"));
            if (box.Length == 4)
            {
                return box[3] - box[1];
            }
            double[] dimension = JDFXml.Numbers(JDFXml.Attribute(media, "Dimension"));
            return dimension.Length > 1 ? dimension[1] : 0;
        }
    }
}
