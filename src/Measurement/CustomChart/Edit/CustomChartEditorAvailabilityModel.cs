/*
 * Tells listeners when the editor's mapping and save availability may have changed, and answers
 * both questions on demand.
 */
using AlraLio.Utility;

namespace ATSII.Measurement.CustomChart.Edit
{
    public class CustomChartEditorAvailabilityModel: ICustomChartEditorAvailabilityModel
	{
		private readonly ICustomChartEditorModel chart;
		public event GenericEventHandler AvailabilityUpdate;

    	public CustomChartEditorAvailabilityModel(ICustomChartEditorModel chart, ICustomChartEditorValidatorModel validator)
    	{
    		this.chart = chart;
    		// Availability is recomputed only when chart data is loaded or a name fails
    		// validation; other chart edits do not raise AvailabilityUpdate.
    		chart.InitializeData += RefreshAvailability;
			validator.NameValidationFailed += RefreshAvailability;
    	}

    	private void RefreshAvailability()
    	{
    		GenericEventHandlerHelper.FireEvent(AvailabilityUpdate);
    	}

    	/// <summary>
    	/// Mapping is offered only when the current chart data has no custom mapping yet.
    	/// </summary>
    	public bool MappingAvailable { get { return !chart.ChartData.HasCustomMapping; } }
		public bool SaveAvailable { get { return true; } }
	}
}
