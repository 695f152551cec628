// Replacement for the maker's ATSIICore.OutputGenerator.DefaultTargetGenerator, written from this program's calls.
using ATSIICore.DefaultSettings;
using ATSIICore.Targets;

namespace ATSIICore.OutputGenerator
{
    /// <summary>
    /// Fills targets made by the default target factory with targets computed from their colours
    /// and the default tolerances.
    /// </summary>
    public class DefaultTargetGenerator
    {
        private readonly DefaultTargetFactory _factory;
        private readonly TarTolTargetCalculator _calculator;

        public DefaultTargetGenerator(DefaultTargetFactory factory, TarTolTargetCalculator calculator)
        {
            _factory = factory;
            _calculator = calculator;
        }

        /// <summary>
        /// Sets the target values and tolerances of a target from its colours on this paper.
        /// </summary>
        public void UpdateTarget(Target target, TargetColor paper)
        {
            _calculator.UpdateTargetWithDefaultValuesAndTarTols(target, paper, _factory.DefaultSettings);
        }
    }
}
