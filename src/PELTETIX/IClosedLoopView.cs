/*
 * Closed-loop view that reports logo visibility and takes flags for the waiting message and the
 * job info button.
 */
using AlraLio.Utility;

namespace ATSII.PELTETIX
{
	public interface IClosedLoopView
	{
		event GenericEventHandler LogoVisibilityChanged;

		bool LogoVisible { get; }

		bool ClosedLoopWaitingMessageVisibile { set; }

		bool JobInfoButtonAllowed { set; }
	}
}
