// Replacement for the maker's AlraLio.Utility.Application.ConfigurationSettings, written from this program's calls.
namespace AlraLio.Utility.Application
{
    /// <summary>The configuration of a full (colour and density) system whose instrument can
    /// measure.</summary>
    public class ConfigurationSettings : ATSIICore.IConfigurationSettings
    {
        public bool IsDensityOnly()
        {
            return false;
        }

        public bool MeasurementAvailable()
        {
            return true;
        }
    }
}
