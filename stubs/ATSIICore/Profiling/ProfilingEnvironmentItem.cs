// Replacement for the maker's ATSIICore.Profiling.ProfilingEnvironmentItem, written from this program's calls.
using System;
using System.IO;

namespace ATSIICore.Profiling
{
    /// <summary>
    /// Where and how a job's profiling results are saved, and how the densities of a profiling
    /// sheet are checked.
    /// </summary>
    public class ProfilingEnvironmentItem
    {
        public ProfilingEnvironmentItem()
        {
            string profiling = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Profiling");
            ProfileFolderName = Path.Combine(profiling, "Profiles");
            MeasuredDataFolderName = Path.Combine(profiling, "Measured Data");
            ProfileFileName = "Profile";
            ProfileMeasuredDataFileName = "Profile";
            SaveProfileFile = true;
            SaveProfileMeasuredData = true;
            // Spectral and Lab columns (the eProfilingFormat bits 1 and 2).
            FileFormat = 0x03;
            DensityRangeTolerance = 0.1;
        }

        public string ProfileFolderName { get; set; }
        public string ProfileFileName { get; set; }
        public string MeasuredDataFolderName { get; set; }
        public string ProfileMeasuredDataFileName { get; set; }
        public bool SaveProfileFile { get; set; }
        public bool SaveProfileMeasuredData { get; set; }

        /// <summary>
        /// What the measured data file holds: eProfilingFormat flags (ProxyPort); 0 saves no data file.
        /// </summary>
        public byte FileFormat { get; set; }

        /// <summary>
        /// Whether the density check of a profiling sheet is switched off.
        /// </summary>
        public bool DensityBtnDisabled { get; set; }

        /// <summary>
        /// How far an ink unit's solid density may stray across the sheet.
        /// </summary>
        public double DensityRangeTolerance { get; set; }
    }
}
