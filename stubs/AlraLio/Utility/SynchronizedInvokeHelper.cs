// Replacement for the maker's AlraLio.Utility.SynchronizedInvokeHelper, written from this program's calls.
using System.ComponentModel;
using System.Windows.Forms;

namespace AlraLio.Utility
{
    /// <summary>
    /// Runs a piece of code on the thread that created a control (or any ISynchronizeInvoke), as
    /// WinForms requires for every change to a control.
    /// </summary>
    public static class SynchronizedInvokeHelper
    {
        /// <summary>
        /// Runs the action on the target's thread and waits for it. Called on that thread (or on
        /// a target without a window handle yet), it runs at once.
        /// </summary>
        public static void ExecuteOnCreateThread(ISynchronizeInvoke target, MethodInvoker action)
        {
            if (target != null && target.InvokeRequired)
            {
                target.Invoke(action, null);
            }
            else
            {
                action();
            }
        }

        /// <summary>
        /// Queues the action on the target's thread and returns without waiting. Called on that
        /// thread, it runs at once.
        /// </summary>
        public static void BeginExecuteOnCreateThread(ISynchronizeInvoke target, MethodInvoker action)
        {
            if (target != null && target.InvokeRequired)
            {
                target.BeginInvoke(action, null);
            }
            else
            {
                action();
            }
        }
    }
}
