// Replacement for the maker's ATSIICore.Jobs.Profile.FileWriterVisitor, written from this program's calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using AlraLio.ColorEnumerations;
using AlraLio.ColorMath;
using ATSII.BestMatch;
using ATSII.Measurement;
using ATSIICore.Calculations;
using ATSIICore.Density;
using ATSIICore.OutputGenerator;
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
    /// section, and [BestMatch] and [CTV] sections with one line per zone.
    /// </summary>
    public class FileWriterVisitor : ICLFFileWriter
    {
        private readonly Job m_job;
        private readonly ICLCOutputOptions m_clcOutputOptions;
        private readonly CLCProcess m_clcProcess;
        private readonly FileWriterCLFFactory m_fileWriterCLFFactory;
        private readonly FileWriterCLFUtility m_fileWriterCLFUtility;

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
                WriteCLFFile(true);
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
            string strFile = m_clcOutputOptions != null && !string.IsNullOrEmpty(m_clcOutputOptions.CLCFile)
                ? m_clcOutputOptions.CLCFile.Replace('\\', Path.DirectorySeparatorChar)
                : m_fileWriterCLFUtility.GetDefaultFilePath(m_job);
            using (TextWriter writer = m_fileWriterCLFFactory.CreateWriter(strFile))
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
            foreach (DictionaryEntry entry in m_sheetAverages)
            {
                writer.WriteLine(entry.Key + "=" + FormatValue(entry.Value));
            }
            writer.WriteLine();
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
