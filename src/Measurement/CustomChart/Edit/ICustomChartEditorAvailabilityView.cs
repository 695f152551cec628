/*
 * Write-only mapping and save availability flags for the chart editor view.
 */
namespace ATSII.Measurement.CustomChart.Edit
{
    public interface ICustomChartEditorAvailabilityView
    {
        bool MappingAvailable { set; }

        bool SaveAvailable { set; }
    }
}
