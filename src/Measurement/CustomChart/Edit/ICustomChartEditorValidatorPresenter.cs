namespace ATSII.Measurement.CustomChart.Edit
{
	/// <summary>
	/// Checks a chart name the user enters in the editor dialog and restores the last accepted one
	/// when it is refused (CustomChartEditorValidatorPresenter); nothing is called on it.
	/// </summary>
	public interface ICustomChartEditorValidatorPresenter
	{
	}
}
