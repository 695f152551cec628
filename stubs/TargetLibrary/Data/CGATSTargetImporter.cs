// Replacement for the maker's TargetLibrary.Data.CGATSTargetImporter, written from this program's calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using AlraLio.ColorEnumerations;
using AlraLio.ColorEnumerations.ColorStructs;
using ATSIICore;
using ATSIICore.DefaultSettings;
using ATSIICore.Inks;
using ATSIICore.OutputGenerator;
using ATSIICore.Targets;
using ATSIICore.TargetTolerance;
using ProxyPort;

namespace TargetLibrary.Data
{
    /// <summary>
    /// Makes targets from a CGATS characterization data set (CMYK values with their L*a*b* and/or
    /// spectral values, e.g. a CGATS.21 reference print condition): the paper, the solid of each
    /// process ink, the tints of each ink, the two-ink overprints of solids and the three- and
    /// four-ink patches. Patches the file lists more than once are averaged. The L*, a* and b*
    /// targets of each colour are the file's values; their tolerances are the default ones.
    /// </summary>
    public class CGATSTargetImporter
    {
        private static readonly string[] ProcessInkNames = { "Cyan", "Magenta", "Yellow", "Black" };
        private static readonly EAttributeType[] LabAttributes = { EAttributeType.L1, EAttributeType.A_1, EAttributeType.B1 };

        private readonly IDBDefaultSettingsDataSource m_defaultSettingsDataSource;
        private readonly DefaultTargetGenerator m_defaultTargetGenerator;
        private readonly InkWellsInterface m_inkWells;
        private DeviceMeasurementCondition m_measCondition;

        /// <param name="inkWells">the ink wells the process inks are looked up in by colour name;
        /// null for the process order (cyan, magenta, yellow, black in wells 1 to 4)</param>
        /// <param name="measCondition">the measurement condition of the file's values unless the
        /// file names one (MEASUREMENT_CONDITION)</param>
        public CGATSTargetImporter(IDBDefaultSettingsDataSource defaultSettingsDataSource, DefaultTargetGenerator defaultTargetGenerator,
                                   InkWellsInterface inkWells, DeviceMeasurementCondition measCondition)
        {
            m_defaultSettingsDataSource = defaultSettingsDataSource;
            m_defaultTargetGenerator = defaultTargetGenerator;
            m_inkWells = inkWells;
            m_measCondition = measCondition;
        }

        /// <summary>The measurement condition of the values imported last.</summary>
        public DeviceMeasurementCondition GetMeasCondition()
        {
            return m_measCondition;
        }

        /// <summary>
        /// The ink well of a process ink of the file; ArgumentException for another name.
        /// </summary>
        public int GetInkWellFromColorName(string strColorName)
        {
            int iProcessIndex = Array.IndexOf(ProcessInkNames, strColorName);
            if (iProcessIndex < 0)
                throw new ArgumentException(string.Format("{0} is not a process ink of the CGATS file.", strColorName));
            if (m_inkWells == null)
                return iProcessIndex + 1;
            for (int iInkWell = 1; iInkWell <= InkWellsInterface.MAX_INK_WELLS; iInkWell++)
            {
                Ink ink = m_inkWells.GetInk(iInkWell);
                if (ink != null && string.Equals(ink.GetColorName(), strColorName, StringComparison.OrdinalIgnoreCase))
                    return iInkWell;
            }
            throw new ArgumentException(string.Format("No ink well holds {0}.", strColorName));
        }

        /// <param name="strLibraryName">the name of the data set (DESCRIPTOR, else the file's name),
        /// the colour group of the colours made</param>
        /// <param name="bApplyDefaultTarTols">whether the targets first get every target and
        /// tolerance the default settings give for their colours on the file's paper</param>
        public List<Target> ImportTargets(string strFileName, out string strLibraryName, bool bApplyDefaultTarTols)
        {
            string strText = File.ReadAllText(strFileName);
            string strLibrary = Keyword(strText, "DESCRIPTOR") ?? Path.GetFileNameWithoutExtension(strFileName);
            strLibraryName = strLibrary;
            string strMeasCondition = Keyword(strText, "MEASUREMENT_CONDITION");
            DeviceMeasurementCondition measCondition;
            if (strMeasCondition != null && Enum.TryParse(strMeasCondition, true, out measCondition))
                m_measCondition = measCondition;

            List<Patch> patches = ReadPatches(strText);
            Patch paper = patches.FirstOrDefault(p => p.Inks.Length == 0);
            Patch[] solids = new Patch[ProcessInkNames.Length];
            foreach (Patch patch in patches.Where(p => p.Inks.Length == 1 && p.Percents[0] == 100))
                solids[patch.Inks[0]] = patch;

            var measConds = new List<DeviceMeasurementCondition> { m_measCondition };
            var targets = new List<Target>();
            TargetColor paperColor = null;
            if (paper != null)
            {
                paperColor = TargetColor.CreatePaper("Paper", new TemplateColorGroup { Name = strLibrary }, 0, null,
                                                     new[] { paper.ColorData });
                targets.Add(Finish(new TargetPaper(paperColor, EDeltaECalculation.CIE2000, measConds), paperColor,
                                   new[] { paper }, bApplyDefaultTarTols));
            }

            for (int iInk = 0; iInk < ProcessInkNames.Length; iInk++)
            {
                if (solids[iInk] != null)
                {
                    TargetColor solid = TargetColor.CreateSolid(ProcessInkNames[iInk], strLibrary, solids[iInk].ColorData);
                    targets.Add(Finish(new TargetInk(solid, null, EDeltaECalculation.CIE2000, null, measConds), paperColor,
                                       new[] { solids[iInk] }, bApplyDefaultTarTols));
                }
                Patch[] tints = patches.Where(p => p.Inks.Length == 1 && p.Inks[0] == iInk && p.Percents[0] < 100)
                                       .OrderBy(p => p.Percents[0]).ToArray();
                if (tints.Length > 0)
                {
                    ColorData solidData = SolidData(solids, iInk);
                    var tintTarget = new ImportedTarget(ETargetType.eTint, measConds, tints.Select(
                        t => TargetColor.CreateTint(ProcessInkNames[iInk], strLibrary, solidData, t.Percents[0])).ToArray());
                    targets.Add(Finish(tintTarget, paperColor, tints, bApplyDefaultTarTols));
                }
            }

            foreach (Patch patch in patches.Where(p => p.Inks.Length == 2 && p.Percents.All(v => v == 100)))
            {
                TargetColor overprint = TargetColor.CreateOverprint(Name(patch),
                    ProcessInkNames[patch.Inks[0]], strLibrary, SolidData(solids, patch.Inks[0]),
                    ProcessInkNames[patch.Inks[1]], strLibrary, SolidData(solids, patch.Inks[1]));
                targets.Add(Finish(new TargetOverprint(overprint, EDeltaECalculation.CIE2000), paperColor, new[] { patch },
                                   bApplyDefaultTarTols));
            }

            // Three- and four-ink patches: the colour is made of the tints of the first three inks
            // (a four-ink patch's name tells its black).
            foreach (Patch patch in patches.Where(p => p.Inks.Length >= 3))
            {
                TargetColor color = TargetColor.CreateGrayBalance(Name(patch),
                    ProcessInkNames[patch.Inks[0]], strLibrary, SolidData(solids, patch.Inks[0]), patch.Percents[0],
                    ProcessInkNames[patch.Inks[1]], strLibrary, SolidData(solids, patch.Inks[1]), patch.Percents[1],
                    ProcessInkNames[patch.Inks[2]], strLibrary, SolidData(solids, patch.Inks[2]), patch.Percents[2]);
                Target target = patch.Inks.Length == 3
                    ? (Target)new Target3ColorOverprint(color, EDeltaECalculation.CIE2000)
                    : new ImportedTarget(ETargetType.eFourInk, measConds, color);
                targets.Add(Finish(target, paperColor, new[] { patch }, bApplyDefaultTarTols));
            }
            return targets;
        }

        /// <summary>
        /// Gives each colour of the target (in the order of the patches) the file's L*, a*, b* as
        /// targets, after the defaults when asked for.
        /// </summary>
        private Target Finish(Target target, TargetColor paper, Patch[] patches, bool bApplyDefaultTarTols)
        {
            if (bApplyDefaultTarTols && m_defaultTargetGenerator != null)
                m_defaultTargetGenerator.UpdateTarget(target, paper);
            TargetColor[] colors = target.GetTargetColors();
            for (int i = 0; i < colors.Length && i < patches.Length; i++)
            {
                CIELABCOORD lab = patches[i].Lab;
                double[] values = { lab.L, lab.a, lab.b };
                for (int a = 0; a < LabAttributes.Length; a++)
                {
                    TarTolData defaults = m_defaultSettingsDataSource == null ? null
                        : m_defaultSettingsDataSource.LoadDefaultTargetTolerance(LabAttributes[a], colors[i].ColorType, m_measCondition);
                    target[colors[i], LabAttributes[a]] = new TarTolData(defaults == null ? 0.0 : defaults.ActionTolerance,
                        defaults == null ? 0.0 : defaults.ControlTolerance, values[a], m_measCondition);
                }
            }
            return target;
        }

        private static ColorData SolidData(Patch[] solids, int iInk)
        {
            return solids[iInk] == null ? null : solids[iInk].ColorData;
        }

        private static string Name(Patch patch)
        {
            if (patch.Percents.All(v => v == 100))
                return string.Join("+", patch.Inks.Select(i => ProcessInkNames[i]).ToArray());
            return string.Join(" ", patch.Inks.Select((ink, i) => ProcessInkNames[ink].Substring(0, 1) +
                                                                  patch.Percents[i].ToString(CultureInfo.InvariantCulture)).ToArray());
        }

        private static string Keyword(string strText, string strKeyword)
        {
            foreach (string line in strText.Replace("\r", string.Empty).Split('\n'))
            {
                string trimmed = line.Trim();
                if (trimmed == "BEGIN_DATA_FORMAT")
                    break;
                if (trimmed.StartsWith(strKeyword + " ", StringComparison.Ordinal) || trimmed.StartsWith(strKeyword + "\t", StringComparison.Ordinal))
                    return trimmed.Substring(strKeyword.Length).Trim().Trim('"');
            }
            return null;
        }

        /// <summary>
        /// The patches of the file by their CMYK values (duplicates averaged), each with its
        /// colour: the spectrum (400-700 nm) where the file has one, the L*a*b* otherwise.
        /// </summary>
        private List<Patch> ReadPatches(string strText)
        {
            var cgats = new CMgCgatsFile();
            cgats.ParseTxtTarget(strText);
            mgColor[] devices = cgats.GetDeviceColors(0);
            if (devices.Length == 0 || devices[0].ColorType != mgColorType.MG_COLORTYPE_CMYK)
                throw new ApplicationException("The CGATS file has no CMYK values.");
            mgPatchType[] formats = cgats.get_AvailableDstFormats(0);
            mgPatchData[] spectra = formats.Contains(mgPatchType.MG_ES_31_V2) ? cgats.get_DstVals(0, mgPatchType.MG_ES_31_V2) : null;
            mgPatchData[] labs = formats.Contains(mgPatchType.MG_ES_LAB) ? cgats.get_DstVals(0, mgPatchType.MG_ES_LAB) : null;
            if (spectra == null && labs == null)
                throw new ApplicationException("The CGATS file has neither L*a*b* nor spectral values.");

            var groups = new Dictionary<string, List<int>>();
            var order = new List<string>();
            for (int row = 0; row < devices.Length; row++)
            {
                string key = string.Join(",", devices[row].Channels.Select(c => ((int)Math.Round(c)).ToString(CultureInfo.InvariantCulture)).ToArray());
                List<int> rows;
                if (!groups.TryGetValue(key, out rows))
                {
                    groups[key] = rows = new List<int>();
                    order.Add(key);
                }
                rows.Add(row);
            }

            var patches = new List<Patch>();
            foreach (string key in order)
            {
                List<int> rows = groups[key];
                int[] percents = devices[rows[0]].Channels.Select(c => (int)Math.Round(c)).ToArray();
                var patch = new Patch
                {
                    Inks = Enumerable.Range(0, percents.Length).Where(i => percents[i] > 0).ToArray()
                };
                patch.Percents = patch.Inks.Select(i => percents[i]).ToArray();
                ColorData colorData;
                if (spectra != null)
                {
                    double[] refls = new double[31];
                    foreach (int row in rows)
                    {
                        double[] resampled = Resample(spectra[row]);
                        for (int i = 0; i < refls.Length; i++)
                            refls[i] += resampled[i] / rows.Count;
                    }
                    colorData = new ColorData(refls, ATSIIConstants.ILLUMOBS, ATSIIConstants.EDENSITYSTATUS, ECalSpaceType.eFileLoaded, m_measCondition);
                }
                else
                {
                    colorData = new ColorData(AverageLab(labs, rows), ATSIIConstants.ILLUMOBS, ATSIIConstants.EDENSITYSTATUS, ECalSpaceType.eFileLoaded);
                    colorData.ColorimetricMeasurementCondition = m_measCondition;
                }
                patch.ColorData = colorData;
                patch.Lab = labs != null ? AverageLab(labs, rows) : colorData.GetLab();
                patches.Add(patch);
            }
            return patches;
        }

        private static CIELABCOORD AverageLab(mgPatchData[] labs, List<int> rows)
        {
            double l = 0, a = 0, b = 0;
            foreach (int row in rows)
            {
                l += labs[row].vals.Lab.L / rows.Count;
                a += labs[row].vals.Lab.a / rows.Count;
                b += labs[row].vals.Lab.b / rows.Count;
            }
            return new CIELABCOORD(l, a, b);
        }

        /// <summary>
        /// The spectrum at 400, 410 ... 700 nm in percent (linear between the file's wavelengths;
        /// values up to 1 are fractions).
        /// </summary>
        private static double[] Resample(mgPatchData spectrum)
        {
            double[] wavelengths = CMgSpectralTools.GetWavelengthes(spectrum);
            double[] values = spectrum.vals.Reflectances;
            double scale = values.Max() <= 1.0 ? 100.0 : 1.0;
            var refls = new double[31];
            for (int i = 0; i < refls.Length; i++)
            {
                double nm = 400 + 10 * i;
                int upper = Array.FindIndex(wavelengths, w => w >= nm);
                if (upper < 0)
                    refls[i] = values[values.Length - 1];
                else if (upper == 0 || wavelengths[upper] == nm)
                    refls[i] = values[upper];
                else
                {
                    double t = (nm - wavelengths[upper - 1]) / (wavelengths[upper] - wavelengths[upper - 1]);
                    refls[i] = values[upper - 1] + t * (values[upper] - values[upper - 1]);
                }
                refls[i] *= scale;
            }
            return refls;
        }

        private sealed class Patch
        {
            /// <summary>Indexes of the process inks printed (0 cyan ... 3 black), in that order.</summary>
            public int[] Inks;
            public int[] Percents;
            public ColorData ColorData;
            public CIELABCOORD Lab;
        }

        /// <summary>A target of a kind only a file gives: the tints of one ink, a four-ink patch.</summary>
        private sealed class ImportedTarget : Target
        {
            public ImportedTarget(ETargetType eTargetType, List<DeviceMeasurementCondition> measConds, params TargetColor[] colors)
                : base(colors[0], eTargetType, EDeltaECalculation.CIE2000, measConds)
            {
                for (int i = 1; i < colors.Length; i++)
                    AddTargetColor(colors[i]);
            }
        }
    }
}
