/*
 * Processes a custom target's input information and returns a string.
 */
namespace ATSII.Measurement.CustomChart
{
    public interface ICustomTargetProcessor
    {
        string Process(ICustomTargetInputInformation info);
    }
}
