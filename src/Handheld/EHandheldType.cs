namespace ATSII.Handheld
{
	/// <summary>
	/// The handheld the instrument options name. The eXact handheld goes by two names; the
	/// eXact 2 connects its own way (ATS2App).
	/// </summary>
	public enum EHandheldType
	{
		Exact = 0,
		eHT_ExactIn = Exact,
		MX = 1,
		SpectroScan = 2,
		Ripchip = 3,
		eHT_Exact2In = 4,
		eHandheldColorimetric = 5,
	}
}
