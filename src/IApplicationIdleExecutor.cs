using System;
using System.Windows.Forms;
using ATSII.Localization;

namespace ATSII
{
    /// <summary>
    /// Allows an in-session Action to be executed.
    /// The action will be blocked if an instance of PressTool is being used.
    /// </summary>
    public interface IApplicationIdleExecutor
    {
        /// <summary>
        /// Executes the passed action if PressTool is idle. Otherwise, a blocking message box is displayed.
        /// </summary>
        /// <param name="action">The action to execute if idle</param>
        /// <param name="strBlockedMessage">Message to be displayted if not idle.</param>
        void Execute(Action action, string strBlockedMessage);
    }
}
