// Replacement for the maker's ATSIICore.Targets.TargetGrayBalance, written from this program's calls.
using AlraLio.ColorEnumerations;

namespace ATSIICore.Targets
{
    /// <summary>
    /// The target of a gray balance patch.
    /// </summary>
    public class TargetGrayBalance : Target
    {
        protected TargetGrayBalance()
        {
        }

        public TargetGrayBalance(TargetColor grayBalance, EDeltaECalculation eDeltaECalculation)
            : base(grayBalance, ETargetType.GRAY_BALANCE, eDeltaECalculation, null)
        {
        }
    }
}
