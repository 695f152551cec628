using System.Collections.Generic;
using AlraLio.ColorEnumerations;

namespace ATSII.Measurement.CustomChart.Edit
{
	/// <summary>
	/// Makes the chart a new custom chart starts from: no name yet (the editor asks for one),
	/// white paper, D50/2° and status T, 6 mm square patches, 100 patches on a chart 300 mm wide
	/// and 36 mm high (the highest the editor allows), each patch in its scanned place.
	/// </summary>
	public class CustomChartFactory : ICustomChartFactory
	{
		#region Data members
		private const int DEFAULT_NUMBER_OF_PATCHES = 100;
		private const float DEFAULT_PATCH_SIZE = 6f;
		private const double DEFAULT_TARGET_WIDTH = 300.0;
		private const double DEFAULT_TARGET_HEIGHT = 36.0;

		private readonly IChartDataResizer _resizer;
		#endregion

		#region Constructor
		public CustomChartFactory(IChartDataResizer resizer)
		{
			_resizer = resizer;
		}
		#endregion

		#region ICustomChartFactory
		public ICustomTargetInputInformation CreateDefaultChart(ECalSpaceType calSpaceType)
		{
			TProfileParameters profileParams = new TProfileParameters(0, 0, 0, 0, EIllumObs.D50_2, EDensityStatus.StatusT,
				DEFAULT_PATCH_SIZE, DEFAULT_PATCH_SIZE, calSpaceType);
			Dictionary<int, CustomTargetPatch> patches =
				_resizer.Resize(new Dictionary<int, CustomTargetPatch>(), DEFAULT_NUMBER_OF_PATCHES);
			return new CustomTargetInputInformation(string.Empty, profileParams, DEFAULT_NUMBER_OF_PATCHES,
				DEFAULT_TARGET_WIDTH, DEFAULT_TARGET_HEIGHT, false, patches, true);
		}
		#endregion
	}
}
