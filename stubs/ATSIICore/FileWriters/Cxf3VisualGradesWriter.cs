// Replacement for the maker's ATSIICore.FileWriters.Cxf3VisualGradesWriter, written from this program's calls.
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Linq;

namespace ATSIICore.FileWriters
{
    /// <summary>
    /// Adds the operator's visual grades of the scored sheets to a CxF3 file written by
    /// CxF3ScorecardWriter, as a custom resource "VisualGrades" with one entry per sheet.
    /// </summary>
    public static class Cxf3VisualGradesWriter
    {
        public static void WriteVisualGradesToCxF(string cxfPath, List<VisualScore> visualScores)
        {
            XNamespace cxf = CxF3ScorecardWriter.CxF;
            XDocument document = XDocument.Load(cxfPath);
            XElement root = document.Root;
            XElement custom = root.Element(cxf + "CustomResources");
            if (custom == null)
            {
                custom = new XElement(cxf + "CustomResources");
                root.Add(custom);
            }
            var grades = new XElement("VisualGrades");
            int sheet = 0;
            foreach (VisualScore score in visualScores ?? new List<VisualScore>())
            {
                sheet++;
                if (score == null)
                {
                    continue;
                }
                var entry = new XElement("Sheet",
                    new XAttribute("Index", sheet.ToString(CultureInfo.InvariantCulture)),
                    new XAttribute("PrintClarity", score.printClarityScore.ToString(CultureInfo.InvariantCulture)),
                    new XAttribute("BarcodeQuality", score.barcodeQuality ?? string.Empty));
                for (int i = 0; i < score.numInks && i < score.inkScore.Length; i++)
                {
                    entry.Add(new XElement("Ink",
                        new XAttribute("Name", score.inkName[i] ?? string.Empty),
                        new XAttribute("Score", score.inkScore[i].ToString(CultureInfo.InvariantCulture))));
                }
                for (int i = 0; i < score.defect.Length; i++)
                {
                    if (score.defect[i])
                    {
                        entry.Add(new XElement("Defect", new XAttribute("Index", i.ToString(CultureInfo.InvariantCulture))));
                    }
                }
                grades.Add(entry);
            }
            custom.Add(grades);
            document.Save(cxfPath);
        }
    }
}
