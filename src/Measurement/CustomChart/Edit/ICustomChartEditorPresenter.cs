namespace ATSII.Measurement.CustomChart.Edit
{
	/// <summary>
	/// Links the chart editor model and its dialog (CustomChartEditorPresenter). It is kept only as the
	/// object that wires them; nothing is called on it.
	/// </summary>
	public interface ICustomChartEditorPresenter
	{
	}
}
