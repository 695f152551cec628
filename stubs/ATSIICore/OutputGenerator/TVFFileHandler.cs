// Replacement for the maker's ATSIICore.OutputGenerator.TVFFileHandler, written from this program's calls.
using System;
using System.Globalization;
using System.IO;
using System.Text;
using ATSIICore.Jobs;
using ATSIICore.Jobs.Profile;
using ATSIICore.Sheets;
using ATSIICore.Targets;
using ATSIICore.TargetTolerance;
using ColorBar;

namespace ATSIICore.OutputGenerator
{
    /// <summary>
    /// Writes the TVF (target values) file of a job side: the density targets and tolerances of
    /// each ink in each zone, with what caused the file to be written (job load, OK sheet, target
    /// change, measurement). Each write adds a block to the side's file; the first write after the
    /// side was reset starts the file anew. The file is
    /// "&lt;TVF folder&gt;/&lt;project&gt;_&lt;job&gt;_Front.tvf" (or _Back); the folder is
    /// [Post Scan] TVFPath of ATS2.ini, else "TVF" beside the program.
    /// </summary>
    public class TVFFileHandler : ITVFFileHandlerReset
    {
        private const string PostScan = "Post Scan";
        private const string TVFPathKey = "TVFPath";
        private const string DefaultFolder = "TVF";

        private readonly SheetStateController _sheetStateController;
        private Job _job;
        private FileWriterVisitor _fileWriterVisitor;
        private bool _frontStarted;
        private bool _backStarted;

        public TVFFileHandler(Job job, FileWriterVisitor fileWriterVisitor, SheetStateController sheetStateController)
        {
            _job = job;
            _fileWriterVisitor = fileWriterVisitor;
            _sheetStateController = sheetStateController;
        }

        /// <summary>
        /// For mocks only.
        /// </summary>
        protected TVFFileHandler()
        {
        }

        /// <summary>
        /// A new job was loaded: its files start anew.
        /// </summary>
        public virtual void Reset(Job job, FileWriterVisitor fileWriterVisitor)
        {
            _job = job;
            _fileWriterVisitor = fileWriterVisitor;
            _frontStarted = false;
            _backStarted = false;
        }

        public virtual void ResetSide(bool bFront)
        {
            if (bFront)
            {
                _frontStarted = false;
            }
            else
            {
                _backStarted = false;
            }
        }

        public virtual void ResetCurrentSide()
        {
            if (_job != null)
            {
                ResetSide(_job.IsSheetFront());
            }
        }

        /// <summary>
        /// Writes the targets of the job side loaded now (the side given) to its file. False when
        /// there is no measurable job or it has no targets to write.
        /// </summary>
        public virtual bool Handle(ETVFStartActivity activity, bool bFront)
        {
            if (_job == null || _job.IsJobDefaultJob())
            {
                return false;
            }
            string targets = FormatTargets(bFront);
            if (targets.Length == 0)
            {
                return false;
            }

            var block = new StringBuilder();
            block.AppendLine("[TVF]");
            block.AppendLine("Project=" + _job.GetProjectName());
            block.AppendLine("Job=" + _job.GetJobName());
            block.AppendLine("Side=" + (bFront ? "Front" : "Back"));
            block.AppendLine("Activity=" + activity);
            block.AppendLine("Time=" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture));
            if (_sheetStateController != null)
            {
                block.AppendLine("SheetMode=" + _sheetStateController.GetCurrentMode());
            }
            block.AppendLine("Zones=" + _job.Press.ZoneCount.ToString(CultureInfo.InvariantCulture));
            block.AppendLine("MeasurementCondition=" + _job.DensitometricMeasurementCondition);
            block.Append(targets);
            block.AppendLine();

            string file = GetFilePath(bFront);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            bool started = bFront ? _frontStarted : _backStarted;
            if (started)
            {
                File.AppendAllText(file, block.ToString(), Encoding.UTF8);
            }
            else
            {
                File.WriteAllText(file, block.ToString(), Encoding.UTF8);
            }
            if (bFront)
            {
                _frontStarted = true;
            }
            else
            {
                _backStarted = true;
            }
            return true;
        }

        /// <summary>
        /// One line per ink: "Ink=well;name;action tolerance;control tolerance;target zone 1;...".
        /// </summary>
        private string FormatTargets(bool bFront)
        {
            var lines = new StringBuilder();
            TarTolsWrapper tarTols = _job.GetTarTolsWrapper();
            if (tarTols == null)
            {
                return string.Empty;
            }
            int zones = _job.Press.ZoneCount;
            var condition = _job.DensitometricMeasurementCondition;
            foreach (TargetColor color in _job.GetTargetColors())
            {
                if (color == null || color.ColorType != EPatchType.Solid)
                {
                    continue;
                }
                TarTol tarTol = tarTols.GetTarTol(color.ColorName, EAttributeType.Density, bFront);
                if (tarTol == null || !tarTol.HasValidTarget(condition))
                {
                    continue;
                }
                int well = _job.GetInkWellsInterface(bFront).GetInkWellNumber(color.ColorName);
                lines.Append("Ink=");
                lines.Append(well.ToString(CultureInfo.InvariantCulture));
                lines.Append(';').Append(color.ColorName);
                lines.Append(';').Append(Format(tarTol.GetActionToleranceDelta(condition)));
                lines.Append(';').Append(Format(tarTol.GetControlToleranceDelta(condition)));
                for (int zone = 1; zone <= zones; zone++)
                {
                    lines.Append(';').Append(Format(tarTol.GetTarget(zone, condition)));
                }
                lines.AppendLine();
            }
            return lines.ToString();
        }

        private static string Format(double value)
        {
            return value.ToString("0.###", CultureInfo.InvariantCulture);
        }

        private string GetFilePath(bool bFront)
        {
            string folder = null;
            ATS2IniFile ats2IniFile = ATSIIAppsHelper.GetATS2IniFile();
            if (ats2IniFile != null)
            {
                folder = ats2IniFile.INIReader.GetString(PostScan, TVFPathKey, null);
            }
            if (string.IsNullOrEmpty(folder))
            {
                folder = DefaultFolder;
            }
            folder = folder.Replace('\\', Path.DirectorySeparatorChar);
            if (!Path.IsPathRooted(folder))
            {
                folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folder);
            }
            string name = string.Format("{0}_{1}_{2}.tvf", _job.GetProjectName(), _job.GetJobName(), bFront ? "Front" : "Back");
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                name = name.Replace(c, '_');
            }
            return Path.Combine(folder, name);
        }
    }
}
