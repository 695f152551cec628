// Replacement for the maker's ATSIICore.Targets.Target3ColorOverprint, written from this program's calls.
using AlraLio.ColorEnumerations;

namespace ATSIICore.Targets
{
    /// <summary>
    /// The target of an overprint of three inks.
    /// </summary>
    public class Target3ColorOverprint : Target
    {
        protected Target3ColorOverprint()
        {
        }

        public Target3ColorOverprint(TargetColor overprint, EDeltaECalculation eDeltaECalculation)
            : base(overprint, ETargetType.THREE_COLOR_OVERPRINT, eDeltaECalculation, null)
        {
        }
    }
}
