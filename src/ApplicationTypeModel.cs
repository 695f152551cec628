using System;
using System.IO;
using System.Text;
using AlraLio.Utility.Application;
using AlraLio.Utility.IniFile;

namespace ATSII
{
    /// <summary>
    /// Which application runs: the setting Type in section [Application] of ApplicationType.ini
    /// beside the program, a name of EApplicationType (IntelliTrax, Capricorn or ZoneControl, in
    /// any case). The same section holds the Belrero edition flag (BelreroApplicationLevel).
    /// Without the file or the setting, or with a name that is no application type, the scanning
    /// instrument tool (IntelliTrax) runs.
    /// </summary>
    public class ApplicationTypeModel
    {
        internal const string INI_FILE_NAME = "ApplicationType.ini";
        internal const string SECTION = "Application";
        private const string KEY_TYPE = "Type";

        public EApplicationType ApplicationType
        {
            get
            {
                string strType = OpenSettings().GetString(SECTION, KEY_TYPE, null);
                EApplicationType applicationType;
                if (strType != null && Enum.TryParse(strType.Trim(), true, out applicationType) &&
                    Enum.IsDefined(typeof(EApplicationType), applicationType))
                {
                    return applicationType;
                }
                return EApplicationType.IntelliTrax;
            }
        }

        /// <summary>
        /// The settings file; it is read on each call, so a change shows at the next start.
        /// </summary>
        internal static IINIFile OpenSettings()
        {
            return new INIFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, INI_FILE_NAME), Encoding.Default);
        }
    }
}
