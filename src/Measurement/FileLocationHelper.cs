using System;
using System.IO;
using AlraLio.Utility.Application;
using AlraLio.Utility.IniFile;

namespace ATSII.Measurement
{
    /// <summary>
    /// Where the program keeps its files. Every folder lies under the program's own folder:
    /// "ini" holds the settings (INI) files and the custom charts, "Data" the data store's tables
    /// and "Logs" the scan and instrument log files. One program folder holds one edition, so the
    /// edition (Belrero or not, the application type, density only) is kept only to tell the
    /// folders of the custom charts apart: a Belrero edition reads and writes them in its own
    /// sub folder, as the Belrero inbox keeps its charts apart from the press tool's.
    /// </summary>
    public class FileLocationHelper : IProfileDirectoryHelper
    {
        private const string IniFolder = "ini";
        private const string DataFolder = "Data";
        private const string LogFolder = "Logs";
        private const string CustomTargetsInputFolder = "Custom Charts";
        private const string CustomTargetsOutputFolder = "Measured Custom Charts";
        private const string BelreroFolder = "Belrero";

        private readonly string m_baseDirectory;
        private readonly bool m_bIsBelrero;

        public FileLocationHelper(bool isBelrero, EApplicationType applicationType, bool isDensityOnly)
        {
            m_baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
            m_bIsBelrero = isBelrero;
        }

        /// <summary>
        /// Lets mocks derive from this class without a folder.
        /// </summary>
        protected FileLocationHelper()
        {
            m_baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
        }

        /// <summary>The folder of the program's INI files ("ini" beside the program).</summary>
        public virtual string GetIniFileDirectory()
        {
            return Path.Combine(m_baseDirectory, IniFolder);
        }

        /// <summary>The folder the data store keeps its tables in ("Data" beside the program).</summary>
        public virtual string GetDataDirectory()
        {
            return Path.Combine(m_baseDirectory, DataFolder);
        }

        /// <summary>The folder of the scan, calibration and instrument logs ("Logs" beside the program).</summary>
        public virtual string GetLogFileDirectory()
        {
            return Path.Combine(m_baseDirectory, LogFolder);
        }

        /// <summary>
        /// The folder of the custom charts the user defines (one INI file per chart), under the
        /// settings folder.
        /// </summary>
        public virtual string GetCustomTargetsInputDirectory()
        {
            return Path.Combine(GetEditionDirectory(), CustomTargetsInputFolder);
        }

        /// <summary>
        /// The folder the measured custom charts are written to (CGATS files), under the settings
        /// folder.
        /// </summary>
        public virtual string GetCustomTargetsOutputDirectory()
        {
            return Path.Combine(GetEditionDirectory(), CustomTargetsOutputFolder);
        }

        private string GetEditionDirectory()
        {
            return m_bIsBelrero ? Path.Combine(GetIniFileDirectory(), BelreroFolder) : GetIniFileDirectory();
        }
    }
}
