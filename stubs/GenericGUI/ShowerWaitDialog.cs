// Replacement for the maker's GenericGUI.ShowerWaitDialog, written from this program's calls.
using System;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

namespace GenericGUI
{
    /// <summary>
    /// A Shower that can also run a long task behind a wait dialog.
    /// </summary>
    public class ShowerWaitDialog : Shower, ATSIICore.Database.AutoArchive.IShowerWait
    {
        public ShowerWaitDialog(IWin32Window owner)
            : base(owner)
        {
        }

        /// <summary>
        /// Runs the task on a worker thread (under the current user interface culture) with the
        /// given argument while a wait dialog titled strTitle is shown; returns when the task is
        /// done. What the task throws is thrown here.
        /// </summary>
        public virtual void ShowWaitDialog(ILongTask task, object obj, string strTitle)
        {
            if (task == null)
                throw new ArgumentNullException("task");

            var worker = new LongTaskWorker(task, Thread.CurrentThread.CurrentUICulture);
            using (var dialog = new DlgWait())
            using (var timer = new System.Windows.Forms.Timer { Interval = 250 })
            {
                dialog.ShowInTaskbar = false;
                dialog.TitleText = strTitle;
                timer.Tick += delegate { dialog.IncrementProgressBar(); };
                worker.eLongTaskCompleteDelegate += delegate
                {
                    if (!dialog.IsDisposed)
                        dialog.BeginInvoke((MethodInvoker)delegate { dialog.DialogResult = DialogResult.OK; dialog.Close(); });
                };
                dialog.Shown += delegate
                {
                    timer.Start();
                    var thread = new Thread((ParameterizedThreadStart)worker.DoTask) { IsBackground = true, Name = "Wait dialog task" };
                    thread.Start(obj);
                };
                ShowSafeDlg(dialog, OwnerUsable(Owner) ? Owner : null);
                timer.Stop();
            }

            if (worker.Error != null)
                ExceptionDispatchInfo.Capture(worker.Error).Throw();
        }
    }
}
