/*
 * Writes a chart's input information under the given chart name.
 */
namespace ATSII.Measurement.CustomChart
{
    public interface ICustomChartInputInformationWriter
    {
        void Write(ICustomTargetInputInformation info, string chartName);
    }
}
