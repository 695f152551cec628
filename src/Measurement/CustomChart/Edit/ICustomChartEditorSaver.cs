using ATSII.Measurement.CustomChart;

namespace ATSII.Measurement.CustomChart.Edit
{
    /// <summary>
    /// Interface to save a new custom target chart
    /// </summary>
    public interface ICustomChartEditorSaver
    {
        /// <summary>
        /// Persists the chart data that was edited.
        /// </summary>
        void Save(ICustomTargetInputInformation chartData);
    }
}
