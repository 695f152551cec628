/*
 * Results of a colorbar alignment check: Ok is zero and each other value names one problem.
 */
namespace ATSII.Measurement.AlignmentDetection
{
	public enum EColorbarAlignmentStatus
	{
		Ok = 0,
		LeadingProblem,
		TrailingProblem,
		TooManyDuds,
		PreviousScanDarker,
		PreviousScanLighter,
		LighterThanTarget,
		DarkerThanTarget,
		NumberZonesChanged
	};
}
