using GenericGUI;

namespace ATSII.Measurement.CustomChart
{
    /// <summary>
    /// The definition of what standard color data will do
    /// </summary>
    public interface ICustomChartData : ILongTaskProcessor
    {
        /// <summary>
        /// The output file name created by the ILongTaskProcessor
        /// </summary>
        string OutputFilename { get; }
    }
}
