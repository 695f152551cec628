using System;
using System.Windows.Forms;
using ATSII.Localization;
using GUI;

namespace ATSII
{
    /// <summary>
    /// A project-local parameterless delegate. Inside the ATSII namespace it takes the place of
    /// System.Action.
    /// </summary>
    public delegate void Action();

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
