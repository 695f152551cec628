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
            if (MustInvoke(target))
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
            if (MustInvoke(target))
            {
                target.BeginInvoke(action, null);
            }
            else
            {
                action();
            }
        }

        /// <summary>
        /// As WinForms on .NET has it: a control neither of whose window handle nor its parents'
        /// is created (not yet, or no longer) needs no invoke (Mono's InvokeRequired says it does).
        /// </summary>
        private static bool MustInvoke(ISynchronizeInvoke target)
        {
            if (target == null || !target.InvokeRequired)
            {
                return false;
            }
            for (var control = target as Control; control != null; control = control.Parent)
            {
                if (control.IsHandleCreated)
                {
                    return true;
                }
            }
            return !(target is Control);
        }
    }
}
