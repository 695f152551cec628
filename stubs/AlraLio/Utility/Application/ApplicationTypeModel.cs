// Replacement for the maker's AlraLio.Utility.Application.ApplicationTypeModel, written from this program's calls.
using System;
using System.IO;
using System.Text;
using AlraLio.Utility.IniFile;

namespace AlraLio.Utility.Application
{
    /// <summary>
    /// Which application runs, from the setting Type in section [Application] of
    /// ApplicationType.ini beside the program (a name of EApplicationType, e.g. IntelliTrax,
    /// Capricorn or ZoneControl). Without the setting the scanning instrument tool runs.
    /// </summary>
    public class ApplicationTypeModel
    {
        internal const string INI_FILE_NAME = "ApplicationType.ini";
        internal const string SECTION = "Application";

        public EApplicationType ApplicationType
        {
            get
            {
                string text = OpenSettings().GetString(SECTION, "Type", null);
                EApplicationType applicationType;
                if (text != null && Enum.TryParse(text.Trim(), true, out applicationType))
                {
                    return applicationType;
                }
                return EApplicationType.IntelliTrax;
            }
        }

        internal static IINIFile OpenSettings()
        {
            return new INIFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, INI_FILE_NAME), Encoding.Default);
        }
    }
}
