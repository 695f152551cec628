// Replacement for the maker's AlraLio.Utility.IniFile.G7TolerancesIniFile, written from this program's calls.
using System.Globalization;

namespace AlraLio.Utility.IniFile
{
    /// <summary>
    /// The G7 tolerances (ΔE2000 of paper, solids and overprints; weighted ΔL and ΔCh of the grey
    /// balance, average and maximum), from section [G7Tolerances] of G7Tolerances.ini. A key that
    /// is absent has the G7 default; a key whose value is not a positive number also reads as the
    /// default, and ErrorsInIniFile reports it.
    /// </summary>
    public class G7TolerancesIniFile
    {
        private const string INI_FILE_NAME = "G7Tolerances.ini";
        private const string SECTION = "G7Tolerances";

        private readonly IINIFile m_iniFile;

        /// <param name="iniFileFactory">Opens the file in the settings folder.</param>
        /// <param name="directory">Another folder to read the file from; empty for the settings folder.</param>
        public G7TolerancesIniFile(INIFileFactory iniFileFactory, string directory)
        {
            m_iniFile = string.IsNullOrEmpty(directory)
                ? iniFileFactory.CreateINIFile(INI_FILE_NAME)
                : INIFileFactory.CreateSpecifiedDirectoryINIFile(directory, INI_FILE_NAME);
        }

        public double GetPaperDE() { return Get("PaperDE", 3.0); }
        public double GetCyanSolidDE() { return Get("CyanSolidDE", 5.0); }
        public double GetMagentaSolidDE() { return Get("MagentaSolidDE", 5.0); }
        public double GetYellowSolidDE() { return Get("YellowSolidDE", 5.0); }
        public double GetBlackSolidDE() { return Get("BlackSolidDE", 5.0); }
        public double GetTwoColorOverprintsDE() { return Get("TwoColorOverprintsDE", 5.0); }
        public double GetCMYGraybalanceWeightedDeltaLAvgDE() { return Get("CMYGraybalanceWeightedDeltaLAvgDE", 1.5); }
        public double GetCMYGraybalanceWeightedDeltaLMaxDE() { return Get("CMYGraybalanceWeightedDeltaLMaxDE", 3.0); }
        public double GetCMYGraybalanceWeightedDeltaChAvgDE() { return Get("CMYGraybalanceWeightedDeltaChAvgDE", 1.5); }
        public double GetCMYGraybalanceWeightedDeltaChMaxDE() { return Get("CMYGraybalanceWeightedDeltaChMaxDE", 3.0); }
        public double GetKGraybalanceWeightedDeltaLAvgDE() { return Get("KGraybalanceWeightedDeltaLAvgDE", 1.5); }
        public double GetKGraybalanceWeightedDeltaLMaxDE() { return Get("KGraybalanceWeightedDeltaLMaxDE", 3.0); }

        /// <summary>True when a tolerance in the file is not a positive number.</summary>
        public bool ErrorsInIniFile()
        {
            string[] keys =
            {
                "PaperDE", "CyanSolidDE", "MagentaSolidDE", "YellowSolidDE", "BlackSolidDE", "TwoColorOverprintsDE",
                "CMYGraybalanceWeightedDeltaLAvgDE", "CMYGraybalanceWeightedDeltaLMaxDE",
                "CMYGraybalanceWeightedDeltaChAvgDE", "CMYGraybalanceWeightedDeltaChMaxDE",
                "KGraybalanceWeightedDeltaLAvgDE", "KGraybalanceWeightedDeltaLMaxDE",
            };
            foreach (string key in keys)
            {
                string text = m_iniFile.GetIniValue(SECTION, key);
                double value;
                if (text != null && !TryParse(text, out value))
                {
                    return true;
                }
            }
            return false;
        }

        private double Get(string key, double defaultValue)
        {
            string text = m_iniFile.GetIniValue(SECTION, key);
            double value;
            return text != null && TryParse(text, out value) ? value : defaultValue;
        }

        private static bool TryParse(string text, out double value)
        {
            return double.TryParse(text.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out value) && value > 0;
        }
    }
}
