/*
 * Returns the current colorbar alignment status without taking any arguments.
 */
namespace ATSII.Measurement.AlignmentDetection
{
	public interface IColorbarMisalignmentDetector
	{
		EColorbarAlignmentStatus DetectColorbarAlignmentStatus();
	}
}
