using System.Drawing;
using ATSIICore;
using ColorRegionViewer;

namespace ATSII.Util
{
	/// <summary>
	/// The colour utility as an object, so that a user can be given another one.
	/// </summary>
	public class TestableColorUtility : IDisplayColorUtility
	{
		public virtual Color GetDisplayColor(ColorData colorData)
		{
			return ColorUtility.GetDisplayColor(colorData);
		}
	}
}
