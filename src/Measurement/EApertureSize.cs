namespace ATSII.Measurement
{
	/// <summary>
	/// INVALID is zero, so a default value counts as no aperture.
	/// </summary>
	public enum EApertureSize
	{
		INVALID = 0,
		MEDIUM,		//! Large Dual Aperture
		SMALL,		//! Large Single Aperture
		DP,			//! Hand-Held Dual
		MediumMx,	//! mxRead aperture
		SmallMx,	//! mxRead aperture
	};
}
