using System.Windows.Forms;
using AlraLio.Utility;

namespace ATSII.SaveToLibrary
{
    /// <summary>
    /// Model interface to save new custom targets to the library
    /// </summary>
    public interface ISaveTargetToLibraryModel
    {
        /// <summary>
        /// Called when model dependent data is available.
        /// </summary>
        event GenericEventHandler AvailableUpdate;

        /// <summary>
        /// Save the current target to the library with the selected library by the user.
        /// </summary>
        /// <param name="parent">Needed for modal dialog boxes and error messages</param>
        /// <param name="selectedLibrary">The name of the user selected library</param>
        void SaveTargetToLibrary(IWin32Window parent, string selectedLibrary);

        /// <summary>
        /// Determines if the target can be saved at the current time
        /// </summary>
        bool Available { get; }
    }
}
