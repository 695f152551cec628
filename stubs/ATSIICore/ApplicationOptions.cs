// Replacement for the maker's ATSIICore.ApplicationOptions, written from this program's calls.
using AlraLio.Utility.Application;

namespace ATSIICore
{
    /// <summary>
    /// What kind of application runs (application type published at start through
    /// ATSIIAppsHelper.SetApplicationType) and what follows from it: Capricorn, ZoneControl,
    /// Belrero, density only, barcode support. SetApplicationMode sets it all at once.
    /// </summary>
    public static class ApplicationOptions
    {
        private static bool? s_bIsBelrero;
        private static bool? s_bIsDensityOnly;
        private static bool s_bIsBarcodeEnabled = true;

        public static EApplicationType ApplicationType
        {
            get { return ATSIIAppsHelper.GetApplicationType(); }
        }

        public static void SetApplicationMode(EApplicationMode eApplicationMode, bool bIsBelrero, EApplicationType eApplicationType,
                                              bool bIsDensityOnly, bool bIsBarcodeEnabled)
        {
            s_bIsBelrero = bIsBelrero;
            s_bIsDensityOnly = bIsDensityOnly;
            s_bIsBarcodeEnabled = bIsBarcodeEnabled;
            ATSIIAppsHelper.SetApplicationType(eApplicationType);
        }

        public static bool IsCapricorn()
        {
            EApplicationType type = ApplicationType;
            // CapricornPressTool names the ZoneControl tool (EApplicationType), not this one.
            return type == EApplicationType.eAT_Capricorn || type == EApplicationType.Capricorn ||
                   type == EApplicationType.eCapric;
        }

        public static bool IsZoneControl()
        {
            EApplicationType type = ApplicationType;
            return type == EApplicationType.eAT_ZoneControl || type == EApplicationType.ZoneControl ||
                   type == EApplicationType.eZoneControl;
        }

        /// <summary>Belrero, as set, else as the application type says.</summary>
        public static bool IsBelrero()
        {
            if (s_bIsBelrero.HasValue)
            {
                return s_bIsBelrero.Value;
            }
            return new AUIUtility(new BelreroApplicationLevel(), ApplicationType).IsBelreroApplication();
        }

        /// <summary>Density only, as set, else as the configuration of the application type says.</summary>
        public static bool IsDensityOnly()
        {
            if (s_bIsDensityOnly.HasValue)
            {
                return s_bIsDensityOnly.Value;
            }
            return Profiling.ConfigurationSettingsFactory.GetConfigurationSettings(ApplicationType).IsDensityOnly();
        }

        public static bool IsBarcodeEnabled()
        {
            return s_bIsBarcodeEnabled;
        }
    }
}
