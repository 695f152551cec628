/*
 * Modal profile viewer form that raises handheld-connection, filename, tier-up, tier-down and
 * cancel events, hosts a color region viewer, and takes tier, button and connection state as
 * settings.
 */
using System.ComponentModel;
using System.Windows.Forms;
using ColorRegionViewer;
using AlraLio.Utility;
using AlraLio.UI.Scalable.Form;

namespace ATSII.Profile.ProfileViewer
{
	public interface IProfileViewView : IWin32Window, IKeyCallThrough, ISynchronizeInvoke
	{
		event GenericEventHandler eHandheldConnectionEvent;
		event GenericEventHandler eChangeFilenameEvent;
		event GenericEventHandler eTierUpEvent;
		event GenericEventHandler eTierDownEvent;
		event DlgTemplate.OnCancelEvent eOnCancelEvent;


		DialogResult ShowDialog(IWin32Window parent);

		IColorRegionViewerView ColorRegionViewer{ get; }
		int CurrentTier{set;}
		int SelectedMeasuredIndex{ get;}
		bool TierUpEnabled{set;}
		bool TierDownEnabled{set;}
		bool TierUpSelected{set;}
		bool TierDownSelected{set;}
		/// <summary>
		/// Unlike the other button flags this one can be read, so callers can ask whether profile
		/// generation is enabled.
		/// </summary>
		bool GenerateProfileButtonEnable{get; set;}
		bool HandheldConnectionStatus{set;}
		bool ChangeFilenameVisible{ set;}

	}
}
