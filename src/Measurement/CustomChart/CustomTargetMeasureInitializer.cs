/*
 * Adapts one custom chart's input information to the measurement setup. It sizes the profile
 * target calculator from the chart and exposes the chart's paper densities, illuminant and
 * observer, density status, calibration space and name. The aperture is fixed to automatic, and
 * the target is reported as never scrambled. For multi-page charts it supplies a translated title
 * and a prompt that asks for each page in turn.
 */
using ATSIICore;
using ATSIICore.Profiling;
using System;
using AlraLio.ColorEnumerations;

namespace ATSII.Measurement.CustomChart
{
	public class CustomTargetMeasureInitializer : IMeasureProfileInitializer
	{
		#region Data members
		private readonly ICustomTargetInputInformation _expectedCustomTarget;
		#endregion

		#region Constructor
		public CustomTargetMeasureInitializer(ICustomTargetInputInformation expectedCustomTarget)
		{
			_expectedCustomTarget = expectedCustomTarget;
		}
		#endregion

		#region IMeasureProfileInitializer implementation
		public void Initialize(ProfileTargetCalculator profileTargetCalculator)
		{
			// Only the target height is rounded, upward to a whole number: 10.2 becomes 11. Target
			// width and patch sizes are passed unchanged.
			profileTargetCalculator.Initialize(_expectedCustomTarget.NumberOfPatches, 
				eApertureType.Auto, _expectedCustomTarget.TargetWidth, 
				_expectedCustomTarget.ProfileParams.PatchWidth, _expectedCustomTarget.ProfileParams.PatchHeight, 
				(int)Math.Ceiling(_expectedCustomTarget.TargetHeight));
		}

		public ColorData PaperColorData
		{
			get
			{
				TProfileParameters profileParams = _expectedCustomTarget.ProfileParams;
				// The paper colour comes from the chart's four paper densities, tagged with its
				// density status and with the calibration space converted the same way as in
				// CalSpaceType.
				return new ColorData(profileParams.DensityVisualPaper, profileParams.DensityCyanPaper, 
				                     profileParams.DensityMagentaPaper, profileParams.DensityYellowPaper, 
				                     profileParams.DensityStatus, MeasuredCalSpaceTypeUtility.GetCalSpaceType(profileParams.CalibrationSpaceType)); 
			}
		}

		public EIllumObs IllumObs
		{
			get { return _expectedCustomTarget.ProfileParams.IllumObs; }
		}

		public EDensityStatus DensityStatus
		{
			get { return _expectedCustomTarget.ProfileParams.DensityStatus; }
		}

		public ECalSpaceType CalSpaceType
		{
			get
			{
				return MeasuredCalSpaceTypeUtility.GetCalSpaceType(_expectedCustomTarget.ProfileParams.CalibrationSpaceType);
			}
		}

		public string ProfileName
		{
			get { return _expectedCustomTarget.TargetName; }
		}
		#endregion

		#region IPagePromptProvider Members
		public eApertureType ApertureType
		{
			get
			{
				return eApertureType.Auto;
			}
		}

		public bool IsTargetScrambled
		{
			get
			{
				return false;
			}
		}
		#endregion
		#region IPagePromptProvider Members

		public string PagePromptTitle
		{
			get { return ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Multi-Page Custom Chart"); }
		}

		public string GetPagePromptText(int pageNumber, int totalPages)
		{
			// pageNumber and totalPages fill the two placeholders in order, so page 2 of 3 reads
			// "place page 2 of 3 on the device".
			return String.Format(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Scanning a multi-page custom chart. Please place page {0} of {1} on the device"), pageNumber, totalPages);
		}

		#endregion
	}
}
