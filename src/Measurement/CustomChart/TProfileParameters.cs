using AlraLio.ColorEnumerations;

namespace ATSII.Measurement.CustomChart
{
	/// <summary>
	/// The measuring parameters of a custom chart: the paper densities (visual, cyan, magenta,
	/// yellow), the illuminant/observer and density status, the patch size in millimetres and the
	/// calibration space. A value type: two sets with the same values are equal, and the default
	/// set holds zeros.
	/// </summary>
	public struct TProfileParameters
	{
		#region Data members
		private readonly double _densityVisualPaper;
		private readonly double _densityCyanPaper;
		private readonly double _densityMagentaPaper;
		private readonly double _densityYellowPaper;
		private readonly EIllumObs _illumObs;
		private readonly EDensityStatus _densityStatus;
		private readonly float _patchHeight;
		private readonly float _patchWidth;
		private readonly TMeasuredCalSpaceType _calibrationSpaceType;
		#endregion

		#region Constructor
		/// <summary>
		/// Patch height comes before patch width.
		/// </summary>
		public TProfileParameters(double densityVisualPaper, double densityCyanPaper, double densityMagentaPaper,
			double densityYellowPaper, EIllumObs illumObs, EDensityStatus densityStatus, float patchHeight,
			float patchWidth, TMeasuredCalSpaceType calibrationSpaceType)
		{
			_densityVisualPaper = densityVisualPaper;
			_densityCyanPaper = densityCyanPaper;
			_densityMagentaPaper = densityMagentaPaper;
			_densityYellowPaper = densityYellowPaper;
			_illumObs = illumObs;
			_densityStatus = densityStatus;
			_patchHeight = patchHeight;
			_patchWidth = patchWidth;
			_calibrationSpaceType = calibrationSpaceType;
		}
		#endregion

		#region Properties
		public double DensityVisualPaper
		{
			get { return _densityVisualPaper; }
		}

		public double DensityCyanPaper
		{
			get { return _densityCyanPaper; }
		}

		public double DensityMagentaPaper
		{
			get { return _densityMagentaPaper; }
		}

		public double DensityYellowPaper
		{
			get { return _densityYellowPaper; }
		}

		public EIllumObs IllumObs
		{
			get { return _illumObs; }
		}

		public EDensityStatus DensityStatus
		{
			get { return _densityStatus; }
		}

		public float PatchHeight
		{
			get { return _patchHeight; }
		}

		public float PatchWidth
		{
			get { return _patchWidth; }
		}

		public TMeasuredCalSpaceType CalibrationSpaceType
		{
			get { return _calibrationSpaceType; }
		}
		#endregion
	}
}
