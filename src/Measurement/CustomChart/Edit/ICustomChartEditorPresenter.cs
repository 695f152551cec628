namespace ATSII.Measurement.CustomChart.Edit
{
	/// <summary>
	/// The presenter of the custom chart editor; it works through the events it attaches to, so its users only keep
	/// it.
	/// </summary>
	public interface ICustomChartEditorPresenter
	{
	}
}
