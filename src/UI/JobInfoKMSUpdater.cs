/*
 * Keeps a job info dialog's KMS-job flag in step with a Belrero inbox watcher. The constructor
 * subscribes to the watcher's status event, so Register must come before any status change,
 * because StateChanged writes to the stored dialog.
 */
using ATSIICore;
using ATSIICore.Util;
using SolraRa;

namespace ATSII.UI
{
    /// <summary>
    /// Mirrors the Belrero inbox watcher's job-active state onto the registered job info dialog.
    /// </summary>
    public class JobInfoKMSUpdater : IJobInfoUpdater
    {
        private readonly BelreroInboxWatcher _watcher;
        private IDlgJobInfo _jobInfo;

        public JobInfoKMSUpdater(BelreroInboxWatcher watcher)
        {
            _watcher = watcher;
            _watcher.eStatusChanged += StateChanged;
        }

        public void Register(IDlgJobInfo jobInfo)
        {
            _jobInfo = jobInfo;
            _watcher.StartWatching();
            // Pushes the current state at once, so the dialog is right before the first status
            // event arrives.
            StateChanged(_watcher.JobActive);
        }


        private void StateChanged(bool b)
        {
            _jobInfo.KMSJobEnabled = b;
        }

        public void Unregister()
        {
            _watcher.StopWatching();
        }
    }
}
