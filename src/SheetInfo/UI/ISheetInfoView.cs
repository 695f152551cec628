using System;
using System.ComponentModel;
using System.Windows.Forms;
using AlraLio.UI.Scalable.Form;
using AlraLio.UI.Scalable.Control;
using AlraLio.UI.SeriesHolder;
using ATSIICore.UI.Keys;
 
namespace ATSII.SheetInfo.UI
{
	/// <summary>
	/// The members map in order to fractions of a key: 0, 1/4, 1/2 and 3/4.
	/// </summary>
	public enum ESheetOffset
	{
		ZERO = 0,
		ONE_QUARTER,
		ONE_HALF,
		THREE_QUARTERS
	}

    /// <summary>
    /// This interface represents the user interface portion of the sheet information screen
    /// </summary>
	public interface ISheetInfoView : IKeyCallThrough, IWin32Window, ISynchronizeInvoke
	{
		/// <summary>
		/// Called when the resert button is clicked
		/// </summary>
		event Action ResetButtonClicked;

		/// <summary>
		/// Called when the center sheet button is clicked
		/// </summary>
		event Action CenteredButtonClicked;

		/// <summary>
		/// Called when the non-center sheet button is clicked
		/// </summary>
		event Action NonCenteredButtonClicked;

		/// <summary>
		/// Called when the key should scroll left button is call
		/// </summary>
		event Action KeysScrollLeftClicked;

		/// <summary>
		/// Called when the key should scroll right button is clicked
		/// </summary>
		event Action KeysScrollRightClicked;

		/// <summary>
		/// Called when any of the Key Offset buttons are clicked
		/// </summary>
		event Action<ESheetOffset> OffsetButtonClicked;

		/// <summary>
		/// Called when the cancel button is clicked
		/// </summary>
		event Action CancelButtonClicked;

		/// <summary>
		/// Called when the Done button is clicked
		/// </summary>
		event Action DoneButtonClicked;

		/// <summary>
		/// Called when one of the tab pages is clicked
		/// </summary>
		event Action<Int32> TabPageSelected;

		/// <summary>
		/// Called when the save Paper button is clicked
		/// </summary>
		event Action SavePaperButtonClicked;

		/// <summary>
		/// Create a new tab in the user interface with the control as the content and the string as the label
		/// </summary>
		/// <param name="control"></param>
		/// <param name="strTabName"></param>
		void AddTabPage(ScalablePanel control, String strTabName);

		/// <summary>
		/// Clear out all of the tabs from the tab control
		/// </summary>
		void RemoveAllTabs();

		/// <summary>
		/// Initializes the key holder finally and stores the selection type to select keys with
		/// </summary>
		/// <param name="iNumberOfZones"></param>
		/// <param name="selector"></param>
		/// <param name="iNumberOfZonesInSelection"></param>
		void InitializeKeysSeriesHolder(int iNumberOfZones, SelectorBusinessLogic selector, int iNumberOfZonesInSelection);

		/// <summary>
		/// Gets the current settings for the key & sheet alignment dialog
		/// </summary>
		PnlKeysView KeysView { get; } 

		/// <summary>
		/// Moves the selection for the key alignment selector from one type to another
		/// </summary>
		/// <param name="iStartIndex"></param>
		/// <param name="iEndIndex"></param>
		void MoveKeysSelection(Int32 iStartIndex, Int32 iEndIndex);

		/// <summary>
		/// Determines if the key alignment selector should be enabled or disabled
		/// </summary>
		/// <param name="bEnable"></param>
		void EnableKeysSelector(Boolean bEnable);

		/// <summary>
		/// Determines if the sheet percentage selectors should be enabled or disabled
		/// </summary>
		/// <param name="bEnable"></param>
		void EnableOffsetButtons(Boolean bEnable);

		/// <summary>
		/// Determines if the key scroll left button should be enabled or disabled
		/// </summary>
		/// <param name="bEnable"></param>
		void EnableKeysScrollLeft(Boolean bEnable);

		/// <summary>
		/// Determines if the key scroll right button should be enabled or disabled
		/// </summary>
		/// <param name="bEnable"></param>
		void EnableKeysScrollRight(Boolean bEnable);

		/// <summary>
		/// Each Enable or Set member here only changes the state of a control and raises no event.
		/// </summary>
		void EnableSavePaperButton(Boolean bEnable);

		void SetPartialOffsetSelected(ESheetOffset eSheetOffset);

		void SetSheetCenteredButtonSelected(Boolean bSelected);

		void SetSheetNonCenteredButtonSelected(Boolean bSelected);

		/// <summary>
		/// Called when it's necessary to refresh the status of the alignment
		/// </summary>
		void Refresh();
        void Close();
        #region "Need to Get Rid Of"
        /// <summary>
        /// DialogResult is read after the dialog closes to find out how it ended.
        /// </summary>
        DialogResult DialogResult { get; set; }
        #endregion

		/// <summary>
		/// Shows or hides the busy indicator
		/// </summary>
		bool ShowBusyIndicator { set; }

		/// <summary>
		/// Shows or hides the sheet alignment panel
		/// </summary>
		bool SheetAlignmentPanelVisible { set; }
    }
}
