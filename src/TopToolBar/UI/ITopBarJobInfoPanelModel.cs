using AlraLio.Utility;
using ATSIICore;

namespace ATSII.TopToolBar.UI
{
	/// <summary>
	/// Initialize fills the flags; UpdateEvent then signals whenever they change.
	/// </summary>
	public interface ITopBarJobInfoPanelModel
    {
		/// <summary>
		/// Event to tell people about availability being updated (ie, hey,
		/// the values of isXRGAJob et al have changed)
		/// </summary>
		event GenericEventHandler UpdateEvent;

		bool IsG7Job { get;}
		bool IsIsoJob { get;}
        bool IsFrontIndicatorDisplayable { get; }
        bool IsBackIndicatorDisplayable { get; }
        bool IsXRGAJob { get; }
		bool IsRealPantoneLiveJob { get; }

        bool IsNetProfilerJob { get; }
        bool IsNetProfilerExpired { get; }

		bool IsSubstrateComp { get;}

		void Initialize ();
    }
}
