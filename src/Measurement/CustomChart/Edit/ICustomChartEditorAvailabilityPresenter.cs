namespace ATSII.Measurement.CustomChart.Edit
{
	/// <summary>
	/// Enables the editor dialog's fields and its save button from the availability model
	/// (CustomChartEditorAvailabilityPresenter); nothing is called on it.
	/// </summary>
	public interface ICustomChartEditorAvailabilityPresenter
	{
	}
}
