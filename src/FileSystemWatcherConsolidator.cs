/*
 * Merges bursts of file change notifications into one per path. Each Modified from the wrapped
 * watcher records the path and a time in the pending table and starts the timer. Each tick asks
 * the helper which paths have waited long enough, removes them, and stops the timer once none
 * remain. It then raises Modified once per ready path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using AlraLio.Utility;
using AlraLio.Timers;

namespace ATSII
{
    public class FileSystemWatcherConsolidator : IFileSystemWatcherWrapper
    {
        readonly IFileSystemWatcherWrapper m_fileSystemWatcherWrapper;
        readonly IFileSystemWatcherConsolidatorHelper m_helper;
        readonly Dictionary<string, DateTime> m_pendingEvents = new Dictionary<string, DateTime>();
        readonly ISimpleTimer m_simpleTimer;

        public FileSystemWatcherConsolidator(
            IFileSystemWatcherWrapper fileSystemWatcherWrapper,
            IFileSystemWatcherConsolidatorHelper helper,
            ISimpleTimer simpleTimer)
        {
            m_fileSystemWatcherWrapper = fileSystemWatcherWrapper;
            m_helper = helper;
            m_simpleTimer = simpleTimer;

            // Path, Watch and IncludeSubdirectories pass straight to the wrapped watcher; only
            // Modified is intercepted.
            m_fileSystemWatcherWrapper.Modified += OnModified;
            m_simpleTimer.Tick += OnTimerTick;
        }

        public string Path
        {
            set { m_fileSystemWatcherWrapper.Path = value; }
        }

        public bool Watch
        {
            set { m_fileSystemWatcherWrapper.Watch = value; }
        }

        public bool IncludeSubdirectories
        {
            set { m_fileSystemWatcherWrapper.IncludeSubdirectories = value; }
        }

        public event GenericEventWithArgumentHandler<string> Modified;

        private void OnModified(string path)
        {
            // The pending table and the timer state are changed together under one lock shared
            // with OnTimerTick.
            lock (m_pendingEvents)
            {
                m_helper.AddPendingEvent(m_pendingEvents, path);
                m_simpleTimer.Start();
            }
        }

        private void OnTimerTick()
        {
            List<string> readyPaths;
            lock (m_pendingEvents)
            {
                readyPaths = m_helper.FindReadyEvents(m_pendingEvents);
                m_helper.RemoveEvents(m_pendingEvents, readyPaths);

                if (!m_helper.AnyPendingEvents(m_pendingEvents))
                {
                    m_simpleTimer.Stop();
                }
            }

            // Handlers run outside the lock, so a slow handler, or one that causes another change,
            // does not hold up the recording of new events.
            m_helper.FireEvents(readyPaths, Modified);
        }
    }
}
