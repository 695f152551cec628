/*
 * Holds one colour value as L, a, b, chroma and hue.
 */
using ATSIICore;
using ATSIICore.TargetTolerance;
using AlraLio.Utility;

namespace ATSII.DeltaEInfo
{
	internal struct LABCH
	{
		public double L, a, b, c, h;
	}
}
