/*
 * Returns an alignment status without taking patch signatures as input.
 */
using ATSII.Measurement;

namespace ATSII.Measurement.Capricorn.AlignmentDetection
{
	public interface IColorbarMisalignmentDetector
	{
        EColorbarAlignmentStatus DetectColorbarAlignmentStatus();
	}
}
