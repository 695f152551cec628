// Replacement for the maker's ATSIICore.IConfigurationSettings, written from this program's calls.
namespace ATSIICore
{
    /// <summary>What the application type allows: density only, and whether measuring is available.</summary>
    public interface IConfigurationSettings
    {
        bool IsDensityOnly();
        bool MeasurementAvailable();
    }
}
