using System;
using System.Windows.Forms;
using ATSIICore.Sheets;

namespace ATSII.ScannedSheetInfo
{
    /// <summary>
    /// Called to save the sheet results
    /// </summary>
    public delegate void SaveResultsDelegate();

    /// <summary>
    /// This interface represents the user interface portion of the sheet by sheet information
    /// screen.  This allows for the visible events on the loaded events to be tracked.
    /// </summary>
    public interface IScannedSheetInfoUI : IWin32Window
    {
        /// <summary>
        /// View the scanned/measured color bar
        /// Called when the action is to be taken
        /// </summary>
        event System.Action ViewScannedColorBarEvent;
        /// <summary>
        /// Check to save all of the sheet results
        /// </summary>
        event System.Action SaveResultsEvent;
        /// <summary>
        /// Check to set the selected sheet state
        /// </summary>
        event System.Action<ESheetState> SheetStatusSelectedEvent;
        /// <summary>
        /// Called when the user modifies the "View Sheet Memo" text
        /// </summary>
        event System.Action ViewMemoTextModifiedEvent;

        /// <summary>
        /// Set the check state to delete selected
        /// </summary>
        bool DeleteSelected{ set;}

        /// <summary>
        /// Close the dialog's window.
        /// </summary>
        void Close();

        /// <summary>
        /// The sheet number
        /// </summary>
        int SheetNumber{ set;}

        /// <summary>
        /// The time at which the sheet was created
        /// </summary>
        DateTime CreationTime{ set;}

        /// <summary>
        /// The barcode that is encoded into the sheet
        /// </summary>
        string Barcode{ set;}

        /// <summary>
        /// The state of the scanned sheet
        /// </summary>
        ESheetState ESheetState { get; set; }

        /// <summary>
        /// The view selected state
        /// </summary>
        bool ViewSelected{ set;}

        /// <summary>
        /// The "OK sheet" button enabled state
        /// </summary>
        bool OKSheetButtonEnabled{ get; set;}

        /// <summary>
        /// Make the delete form visible
        /// </summary>
        bool DeleteSheetVisible{ set;}

        /// <summary>
        /// Make the save button available
        /// </summary>
        bool SaveEnabled{ set;}

        /// <summary>
        /// The content of the "Memo about sheet" text box
        /// </summary>
        string SheetMemo { get; set;}

        /// <summary>
        /// Update the make ready button
        /// </summary>
        bool MakeReadyButtonEnabled { set;}

        /// <summary>
        /// Close method to mock the control
        /// </summary>
        void RequestClose();
    }
}
