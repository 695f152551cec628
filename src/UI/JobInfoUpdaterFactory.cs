/*
 * Picks the job info updater for the running configuration. In Belrero configurations it returns a
 * KMS updater wired to a new inbox watcher. Otherwise it returns an updater whose Register and
 * Unregister do nothing, so callers use either without checking.
 */
using ATSIICore.Util;
using SolraRa;

namespace ATSII.UI
{
    public class JobInfoUpdaterFactory
    {
        public static IJobInfoUpdater CreateJobInfoUpdater(PressToolOptionsFromIniFile pressToolOptions)
        {
            // Only Belrero configurations watch the inbox; everything else gets an updater that
            // does nothing.
            if (ATSIICore.ApplicationOptions.IsBelrero())
            {
                // The inbox directory is read from the options on each call, and each call builds
                // its own watcher.
                return new JobInfoKMSUpdater(new BelreroInboxWatcher(
                        pressToolOptions.GetBelreroInboxDirectory(),new BelreroIniFileFactory(), new BelreroInboxFactory(), new RetryAttempter()));
            }

            return new EmptyJobInfoUpdater();
        }
    }

    internal class EmptyJobInfoUpdater : IJobInfoUpdater
    {
        public void Register(IDlgJobInfo jobInfo)
        {
        }

        public void Unregister()
        {
        }
    }
}
