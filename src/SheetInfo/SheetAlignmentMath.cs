using System;

namespace ATSII.SheetInfo
{
	/// <summary>
	/// Turns a key zone position plus a partial zone into a shift from the left edge in mm; the
	/// first and last zones use the alley zone width.
	/// </summary>
	public class SheetAlignmentMath : ISheetAlignmentMath
	{

		/// <summary>
		/// Calculates the Alignment Offset in mm. For alignment purposes (image shifting) this method is used.
		/// </summary>
		/// <param name="keyOffset">The key offset to the left edge</param>
		/// <param name="partialKeyOffset">An additional half or 3/4 key offset that will be used as well</param>
		/// <param name="alleyZoneWidth">The width of the alley zone</param>
		/// <param name="zoneWidth">The width of one key zone</param>
		/// <param name="numberZones">The number of zones</param>
		/// <returns>Calculated alignment offset to left edge</returns>
		public double CalculateAlignmentOffsetMM(int keyOffset, UI.ESheetOffset partialKeyOffset, double alleyZoneWidth, double zoneWidth, int numberZones)
		{
			// Converted first so an unsupported partial offset throws before any offset is
			// computed, including for key 1.
			double partialOffsetPercentage = GetPartialOffsetPercentage(partialKeyOffset);

			// special cases first
			if (1 == keyOffset)
			{
				// Key 1 starts at the left edge, so only the partial part of the alley zone
				// counts: alley 100 and one half gives 50.
				return alleyZoneWidth * partialOffsetPercentage;
			}

			// now everything else
			double offsetAdditionPart = (keyOffset == numberZones) ? partialOffsetPercentage * alleyZoneWidth : partialOffsetPercentage * zoneWidth; 
			// Key n sits after one alley zone and n - 2 normal zones. Example with alley 40, zone
			// 40, key 13 and one quarter: 40 + 40 * 11 + 10 = 490.
			double alignmentOffset = alleyZoneWidth + zoneWidth * (keyOffset-2) + offsetAdditionPart;
			return alignmentOffset;
		}

		/// <summary>
		/// Converts the partial key offset to a percentage value.
		/// </summary>
		/// <param name="partialKeyOffset">The partial key offset to calculate the percentage value for</param>
		/// <returns>partial offset percentage</returns>
		public double GetPartialOffsetPercentage(UI.ESheetOffset partialKeyOffset)
		{
			double partialOffsetPercentage;
			// Only these four steps are accepted; any other value throws ArgumentException.
			switch (partialKeyOffset)
			{
				case UI.ESheetOffset.ZERO:
					partialOffsetPercentage = 0.00;
					break;
				case UI.ESheetOffset.ONE_QUARTER:
					partialOffsetPercentage = 0.25;
					break;
				case UI.ESheetOffset.ONE_HALF:
					partialOffsetPercentage = 0.50;
					break;
				case UI.ESheetOffset.THREE_QUARTERS:
					partialOffsetPercentage = 0.75;
					break;
				default:
					throw new ArgumentException("This SheetOffset not supported", "partialKeyOffset");
			}
			return partialOffsetPercentage;
		}
	}
}
