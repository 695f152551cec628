/*
 * Pushes the availability model's two flags into the view each time the model raises
 * AvailabilityUpdate.
 */
using AlraLio.Utility;

namespace ATSII.Measurement.CustomChart.Edit
{
	public class CustomChartEditorAvailabilityPresenter : ICustomChartEditorAvailabilityPresenter
	{
		private readonly ICustomChartEditorAvailabilityModel model;
		private readonly ICustomChartEditorAvailabilityView view;

    	public CustomChartEditorAvailabilityPresenter(ICustomChartEditorAvailabilityModel model, ICustomChartEditorAvailabilityView view)
    	{
    		this.model = model;
    		this.view = view;

    		model.AvailabilityUpdate += UpdateAvailabilityInView;
    	}

		/// <summary>
		/// Reads both flags fresh from the model on every update, so the view always mirrors the
		/// model's current chart state.
		/// </summary>
		private void UpdateAvailabilityInView()
		{
			view.MappingAvailable = model.MappingAvailable;
			view.SaveAvailable = model.SaveAvailable;
		}
	}
}
