namespace ATSII.Localization
{
	/// <summary>
	/// The text that describes an enum value to the user. PnlJobSetupColorbars names it in a
	/// using alias only; nothing calls it.
	/// </summary>
	public class EnumDescription
	{
	}
}
