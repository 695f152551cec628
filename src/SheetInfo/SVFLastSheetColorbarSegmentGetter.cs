using AlraLio.ColorMath;

namespace ATSII.SheetInfo
{
	/// <summary>
	/// The colour bar segments of the SVF output taken from the last sheet measured as it is
	/// (zones the press manages are written with their values, not as duds). The other choice,
	/// SVFColorbarSegmentGetterNonManaged, is made when the ini file asks for managed zones as
	/// duds.
	/// </summary>
	public class SVFLastSheetColorbarSegmentGetter : ISVFColorbarSegmentGetter
	{
	}
}
