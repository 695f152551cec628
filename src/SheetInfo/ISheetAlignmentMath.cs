/*
 * Computes a sheet alignment offset in millimetres from whole and partial key offsets and zone
 * geometry.
 */
using ATSII.SheetInfo.UI;

namespace ATSII.SheetInfo
{
	public interface ISheetAlignmentMath
	{
		double CalculateAlignmentOffsetMM(
			int keyOffset,
			ESheetOffset partialKeyOffset,
			double alleyZoneWidth,
			double zoneWidth,
			int numberZones);

		double GetPartialOffsetPercentage(ESheetOffset partialKeyOffset);
	}
}
