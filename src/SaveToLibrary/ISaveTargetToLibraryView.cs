using System;
using System.Windows.Forms;

namespace ATSII.SaveToLibrary
{
    /// <summary>
    /// Interface that reflects the ui to save the custom target to library
    /// </summary>
    public interface ISaveTargetToLibraryView
    {
        /// <summary>
        /// Check to see if the user wants to save paper
        ///</summary> 
        event Action SaveTargetToLibraryButtonClicked;

        /// <summary>
        /// Called when the user switches from one colorlib to another.
        /// </summary>
        event Action SelectedLibraryChanged;

        /// <summary>
        /// gets the selected library from the combo box
        /// </summary>
        string SelectedLibrary { get; }

        /// <summary>
        /// dialog's window
        /// </summary>
        IWin32Window ParentWindow { get; }


        /// <summary>
        /// Enables/Disables availability of the save target
        /// </summary>
        bool SaveTargetAvailability { set; }
    }
}
