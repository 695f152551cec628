/*
 * Supplies the task scan detector's tuning values from the TaskScanDetector section of
 * TaskScanDetection.ini. The INI file is obtained once from the injected factory. Each property
 * reads its key again on every access, falling back to a built-in default.
 */
using AlraLio.Utility.IniFile;

namespace ATSII.Measurement.ZoneControl.TaskVerification
{
    internal class TaskScanDetectionConstants
    {
        private const string INIFileName = @"TaskScanDetection.ini";
        private IFormattedINIFile _iniFile;

        public TaskScanDetectionConstants(INIFileFactory iniFileFactory)
        {
            Init(iniFileFactory);
        }

        /// <summary>
        /// Leaves _iniFile null, so a derived type built this way must override every property it
        /// uses. The base getters would otherwise dereference null.
        /// </summary>
        protected TaskScanDetectionConstants() { }

        private void Init(INIFileFactory iniFileFactory)
        {
            _iniFile = iniFileFactory.CreateINIFile(INIFileName);
        }

        private const string Section = "TaskScanDetector";

        public virtual double AverageDensityToTargetTolerancePercentage
        {
            get { return _iniFile.GetDouble(Section, "AverageDensityToTargetTolerancePercentage", 0.25); }
        }

        public virtual double ConsistentDensityTolerancePercentage
        {
            get { return _iniFile.GetDouble(Section, "ConsistentDensityTolerancePercentage", 0.25); }
        }

        public virtual double PercentageColorbarThatAreLeadingEdgePatches
        {
            get { return _iniFile.GetDouble(Section, "PercentageColorbarThatAreLeadingEdgePatches", 0.1); }
        }

        public virtual double PercentageColorbarThatAreTrailingEdgePatches
        {
            get { return _iniFile.GetDouble(Section, "PercentageColorbarThatAreTrailingEdgePatches", 0.1); }
        }

        public virtual double PercentageAllowableDudsOnEdges
        {
            get { return _iniFile.GetDouble(Section, "PercentageAllowableDudsOnEdges", 0.2); }
        }

        /// <summary>
        /// Integer count, unlike the fractional values above. With the default of 0, no duds are
        /// allowed unless the INI file says otherwise.
        /// </summary>
        public virtual int AllowableDudsInColorbar
        {
            get { return _iniFile.GetInt(Section, "AllowableDudsInColorbar", 0); }
        }
    }
}
