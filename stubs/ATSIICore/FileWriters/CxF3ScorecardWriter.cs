// Replacement for the maker's ATSIICore.FileWriters.CxF3ScorecardWriter, written from this program's calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using AlraLio.ColorEnumerations.ColorStructs;
using AlraLio.Utility.Application;
using ATSIICore.Jobs;
using ATSIICore.Measurement;
using ATSIICore.Sheets;
using ATSIICore.Targets;
using ColorBar;

namespace ATSIICore.FileWriters
{
    /// <summary>
    /// Writes the measurements of a ColorCert job to a CxF3 file for scoring: one sheet (sheet
    /// mode) or every production sheet of the side shown (job mode). Each measured patch becomes a
    /// CxF object named as the ColorCert job (CCJ) names the colour, with its reflectance spectrum
    /// (400-700 nm, 10 nm, as factors) and its CIELab; the sheet, zone and patch are kept as tags.
    /// Gray balance patches are written only at the levels the CCJ has. Nothing is written when
    /// there is nothing measured to write (the caller then finds no file).
    /// </summary>
    public class CxF3ScorecardWriter
    {
        public static readonly XNamespace CxF = "http://colorexchangeformat.com/CxF3-core";
        private const string SpectralSpecification = "CSReflectance";
        private const string LabSpecification = "CSCIELab";

        private readonly ApplicationInformation _applicationInformation;
        private Dictionary<string, string> _colorNameMap = new Dictionary<string, string>();
        private GrayBalancePatchesPresent _grayBalancePatchesPresent = new GrayBalancePatchesPresent();
        private List<string> _nonSolidNames = new List<string>();

        public CxF3ScorecardWriter(ApplicationInformation applicationInformation)
        {
            _applicationInformation = applicationInformation;
        }

        /// <summary>
        /// A name made safe for a file name: characters a file name can't hold become '_'.
        /// </summary>
        public static string SanitizeFilename(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return string.Empty;
            }
            var builder = new StringBuilder(name.Length);
            char[] invalid = Path.GetInvalidFileNameChars().Concat(new[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|' }).ToArray();
            foreach (char c in name)
            {
                builder.Append(invalid.Contains(c) ? '_' : c);
            }
            return builder.ToString().Trim();
        }

        /// <summary>
        /// The job's colour names and the names the CCJ gives them.
        /// </summary>
        public void SetColorNameMap(Dictionary<string, string> colorNameMap)
        {
            _colorNameMap = colorNameMap ?? new Dictionary<string, string>();
        }

        public void SetGrayBalancePatchesPresent(GrayBalancePatchesPresent grayBalancePatchesPresent)
        {
            _grayBalancePatchesPresent = grayBalancePatchesPresent ?? new GrayBalancePatchesPresent();
        }

        /// <summary>
        /// The names of the CCJ's colours that are not solids (gray balance patches and tints).
        /// </summary>
        public void SetNonSolidNamesInOriginalCCJ(List<string> nonSolidNames)
        {
            _nonSolidNames = nonSolidNames ?? new List<string>();
        }

        /// <param name="job">The job.</param>
        /// <param name="sheetNumber">The sheet (from 1) in sheet mode.</param>
        /// <param name="cxfPath">The file to write.</param>
        /// <param name="jobMode">Every production sheet rather than one sheet.</param>
        /// <param name="netProfilerEnabled">Whether the job's NetProfiler data is valid.</param>
        public void WriteCxF(Job job, int sheetNumber, string cxfPath, bool jobMode, bool netProfilerEnabled)
        {
            bool front = job.IsSheetFront();
            ArrayList allSheets = job.GetSheetsModelVisitor().GetSheets(front);
            var sheets = new List<KeyValuePair<int, Sheet>>();
            for (int i = 0; i < allSheets.Count; i++)
            {
                var sheet = allSheets[i] as Sheet;
                if (sheet == null || sheet.IsEmpty())
                {
                    continue;
                }
                if (jobMode ? IsProduction(sheet.GetState()) : i + 1 == sheetNumber)
                {
                    sheets.Add(new KeyValuePair<int, Sheet>(i + 1, sheet));
                }
            }

            Dictionary<TPatchSignature, TargetColor> targetColors = job.GetTargetColorMap();
            var objects = new XElement(CxF + "ObjectCollection");
            int id = 0;
            foreach (KeyValuePair<int, Sheet> sheet in sheets)
            {
                foreach (MeasuredColorBarSegment tier in sheet.Value.GetAllZones())
                {
                    if (tier == null)
                    {
                        continue;
                    }
                    for (int p = 0; p < tier.Count; p++)
                    {
                        PatchMeasured patch = tier[p];
                        if (patch == null || patch.IsDud || patch.MeasuredColorData == null)
                        {
                            continue;
                        }
                        string name = GetPatchName(patch, targetColors);
                        if (name == null)
                        {
                            continue;
                        }
                        objects.Add(CreateObject(++id, name, patch, sheet.Key));
                    }
                }
            }
            if (id == 0)
            {
                return;
            }

            var document = new XDocument(new XDeclaration("1.0", "UTF-8", null),
                new XElement(CxF + "CxF", new XAttribute(XNamespace.Xmlns + "cc", CxF),
                    new XElement(CxF + "FileInformation",
                        new XElement(CxF + "Creator", "Press Tool " + _applicationInformation.ApplicationVersion),
                        new XElement(CxF + "CreationDate", DateTime.Now.ToString("s", CultureInfo.InvariantCulture)),
                        new XElement(CxF + "Description", string.Format(CultureInfo.InvariantCulture, "{0} / {1} {2}",
                            job.GetProjectName(), job.GetJobName(), jobMode ? "job" : "sheet " + sheetNumber)),
                        new XElement(CxF + "Tag", new XAttribute("Name", "NetProfiler"),
                            new XAttribute("Value", netProfilerEnabled ? "true" : "false"))),
                    new XElement(CxF + "Resources",
                        objects,
                        new XElement(CxF + "ColorSpecificationCollection",
                            new XElement(CxF + "ColorSpecification", new XAttribute("Id", SpectralSpecification),
                                new XElement(CxF + "MeasurementSpec",
                                    new XElement(CxF + "MeasurementType", "Spectrum_Reflectance"),
                                    new XElement(CxF + "WavelengthRange", new XAttribute("StartWL", 400), new XAttribute("Increment", 10)))),
                            new XElement(CxF + "ColorSpecification", new XAttribute("Id", LabSpecification),
                                new XElement(CxF + "TristimulusSpec",
                                    new XElement(CxF + "Illuminant", "D50"),
                                    new XElement(CxF + "Observer", "2_Degree")))))));
            string folder = Path.GetDirectoryName(Path.GetFullPath(cxfPath));
            if (!string.IsNullOrEmpty(folder))
            {
                Directory.CreateDirectory(folder);
            }
            document.Save(cxfPath);
        }

        private static bool IsProduction(ESheetState state)
        {
            return state == ESheetState.ePRODUCTION || state == ESheetState.Production || state == ESheetState.PRODUCTION ||
                   state == ESheetState.eProduction || state == ESheetState.ProductionSheet;
        }

        /// <summary>
        /// The CCJ's name of the patch's colour; null for a patch the CCJ does not score.
        /// </summary>
        private string GetPatchName(PatchMeasured patch, Dictionary<TPatchSignature, TargetColor> targetColors)
        {
            EPatchType type = patch.Type;
            if (type == EPatchType.Paper)
            {
                return "Paper";
            }
            if (type == EPatchType.GrayBalance)
            {
                return GetGrayBalanceName(patch);
            }
            TargetColor target;
            if (targetColors == null || !targetColors.TryGetValue(patch.GetTPatchSignature(), out target) || target == null)
            {
                return null;
            }
            string name;
            if (!_colorNameMap.TryGetValue(target.ColorName, out name) || string.IsNullOrEmpty(name))
            {
                name = target.ColorName;
            }
            if (type == EPatchType.Solid)
            {
                return name;
            }
            int[] tints = patch.GetTintsForPatch();
            string tintName = tints != null && tints.Length > 0 && type == EPatchType.Tint
                ? string.Format(CultureInfo.InvariantCulture, "{0} {1}%", name, tints[0]) : name;
            return _nonSolidNames.Count == 0 || _nonSolidNames.Contains(tintName) ? tintName : null;
        }

        /// <summary>
        /// Gray balance levels by their dot: highlight (to 35 %), midtone (to 60 %), shadow (below
        /// 100 %) and the three-colour solid.
        /// </summary>
        private string GetGrayBalanceName(PatchMeasured patch)
        {
            int[] tints = patch.GetTintsForPatch();
            int dot = tints != null && tints.Length > 0 ? tints.Max() : 100;
            string level;
            bool present;
            if (dot >= 100)
            {
                level = "Solid";
                present = _grayBalancePatchesPresent.solid;
            }
            else if (dot > 60)
            {
                level = "SC";
                present = _grayBalancePatchesPresent.SC;
            }
            else if (dot > 35)
            {
                level = "HR";
                present = _grayBalancePatchesPresent.HR;
            }
            else
            {
                level = "HC";
                present = _grayBalancePatchesPresent.HC;
            }
            if (!present)
            {
                return null;
            }
            string original = _nonSolidNames.FirstOrDefault(n => n.IndexOf(level, StringComparison.OrdinalIgnoreCase) >= 0);
            return original ?? "Gray Balance " + level;
        }

        private static XElement CreateObject(int id, string name, PatchMeasured patch, int sheetNumber)
        {
            ColorData data = patch.MeasuredColorData;
            var values = new XElement(CxF + "ColorValues");
            if (data.IsReflsAvailable())
            {
                string spectrum = string.Join(" ", data.GetRefls().Select(r => (r / 100.0).ToString("0.#####", CultureInfo.InvariantCulture)));
                values.Add(new XElement(CxF + "ReflectanceSpectrum", new XAttribute("ColorSpecification", SpectralSpecification),
                    new XAttribute("StartWL", 400), spectrum));
            }
            if (data.IsLabAvailable())
            {
                CIELABCOORD lab = data.GetLab();
                values.Add(new XElement(CxF + "ColorCIELab", new XAttribute("ColorSpecification", LabSpecification),
                    new XElement(CxF + "L", Format(lab.L)), new XElement(CxF + "A", Format(lab.a)), new XElement(CxF + "B", Format(lab.b))));
            }
            return new XElement(CxF + "Object", new XAttribute("ObjectType", "Target"), new XAttribute("Name", name),
                new XAttribute("Id", id.ToString(CultureInfo.InvariantCulture)),
                new XElement(CxF + "CreationDate", DateTime.Now.ToString("s", CultureInfo.InvariantCulture)),
                new XElement(CxF + "TagCollection",
                    Tag("Sheet", sheetNumber), Tag("Zone", patch.ZoneNumber), Tag("Patch", patch.PatchNumber), Tag("PatchType", patch.Type)),
                values);
        }

        private static XElement Tag(string name, object value)
        {
            return new XElement(CxF + "Tag", new XAttribute("Name", name), new XAttribute("Value", Convert.ToString(value, CultureInfo.InvariantCulture)));
        }

        private static string Format(double value)
        {
            return value.ToString("0.###", CultureInfo.InvariantCulture);
        }
    }
}
