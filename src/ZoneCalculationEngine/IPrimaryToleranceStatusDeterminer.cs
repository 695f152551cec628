/*
 * Reduces an array of tolerance statuses to a single primary tolerance status.
 */
using ATSIICore.TargetTolerance;

namespace ATSII.ZoneCalculationEngine
{
    public interface IPrimaryToleranceStatusDeterminer
    {
        EToleranceStatus GetPrimaryToleranceStatus(EToleranceStatus[] toleranceStatuses);
    }
}
