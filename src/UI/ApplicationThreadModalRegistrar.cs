using System;
using System.Windows.Forms;

namespace ATSII.UI
{
    /// <summary>
    /// Wraps the Windows Forms thread-modal events so callers can subscribe to modal dialogs
    /// opening and closing.
    /// </summary>
    public class ApplicationThreadModalRegistrar : IApplicationThreadModalRegistrar
    {
        #region Implementation of IApplicationThreadModalRegistrar

        /// <summary>
        /// Registers the given callbacks for start and stop modal calls
        /// </summary>
        /// <param name="enterModalCallback">Function to call when any thread enters modal</param>
        /// <param name="leaveModalCallback">Function to call when any thread leaves modal</param>
        public void Register(EventHandler enterModalCallback, EventHandler leaveModalCallback)
        {
            // These are static events, so handlers stay referenced until Unregister is called with
            // the same delegates.
            Application.EnterThreadModal += enterModalCallback;
            Application.LeaveThreadModal += leaveModalCallback;
        }

        /// <summary>
        /// Unregisters the given callbacks for start and stop modal calls
        /// </summary>
        /// <param name="enterModalCallback">Function to call when any thread enters modal</param>
        /// <param name="leaveModalCallback">Function to call when any thread leaves modal</param>
        public void Unregister(EventHandler enterModalCallback, EventHandler leaveModalCallback)
        {
            Application.EnterThreadModal -= enterModalCallback;
            Application.LeaveThreadModal -= leaveModalCallback;
        }

        #endregion
    }
}
