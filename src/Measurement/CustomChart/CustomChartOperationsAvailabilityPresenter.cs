/*
 * Keeps the view's operation switches in step with the model: on each UpdateAvailability it copies
 * creation, editing and measurement availability into the view. Nothing is copied at construction,
 * so the view changes only once the model first fires.
 */
using AlraLio.Utility;

namespace ATSII.Measurement.CustomChart
{
	public class CustomChartOperationsAvailabilityPresenter
	{
		private readonly ICustomChartOperationsAvailabilityModel model;
		private readonly ICustomChartOperationsAvailabilityView view;

		public CustomChartOperationsAvailabilityPresenter(ICustomChartOperationsAvailabilityModel model,
			ICustomChartOperationsAvailabilityView view)
		{
			this.model = model;
			this.view = view;
			model.UpdateAvailability += UpdateAvailabilityInView;
		}

		private void UpdateAvailabilityInView()
		{
			view.CreationAvailable = model.CreationAvailable;
			view.EditingAvailable = model.EditingAvailable;
			view.MeasurementAvailable = model.MeasurementAvailable;
		}
	}
}
