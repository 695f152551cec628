// Replacement for the maker's ATSIICore.Targets.TargetOverprint, written from this program's calls.
using AlraLio.ColorEnumerations;

namespace ATSIICore.Targets
{
    /// <summary>
    /// The target of an overprint of two inks.
    /// </summary>
    public class TargetOverprint : Target
    {
        protected TargetOverprint()
        {
        }

        public TargetOverprint(TargetColor overprint, EDeltaECalculation eDeltaECalculation)
            : base(overprint, ETargetType.OVERPRINT, eDeltaECalculation, null)
        {
        }
    }
}
