/*
 * An empty class with only a parameterless constructor and no state.
 */
using ATSIICore;

namespace ATSII
{
	public class ColorTypeColor
	{
		public ColorTypeColor()
		{
		}
	}
}
