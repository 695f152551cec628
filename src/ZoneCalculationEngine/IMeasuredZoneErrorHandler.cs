/*
 * Tracks a clearable warning plus the previous and current minimum and maximum printed zones.
 */
namespace ATSII.ZoneCalculationEngine
{
    public interface IMeasuredZoneErrorHandler
    {
        bool HasWarning();
        void ClearWarning();

        int PreviousMinPrintedZone { get; }
        int PreviousMaxPrintedZone { get; }

        int CurrentMinPrintedZone { get; }
        int CurrentMaxPrintedZone { get; }
    }
}
