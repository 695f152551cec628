using System.Collections.Generic;
using AlraLio.ColorEnumerations;

namespace ATSII.Measurement.CustomChart.Edit
{
	/// <summary>
	/// Makes the chart a new custom chart starts from: no name, no patches and no size yet,
	/// measured under D50/2° with status T in the calibration space given, spectral data written
	/// out, no custom patch order.
	/// </summary>
	public class CustomChartFactory : ICustomChartFactory
	{
		private readonly IChartDataResizer m_resizer;

		public CustomChartFactory(IChartDataResizer resizer)
		{
			m_resizer = resizer;
		}

		public ICustomTargetInputInformation CreateDefaultChart(ECalSpaceType calSpaceType)
		{
			var profileParams = new TProfileParameters(0, 0, 0, 0, EIllumObs.D50_2, EDensityStatus.T, 0, 0, calSpaceType);
			Dictionary<int, CustomTargetPatch> patches = m_resizer.Resize(new Dictionary<int, CustomTargetPatch>(), 0);
			return new CustomTargetInputInformation(string.Empty, profileParams, 0, 0, 0, false, patches, true);
		}
	}
}
