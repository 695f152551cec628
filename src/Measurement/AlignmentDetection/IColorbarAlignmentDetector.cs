/*
 * Checks colorbar alignment from the solid ink patch signatures and returns a status.
 */
using System.Collections.Generic;
using ColorBar;

namespace ATSII.Measurement.AlignmentDetection
{
	public interface IColorbarAlignmentDetector
	{
		EColorbarAlignmentStatus PerformCheck(List<TPatchSignature> solidInkTPatchSignatures);
	}
}
