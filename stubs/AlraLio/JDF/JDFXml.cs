// Part of the replacement for the maker's AlraLio.JDF library: reading JDF XML.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace AlraLio.JDF
{
    /// <summary>Element and attribute lookups on a JDF document, by local name whatever the JDF
    /// namespace version, and JDF's number lists. Lengths in JDF are in points.</summary>
    internal static class JDFXml
    {
        internal const double MM_PER_POINT = 25.4 / 72.0;

        internal static IEnumerable<XmlElement> Descendants(XmlNode node, string localName)
        {
            if (node == null)
            {
                yield break;
            }
            foreach (XmlNode child in node.ChildNodes)
            {
                XmlElement element = child as XmlElement;
                if (element == null)
                {
                    continue;
                }
                if (element.LocalName == localName)
                {
                    yield return element;
                }
                foreach (XmlElement inner in Descendants(element, localName))
                {
                    yield return inner;
                }
            }
        }

        internal static XmlElement First(XmlNode node, string localName)
        {
            foreach (XmlElement element in Descendants(node, localName))
            {
                return element;
            }
            return null;
        }

        internal static string Attribute(XmlElement element, string name)
        {
            if (element == null || !element.HasAttribute(name))
            {
                return null;
            }
            return element.GetAttribute(name);
        }

        internal static double[] Numbers(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return new double[0];
            }
            string[] parts = text.Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            double[] numbers = new double[parts.Length];
            for (int i = 0; i < parts.Length; i++)
            {
                numbers[i] = double.Parse(parts[i], NumberStyles.Float, CultureInfo.InvariantCulture);
            }
            return numbers;
        }

        internal static double Number(XmlElement element, string name, double defaultValue)
        {
            double[] numbers = Numbers(Attribute(element, name));
            return numbers.Length > 0 ? numbers[0] : defaultValue;
        }
    }
}
