// Replacement for the maker's ATSIICore.Targets.ITarTolTargetCalculator, written from this program's calls.
using ATSIICore.DefaultSettings;

namespace ATSIICore.Targets
{
    public interface ITarTolTargetCalculator
    {
        void UpdateTargetWithDefaultValuesAndTarTols(Target target, TargetColor paper, IDefaultSettingsDataSource defaultSettings);
    }
}
