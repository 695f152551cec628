// Replacement for the maker's ATSIICore.Jobs.Profile.FileWriterVisitor, written from this program's calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using AlraLio.ColorEnumerations;
using AlraLio.ColorMath;
using ATSII.BestMatch;
using ATSII.Measurement;
using ATSIICore.Calculations;
using ATSIICore.Density;
using ATSIICore.OutputGenerator;
using ATSIICore.Sheets;
using ATSIICore.TargetTolerance;
using ATSIICore.Targets;
using ATSIICore.Util;
using ColorBar;

namespace ATSIICore.Jobs.Profile
{
    /// <summary>
    /// Writes the job's post-scan CLC file after each measurement (when the settings ask for it)
    /// and whenever targets change: the job and side, the density target and tolerances of each ink
    /// in each zone, the sheet averages the graphs show, and the best-match and CTV results of the
    /// last measurement. The file then goes to the CLC program (CLCProcess).
    ///
    /// The file is an INI-style text: a [Job] section (Project, Job, Side, Time, Zones,
    /// MinPrintedZone, MaxPrintedZone, MeasurementCondition), an [Ink n] section per ink well
    /// (Name, ActionTolerance, ControlTolerance, Targets = one value per zone), a [SheetAverages]
    /// section (a line per colour and attribute: its average values, e.g. L*;a*;b*;ΔE of a ΔE),
    /// and [BestMatch] and [CTV] sections with one line per zone.
    ///
    /// When the job loads with the post-scan files on, each measurement also writes an XML file
    /// (the sheet's averages per zone and for the sheet, by colour and attribute) and an SVF
    /// file (the measured patches: zone, type, inks, dud, Lab and reflectances) beside the CLC
    /// file, with the extensions .xml and .svf.
    /// </summary>
    public class FileWriterVisitor : ICLFFileWriter
    {
        private readonly Job m_job;
        private readonly ICLCOutputOptions m_clcOutputOptions;
        private readonly CLCProcess m_clcProcess;
        private readonly FileWriterCLFFactory m_fileWriterCLFFactory;
        private readonly FileWriterCLFUtility m_fileWriterCLFUtility;
        private readonly bool m_bWriteProfileFiles;
        private readonly ISVFColorbarSegmentGetter m_colorbarSegmentGetter;

        private int m_iMinPrintedZone = -1;
        private int m_iMaxPrintedZone = -1;
        private Hashtable m_sheetAverages;
        private List<BestMatchDataForZone> m_bestMatchData;
        private IEnumerable m_ctvData;

        public FileWriterVisitor(Job job, bool bBelreroApplication, bool bIsCapricorn, ICLCOutputOptions clcOutputOptions,
            CLCProcess clcProcess, DensityCollectorMap densityCollectorMap, DensityCollectorMap densityCollectorWithDudsMap,
            FileWriterCLFFactory fileWriterCLFFactory, JobAndDensityInfoHolderFactory jobAndDensityInfoHolderFactory,
            ATS2IniFile ats2IniFile, FileWriterCLFUtility fileWriterCLFUtility, bool bWriteProfileFiles,
            ISVFColorbarSegmentGetter colorbarSegmentGetter, PressToolOptionsFromIniFile pressToolOptions,
            FileLocationHelper fileLocationHelper)
        {
            m_job = job;
            m_clcOutputOptions = clcOutputOptions;
            m_clcProcess = clcProcess;
            m_fileWriterCLFFactory = fileWriterCLFFactory ?? new FileWriterCLFFactory();
            m_fileWriterCLFUtility = fileWriterCLFUtility ?? new FileWriterCLFUtility();
            m_bWriteProfileFiles = bWriteProfileFiles;
            m_colorbarSegmentGetter = colorbarSegmentGetter;
        }

        /// <summary>
        /// A measurement was scored: the file is written (and the CLC program run) when the
        /// settings ask for the CLC output.
        /// </summary>
        public virtual void OnMeasurementDoneEvent(int iMinPrintedZone, int iMaxPrintedZone)
        {
            m_iMinPrintedZone = iMinPrintedZone;
            m_iMaxPrintedZone = iMaxPrintedZone;
            if (m_clcOutputOptions != null && m_clcOutputOptions.ProduceCLCFile)
            {
                // The CLC program is run once all three files of the scan are written.
                WriteCLFFile(false);
                Sheet sheet = m_job == null ? null : m_job.GetSheetsModelVisitor().GetLastNonEmptyElementForCurrentSide() as Sheet;
                if (m_bWriteProfileFiles && sheet != null && !m_job.IsJobDefaultJob())
                {
                    WriteXMLFile(Path.ChangeExtension(CLFFilePath, ".xml"), sheet);
                    WriteSVFFile(Path.ChangeExtension(CLFFilePath, ".svf"), sheet);
                }
                if (m_job != null && !m_job.IsJobDefaultJob() && m_clcProcess != null)
                {
                    m_clcProcess.CLCExecute();
                }
            }
        }

        /// <summary>
        /// A job was loaded: what was gathered for the previous one is dropped.
        /// </summary>
        public virtual void ResetJobAndDensityInfoHolders()
        {
            m_iMinPrintedZone = -1;
            m_iMaxPrintedZone = -1;
            m_sheetAverages = null;
            m_bestMatchData = null;
            m_ctvData = null;
        }

        public virtual void SetSheetAverages(Hashtable sheetAverages)
        {
            m_sheetAverages = sheetAverages;
        }

        public virtual void SetBestMatchData(List<BestMatchDataForZone> bestMatchData)
        {
            m_bestMatchData = bestMatchData;
        }

        public virtual void SetCTVData(IEnumerable ctvData)
        {
            m_ctvData = ctvData;
        }

        public virtual void WriteCLFFile(bool bLaunchCLC)
        {
            if (m_job == null || m_job.IsJobDefaultJob())
            {
                return;
            }
            using (TextWriter writer = m_fileWriterCLFFactory.CreateWriter(CLFFilePath))
            {
                WriteJob(writer);
                WriteInks(writer);
                WriteSheetAverages(writer);
                WriteBestMatch(writer);
                WriteCTV(writer);
            }
            if (bLaunchCLC && m_clcProcess != null)
            {
                m_clcProcess.CLCExecute();
            }
        }

        private string CLFFilePath
        {
            get
            {
                return m_clcOutputOptions != null && !string.IsNullOrEmpty(m_clcOutputOptions.CLCFile)
                    ? m_clcOutputOptions.CLCFile.Replace('\\', Path.DirectorySeparatorChar)
                    : m_fileWriterCLFUtility.GetDefaultFilePath(m_job);
            }
        }

        private void WriteJob(TextWriter writer)
        {
            writer.WriteLine("[Job]");
            writer.WriteLine("Project=" + m_job.GetProjectName());
            writer.WriteLine("Job=" + m_job.GetJobName());
            writer.WriteLine("Side=" + (m_job.IsSheetFront() ? "Front" : "Back"));
            writer.WriteLine("Time=" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture));
            writer.WriteLine("Zones=" + ZoneCount.ToString(CultureInfo.InvariantCulture));
            writer.WriteLine("MinPrintedZone=" + m_iMinPrintedZone.ToString(CultureInfo.InvariantCulture));
            writer.WriteLine("MaxPrintedZone=" + m_iMaxPrintedZone.ToString(CultureInfo.InvariantCulture));
            writer.WriteLine("MeasurementCondition=" + m_job.DensitometricMeasurementCondition);
            writer.WriteLine();
        }

        private void WriteInks(TextWriter writer)
        {
            TarTolsWrapper tarTols = m_job.GetTarTolsWrapper();
            if (tarTols == null)
            {
                return;
            }
            DeviceMeasurementCondition condition = m_job.DensitometricMeasurementCondition;
            foreach (KeyValuePair<TPatchSignature, TargetColor> entry in m_job.GetTargetColorMap())
            {
                if (entry.Key.PatchType != EPatchType.Solid || entry.Value == null)
                {
                    continue;
                }
                TarTol tarTol = tarTols.GetTarTol(entry.Value.ColorName, EAttributeType.Density);
                if (tarTol == null)
                {
                    continue;
                }
                writer.WriteLine("[Ink " + entry.Key.IInkWell1.ToString(CultureInfo.InvariantCulture) + "]");
                writer.WriteLine("Name=" + entry.Value.ColorName);
                writer.WriteLine("ActionTolerance=" + m_fileWriterCLFUtility.Format(tarTol.GetActionToleranceDelta(condition)));
                writer.WriteLine("ControlTolerance=" + m_fileWriterCLFUtility.Format(tarTol.GetControlToleranceDelta(condition)));
                var targets = new List<string>();
                for (int zone = 1; zone <= ZoneCount; zone++)
                {
                    targets.Add(m_fileWriterCLFUtility.Format(tarTol.GetTarget(zone, condition)));
                }
                writer.WriteLine("Targets=" + string.Join(";", targets));
                writer.WriteLine();
            }
        }

        private void WriteSheetAverages(TextWriter writer)
        {
            if (m_sheetAverages == null)
            {
                return;
            }
            writer.WriteLine("[SheetAverages]");
            foreach (KeyValuePair<TColorKeyAndEAttribute, AverageCalculatedValue> average in Sorted(m_sheetAverages.Cast<DictionaryEntry>()
                .Select(e => new KeyValuePair<TColorKeyAndEAttribute, AverageCalculatedValue>((TColorKeyAndEAttribute)e.Key, (AverageCalculatedValue)e.Value))))
            {
                writer.WriteLine(average.Key.ColorKey.ColorName + "." + AttributeName(average.Key.AttrType) + "=" + FormatAverage(average.Value));
            }
            writer.WriteLine();
        }

        /// <summary>Averages by colour name, then attribute.</summary>
        private static IEnumerable<KeyValuePair<TColorKeyAndEAttribute, AverageCalculatedValue>> Sorted(
            IEnumerable<KeyValuePair<TColorKeyAndEAttribute, AverageCalculatedValue>> averages)
        {
            return averages.OrderBy(a => a.Key.ColorKey.ColorName, StringComparer.Ordinal).ThenBy(a => (int)a.Key.AttrType);
        }

        /// <summary>The first of an attribute's spellings (the enum gives several one value).</summary>
        private static string AttributeName(EAttributeType eAttributeType)
        {
            return typeof(EAttributeType).GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static)
                .First(f => (EAttributeType)f.GetValue(null) == eAttributeType).Name;
        }

        /// <summary>An average's values separated by ';', those after the last number left out.</summary>
        private string FormatAverage(AverageCalculatedValue average)
        {
            AverageCalculatedValue.Values values = average.ActualValue;
            var parts = new List<string>(new[] { values.DValue1, values.DValue2, values.DValue3, values.DValue4 }.Select(m_fileWriterCLFUtility.Format));
            while (parts.Count > 1 && parts[parts.Count - 1].Length == 0)
            {
                parts.RemoveAt(parts.Count - 1);
            }
            return string.Join(";", parts);
        }

        /// <summary>The sheet's averages: each zone's and the sheet's, by colour and attribute.</summary>
        private void WriteXMLFile(string strFile, Sheet sheet)
        {
            using (TextWriter text = m_fileWriterCLFFactory.CreateWriter(strFile))
            using (XmlWriter writer = XmlWriter.Create(text, new XmlWriterSettings { Indent = true }))
            {
                writer.WriteStartElement("PostScan");
                writer.WriteAttributeString("Project", m_job.GetProjectName());
                writer.WriteAttributeString("Job", m_job.GetJobName());
                writer.WriteAttributeString("Side", m_job.IsSheetFront() ? "Front" : "Back");
                writer.WriteAttributeString("Time", sheet.CreationTime.ToString("s", CultureInfo.InvariantCulture));
                writer.WriteAttributeString("MinPrintedZone", m_iMinPrintedZone.ToString(CultureInfo.InvariantCulture));
                writer.WriteAttributeString("MaxPrintedZone", m_iMaxPrintedZone.ToString(CultureInfo.InvariantCulture));
                foreach (KeyValuePair<int, Dictionary<TColorKeyAndEAttribute, AverageCalculatedValue>> zone in sheet.ZoneAverages.Zones)
                {
                    writer.WriteStartElement("Zone");
                    writer.WriteAttributeString("Number", zone.Key.ToString(CultureInfo.InvariantCulture));
                    WriteAverages(writer, zone.Value);
                    writer.WriteEndElement();
                }
                if (m_sheetAverages != null)
                {
                    writer.WriteStartElement("Sheet");
                    WriteAverages(writer, m_sheetAverages.Cast<DictionaryEntry>().Select(e =>
                        new KeyValuePair<TColorKeyAndEAttribute, AverageCalculatedValue>((TColorKeyAndEAttribute)e.Key, (AverageCalculatedValue)e.Value)));
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
        }

        private void WriteAverages(XmlWriter writer, IEnumerable<KeyValuePair<TColorKeyAndEAttribute, AverageCalculatedValue>> averages)
        {
            foreach (KeyValuePair<TColorKeyAndEAttribute, AverageCalculatedValue> average in Sorted(averages))
            {
                writer.WriteStartElement("Average");
                writer.WriteAttributeString("Color", average.Key.ColorKey.ColorName);
                writer.WriteAttributeString("Attribute", AttributeName(average.Key.AttrType));
                writer.WriteAttributeString("Values", FormatAverage(average.Value));
                writer.WriteEndElement();
            }
        }

        /// <summary>The measured patches of the colour bar segments the SVF getter gives, a line each.</summary>
        private void WriteSVFFile(string strFile, Sheet sheet)
        {
            MeasuredColorBarSegment[] segments = m_colorbarSegmentGetter == null
                ? sheet.GetAllZones()
                : m_colorbarSegmentGetter.GetColorbarSegments(sheet);
            using (TextWriter writer = m_fileWriterCLFFactory.CreateWriter(strFile))
            {
                writer.WriteLine("Tier,Zone,Patch,Type,Ink1,Ink2,Ink3,Tint1,Dud,L,a,b,Reflectances 400-700 nm");
                for (int iTier = 0; iTier < segments.Length; iTier++)
                {
                    foreach (PatchMeasured patch in segments[iTier])
                    {
                        TPatchSignature tps = patch.GetTPatchSignature();
                        var cells = new List<string>
                        {
                            (iTier + 1).ToString(CultureInfo.InvariantCulture), patch.ZoneNumber.ToString(CultureInfo.InvariantCulture),
                            patch.PatchNumber.ToString(CultureInfo.InvariantCulture), tps.PatchType.ToString(),
                            tps.IInkWell1.ToString(CultureInfo.InvariantCulture), tps.IInkWell2.ToString(CultureInfo.InvariantCulture),
                            tps.IInkWell3.ToString(CultureInfo.InvariantCulture), tps.ITintPercent1.ToString(CultureInfo.InvariantCulture),
                            patch.IsDud ? "1" : "0"
                        };
                        ColorData color = patch.MeasuredColorData;
                        if (color != null && !color.IsNull)
                        {
                            var lab = color.GetLab();
                            cells.AddRange(new[] { lab.L, lab.a, lab.b }.Select(m_fileWriterCLFUtility.Format));
                            if (color.IsReflsAvailable())
                            {
                                cells.AddRange(color.GetRefls().Select(m_fileWriterCLFUtility.Format));
                            }
                        }
                        writer.WriteLine(string.Join(",", cells));
                    }
                }
            }
        }

        private void WriteBestMatch(TextWriter writer)
        {
            if (m_bestMatchData == null)
            {
                return;
            }
            writer.WriteLine("[BestMatch]");
            foreach (BestMatchDataForZone zone in m_bestMatchData)
            {
                writer.WriteLine(string.Join(";", new[]
                {
                    zone.ColorName, zone.ColorGroupName, zone.Zone.ToString(CultureInfo.InvariantCulture),
                    m_fileWriterCLFUtility.Format(zone.DeltaE), m_fileWriterCLFUtility.Format(zone.PercentPaper),
                    m_fileWriterCLFUtility.Format(zone.ModifiedPatch), m_fileWriterCLFUtility.Format(zone.SourcePatch)
                }));
            }
            writer.WriteLine();
        }

        private void WriteCTV(TextWriter writer)
        {
            if (m_ctvData == null)
            {
                return;
            }
            writer.WriteLine("[CTV]");
            foreach (object zone in m_ctvData)
            {
                writer.WriteLine(FormatValue(zone));
            }
            writer.WriteLine();
        }

        private string FormatValue(object value)
        {
            if (value is double)
            {
                return m_fileWriterCLFUtility.Format((double)value);
            }
            var values = value as IEnumerable;
            if (values != null && !(value is string))
            {
                var parts = new List<string>();
                foreach (object part in values)
                {
                    parts.Add(FormatValue(part));
                }
                return string.Join(";", parts);
            }
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        private int ZoneCount
        {
            get { return m_job.Press == null ? 0 : m_job.Press.ZoneCount; }
        }
    }
}
