namespace ATSII.Measurement.CustomChart.Edit
{
	/// <summary>
	/// Lists the stored custom charts and reads one back (CustomChartInputInformationGetter).
	/// </summary>
	public interface ICustomTargetInputInformationGetter : ICustomChartInputInformationGetter
	{
	}
}
