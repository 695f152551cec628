using AlraLio.ColorEnumerations;

namespace ATSII.Measurement.CustomChart
{
	/// <summary>
	/// How a custom chart is measured: the paper's densities (visual, cyan, magenta, yellow),
	/// the illuminant/observer, density status and calibration space, and the patch size (mm).
	/// A value: two with the same values are equal, and a default one holds zeros.
	/// </summary>
	public struct TProfileParameters
	{
		public TProfileParameters(double dDensityVisualPaper, double dDensityCyanPaper, double dDensityMagentaPaper,
			double dDensityYellowPaper, EIllumObs illumObs, EDensityStatus densityStatus, float fPatchHeight,
			float fPatchWidth, ECalSpaceType calibrationSpaceType)
			: this()
		{
			DensityVisualPaper = dDensityVisualPaper;
			DensityCyanPaper = dDensityCyanPaper;
			DensityMagentaPaper = dDensityMagentaPaper;
			DensityYellowPaper = dDensityYellowPaper;
			IllumObs = illumObs;
			DensityStatus = densityStatus;
			PatchHeight = fPatchHeight;
			PatchWidth = fPatchWidth;
			CalibrationSpaceType = calibrationSpaceType;
		}

		public double DensityVisualPaper { get; private set; }
		public double DensityCyanPaper { get; private set; }
		public double DensityMagentaPaper { get; private set; }
		public double DensityYellowPaper { get; private set; }
		public EIllumObs IllumObs { get; private set; }
		public EDensityStatus DensityStatus { get; private set; }
		public float PatchHeight { get; private set; }
		public float PatchWidth { get; private set; }

		/// <summary>
		/// The calibration space as a measurement reports it.
		/// </summary>
		public TMeasuredCalSpaceType CalibrationSpaceType { get; private set; }
	}
}
