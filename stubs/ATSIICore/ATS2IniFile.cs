// Replacement for the maker's ATSIICore.ATS2IniFile, written from this program's calls.
using System.Collections.Generic;
using AlraLio.Utility.IniFile;

namespace ATSIICore
{
    /// <summary>
    /// The application's own settings file, ATS2.ini, in the ini folder: display precision,
    /// task bar, culture and password, the G7 switches (dynamic G7, SCCA), what happens after a
    /// scan (TVF output, CLC launch, custom processes) and diagnostic output switches.
    /// </summary>
    public class ATS2IniFile : IPostScanOptions, IATS2IniFile
    {
        public const string INI_FILE_NAME = "ATS2.ini";
        private const string SECTION_OPTIONS = "Options";
        private const string SECTION_G7 = "G7";
        private const string SECTION_POST_SCAN = "Post Scan";
        private const string SECTION_CUSTOM_PROCESSES = "Custom Processes";
        private const string SECTION_DIAGNOSTICS = "Diagnostics";

        private readonly IFormattedINIFile m_iniFile;

        /// <summary>For mocks.</summary>
        protected ATS2IniFile()
        {
        }

        public ATS2IniFile(INIFileFactory iniFileFactory)
        {
            m_iniFile = iniFileFactory.CreateINIFile(INI_FILE_NAME);
        }

        /// <summary>The file itself, for the keys other classes read directly.</summary>
        public virtual IFormattedINIFile INIReader
        {
            get { return m_iniFile; }
        }

        /// <summary>True: values are shown with 3 significant digits, else 2.</summary>
        public virtual bool GetDisplayPrecision()
        {
            return m_iniFile.GetBool(SECTION_OPTIONS, "DisplayPrecision", false);
        }

        public virtual bool GetShowTaskBar()
        {
            return m_iniFile.GetBool(SECTION_OPTIONS, "ShowTaskBar", false);
        }

        public virtual bool IsHidePassFailImages()
        {
            return m_iniFile.GetBool(SECTION_OPTIONS, "HidePassFailImages", false);
        }

        public virtual bool GetDynamicG7()
        {
            return m_iniFile.GetBool(SECTION_G7, "DynamicG7", false);
        }

        public virtual void SetDynamicG7(bool bDynamicG7)
        {
            m_iniFile.SetBool(SECTION_G7, "DynamicG7", bDynamicG7);
        }

        /// <summary>Whether the substrate-corrected colorimetric aims (SCCA) are on.</summary>
        public virtual bool GetSCCA()
        {
            return m_iniFile.GetBool(SECTION_G7, "SCCA", false);
        }

        public virtual void SetSCCA(bool bSCCA)
        {
            m_iniFile.SetBool(SECTION_G7, "SCCA", bSCCA);
        }

        public virtual bool GetIsTVFOnAfterScan()
        {
            return m_iniFile.GetBool(SECTION_POST_SCAN, "TVFOnAfterScan", false);
        }

        public virtual bool LaunchCLCAfterTarTolChange()
        {
            return m_iniFile.GetBool(SECTION_POST_SCAN, "LaunchCLCAfterTarTolChange", false);
        }

        /// <summary>The programs to run after a measurement: Application1/StartIn1, Application2/StartIn2 … until one is missing.</summary>
        public virtual List<CustomProcess> GetCustomProcesses()
        {
            List<CustomProcess> processes = new List<CustomProcess>();
            for (int i = 1; ; i++)
            {
                string strApplication = m_iniFile.GetString(SECTION_CUSTOM_PROCESSES, "Application" + i, string.Empty);
                if (string.IsNullOrEmpty(strApplication))
                {
                    break;
                }
                processes.Add(new CustomProcess(strApplication, m_iniFile.GetString(SECTION_CUSTOM_PROCESSES, "StartIn" + i, string.Empty)));
            }
            return processes;
        }

        public virtual bool CreatePatternRecTestFiles()
        {
            return m_iniFile.GetBool(SECTION_DIAGNOSTICS, "CreatePatternRecTestFiles", false);
        }

        public virtual bool GetSVFOutputManagedZonesAsDuds()
        {
            return m_iniFile.GetBool(SECTION_DIAGNOSTICS, "SVFOutputManagedZonesAsDuds", false);
        }

        /// <summary>The culture the program runs in (e.g. "en-US"); empty for the system's.</summary>
        internal virtual string GetCultureName()
        {
            return m_iniFile.GetString(SECTION_OPTIONS, "Culture", string.Empty);
        }

        /// <summary>The password the protected functions (manage keys, modify targets) ask for.</summary>
        internal virtual string GetPassword()
        {
            return m_iniFile.GetString(SECTION_OPTIONS, "Password", string.Empty);
        }
    }
}
