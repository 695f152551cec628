/*
 * Requests a custom target scan, reporting cancellation through the ref flag as well as the
 * result.
 */
namespace ATSII.Measurement.CustomChart
{
    public interface ICustomTargetScan
    {
        bool RequestCustomTargetScan(ICustomTargetInputInformation customTargetInputInfo, ref bool wasCancelled);
    }
}
