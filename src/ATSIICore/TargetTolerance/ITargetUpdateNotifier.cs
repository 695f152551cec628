/*
 * Lets a listener learn when targets update and whether a graph is displayed.
 */
using AlraLio.Utility;

namespace ATSIICore.TargetTolerance
{
	public interface ITargetUpdateNotifier
	{
		event GenericEventHandler TargetUpdated;
		bool IsGraphDisplayed { get; }
	}
}
