namespace ATSII.Measurement.CustomChart.Edit
{
	/// <summary>
	/// Reads the custom charts for their editor.
	/// </summary>
	public interface ICustomTargetInputInformationGetter : ICustomChartInputInformationGetter
	{
	}
}
