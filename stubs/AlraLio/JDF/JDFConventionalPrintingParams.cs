// Replacement for the maker's AlraLio.JDF.JDFConventionalPrintingParams, written from this program's calls.
using System;
using System.Collections.Generic;
using System.Xml;

namespace AlraLio.JDF
{
    /// <summary>
    /// The JDF ConventionalPrintingParams with what the press needs of the device: the printing
    /// units are the print modules of the ModulePool, and the units in use are the first ones,
    /// one per colorant of ColorantControl's DeviceColorantOrder (or ColorantOrder).
    /// </summary>
    public class JDFConventionalPrintingParams
    {
        private readonly XmlElement m_params;
        private readonly XmlElement m_modulePool;
        private readonly XmlElement m_colorantControl;

        internal JDFConventionalPrintingParams(XmlElement printingParams, XmlElement modulePool, XmlElement colorantControl)
        {
            m_params = printingParams;
            m_modulePool = modulePool;
            m_colorantControl = colorantControl;
        }

        public EWorkStyle GetWorkStyle()
        {
            string workStyle = JDFXml.Attribute(m_params, "WorkStyle");
            EWorkStyle value;
            if (workStyle != null && Enum.TryParse(workStyle, true, out value))
            {
                return value;
            }
            return EWorkStyle.Simplex;
        }

        /// <summary>Left unless the ticket says Right or Center.</summary>
        public ESheetLay GetSheetLay()
        {
            switch (JDFXml.Attribute(m_params, "SheetLay"))
            {
                case "Right":
                    return ESheetLay.DORight;
                case "Center":
                    return ESheetLay.DOCenter;
                default:
                    return ESheetLay.DOLeft;
            }
        }

        /// <summary>The unit from which a perfecting press prints the back side; 0 when not given.</summary>
        public int GetPerfectingModule()
        {
            return (int)JDFXml.Number(m_params, "PerfectingModule", 0);
        }

        /// <summary>Number of print modules of the device; 0 when the ticket names none.</summary>
        public int GetTotalPrintingUnits()
        {
            int count = 0;
            foreach (XmlElement module in JDFXml.Descendants(m_modulePool, "Module"))
            {
                string type = JDFXml.Attribute(module, "ModuleType");
                if (type == null || type == "PrintModule")
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>1 when the unit (0-based) prints a colorant, else 0.</summary>
        public int IsPrintingModuleUsed(int unitIndex)
        {
            return unitIndex >= 0 && unitIndex < ColorantCount(m_colorantControl) ? 1 : 0;
        }

        internal static List<string> Colorants(XmlElement colorantControl)
        {
            List<string> names = new List<string>();
            XmlElement order = JDFXml.First(colorantControl, "DeviceColorantOrder") ?? JDFXml.First(colorantControl, "ColorantOrder");
            foreach (XmlElement separation in JDFXml.Descendants(order, "SeparationSpec"))
            {
                names.Add(JDFXml.Attribute(separation, "Name"));
            }
            return names;
        }

        private static int ColorantCount(XmlElement colorantControl)
        {
            return Colorants(colorantControl).Count;
        }
    }
}
