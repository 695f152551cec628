/*
 * Holds the differences DifferenceFrom computes between two handheld measurements.
 */
using AlraLio.ColorEnumerations;
using AlraLio.ColorEnumerations.ColorStructs;

namespace Handheld
{
	public class HandheldDifferenceData
	{
		public CIELABCOORD Lab { get; set; }
		public CIELCHCOORD Lch { get; set; }
		/// <summary>
		/// DifferenceFrom fills only v, c, m and y; other channels are zero.
		/// </summary>
		public DENSITYSTRUCT Density { get; set; }
		public ECalSpaceType CalSpaceType { get; set; }
	}
}
