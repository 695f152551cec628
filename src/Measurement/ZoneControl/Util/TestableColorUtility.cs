using System.Drawing;
using ATSIICore;
using ColorRegionViewer;

namespace ATSII.Measurement.ZoneControl.Util
{
	/// <summary>
	/// The colour utility as an object for the ZoneControl screens, so that a user can be given
	/// another one.
	/// </summary>
	public class TestableColorUtility : IDisplayColorUtility
	{
		public virtual Color GetDisplayColor(ColorData colorData)
		{
			return ATSII.Util.ColorUtility.GetDisplayColor(colorData);
		}
	}
}
