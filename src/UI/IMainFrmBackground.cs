/*
 * Main form background with logo visibility, a change event for it, and a closed-loop waiting
 * message flag.
 */
using AlraLio.Utility;

namespace ATSII.UI
{
    public interface IMainFrmBackground
    {
		event GenericEventHandler LogoVisibilityChanged;
		bool ClosedLoopWaitingMessageVisibile { set;}
		bool LogoVisible { get;}
    }
}
