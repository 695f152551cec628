/*
 * Set up from a profile target calculator through Initialize. It then exposes the paper colour,
 * illuminant, density status, calibration space, aperture, profile name and page prompt text used
 * for measuring a profile.
 */
using ATSIICore;
using ATSIICore.Profiling;
using AlraLio.ColorEnumerations;

namespace ATSII.Measurement
{
	public interface IMeasureProfileInitializer
	{
		void Initialize(ProfileTargetCalculator profileTargetCalculator);

		ColorData PaperColorData { get; }
		EIllumObs IllumObs { get; }
		EDensityStatus DensityStatus { get; }
		ECalSpaceType CalSpaceType { get; }
		string ProfileName { get; }
		eApertureType ApertureType { get; }
		bool IsTargetScrambled { get; }
		string PagePromptTitle { get; }
		string GetPagePromptText(int pageNumber, int totalPages);
	}
}
