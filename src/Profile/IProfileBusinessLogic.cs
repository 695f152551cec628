using GenericGUI;
using AlraLio.Utility;
using ATSII.Measurement;
using System.Windows.Forms;
using ATSIICore.Connection.Handheld;
using AlraLio.ColorEnumerations;

using Handheld;

namespace ATSII.Profile
{
    /// <summary>
    /// Mockable interface for ProfileBusinessLogic
    /// </summary>
    public interface IProfileBusinessLogic
    {
        /// <summary>
        /// Provides the percent complete of the profile for the Main Application User Interface Code (IProfileProgressView)
        /// Provides the percent complete of the profile for the Profile Editor
        /// </summary>
        event DisplayProfileProgressDelegate eProfileProgressUpdate;

        /// <summary>
        /// Event delegate for when the profile is finished being generated.
        /// Invokes an update of the user interface for  Main Application User Interface Code (IProfileProgressView)
        /// Invokes an update of the user interface for the Profile Editor 
        /// </summary>
        event DisplayProfileFinishDelegate eProfileFinished;

        /// <summary>
        /// Prioritizes the cancellation over the progress events.
        /// used by only the Profile Editor
        /// </summary>
        void PrioritizeProfileCancel();

        /// <summary>
        /// requests a profile to be generated
        /// Main Application User Interface Code (IProfileProgressView) - utilizes a threading wrapper
        /// Profile Editor - utilizes a threading wrapper
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="hhConnectionLauncher"></param>
        /// <param name="hhConnectionStatus"></param>
        /// <returns></returns>
        bool ProfileRequested(IWin32Window parent, HandheldConnectionLauncher hhConnectionLauncher, IHandheldConnectionStatus hhConnectionStatus);


        /// <summary>
        /// Returns the aperture size
        /// </summary>
        /// <returns></returns>
        EApertureSize GetInstrumentApertureSize();
    }
}
