// Replacement for the maker's ATSIICore.DefaultSettings.DefaultTargetFactory, written from this program's calls.
using ATSIICore.Targets;

namespace ATSIICore.DefaultSettings
{
    /// <summary>
    /// Makes targets with the default settings (targets and tolerances) and print contrast.
    /// </summary>
    public class DefaultTargetFactory
    {
        public DefaultTargetFactory(IDefaultSettingsDataSource defaultSettings, IValidPrintContrast validPrintContrast)
        {
            DefaultSettings = defaultSettings;
            ValidPrintContrast = validPrintContrast;
        }

        public IDefaultSettingsDataSource DefaultSettings { get; private set; }
        public IValidPrintContrast ValidPrintContrast { get; private set; }
    }
}
