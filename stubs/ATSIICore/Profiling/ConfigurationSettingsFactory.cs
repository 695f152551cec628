// Replacement for the maker's ATSIICore.Profiling.ConfigurationSettingsFactory, written from this program's calls.
using AlraLio.Utility.Application;

namespace ATSIICore.Profiling
{
    public static class ConfigurationSettingsFactory
    {
        /// <summary>The configuration settings of an application type.</summary>
        public static IConfigurationSettings GetConfigurationSettings(EApplicationType applicationType)
        {
            return new ConfigurationSettings();
        }
    }
}
