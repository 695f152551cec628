using System;
using System.Linq;
using System.Windows.Forms;

namespace ATSII.UI
{
    /// <summary>
    /// Wraps the Windows Forms thread-modal events so callers can subscribe to modal dialogs
    /// opening and closing.
    /// </summary>
    public class ApplicationThreadModalRegistrar : IApplicationThreadModalRegistrar
    {
        // Mono raises neither thread-modal event. It disables the main window while a modal dialog
        // or message box runs, and enables it again as the dialog closes, while the dialog's loop
        // still runs: that loop has ended when the dialog's window is gone.
        private readonly Control m_mainWindow;
        private EventHandler m_mainWindowEnabledChanged;

        public ApplicationThreadModalRegistrar(Control mainWindow)
        {
            m_mainWindow = mainWindow;
        }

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
            m_mainWindowEnabledChanged = (sender, e) =>
            {
                if (!m_mainWindow.Enabled)
                {
                    enterModalCallback(sender, e);
                    // Runs in the loop of the dialog that shows now.
                    m_mainWindow.BeginInvoke((MethodInvoker)(() => LeaveWhenGone(
                        Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible), leaveModalCallback)));
                }
            };
            m_mainWindow.EnabledChanged += m_mainWindowEnabledChanged;
        }

        private static void LeaveWhenGone(Form dialog, EventHandler leaveModalCallback)
        {
            if (dialog == null)
            {
                leaveModalCallback(null, EventArgs.Empty);
                return;
            }
            EventHandler gone = null;
            gone = (sender, e) =>
            {
                dialog.HandleDestroyed -= gone;
                leaveModalCallback(sender, e);
            };
            dialog.HandleDestroyed += gone;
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
            m_mainWindow.EnabledChanged -= m_mainWindowEnabledChanged;
        }

        #endregion
    }
}
