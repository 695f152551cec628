/*
 * Tracks whether any job in the inbox directory has status "Started" and raises eStatusChanged
 * when that answer flips. StartWatching creates the directory and the file watcher once, records
 * the initial state without raising the event, and enables events. Create, change and delete
 * events, and renames that change the extension, trigger a recheck. StateChanged raises the event
 * only when the result differs from the cached value. JobActive returns that cached value without
 * checking again.
 */
using System;
using System.IO;
using AlraLio.Utility;
using System.Collections.Generic;

namespace SolraRa
{
    public class BelreroInboxWatcher
    {
        private readonly String _directory;

        private readonly BelreroIniFileFactory _belreroIniFileFactory;
        private readonly ATSII.IRetryAttempter m_retryAttempter;

        private readonly BelreroInbox _belreroInbox;

        private FileSystemWatcher _fsw;

        /// <summary>
        /// Set by StartWatching and afterwards changed only when a recheck gives a different
        /// answer.
        /// </summary>
        private bool _lastJobActiveCheck;

        /// <summary>
        /// Matches names containing ".job" followed by anything, such as "a.job" and "a.job2".
        /// </summary>
        private const string JOB_FILTER = "*.job*";

        public virtual event GenericEventWithBoolHandler eStatusChanged;

        public BelreroInboxWatcher(string directory, BelreroIniFileFactory belreroIniFileFactory, BelreroInboxFactory belreroInboxFactory, ATSII.IRetryAttempter retryAttempter)
        {
            _directory = directory;
            _belreroIniFileFactory = belreroIniFileFactory;
            m_retryAttempter = retryAttempter;
            _belreroInbox = belreroInboxFactory.CreateBelreroInbox(_directory);
        }

        /// <summary>
        /// Ctor for mocking purposes only! Do not use!
        /// </summary>
        protected BelreroInboxWatcher()
        {
            
        }

        public virtual void StartWatching()
        {
            // The watcher is built only once; later calls reuse it and only refresh the state.
            if (_fsw == null)
            {
                // The inbox is made beside the program when the other program has not made it yet.
                Directory.CreateDirectory(_directory);
                _fsw = new FileSystemWatcher(_directory, JOB_FILTER);
                _fsw.NotifyFilter = NotifyFilters.FileName | NotifyFilters.LastWrite | NotifyFilters.CreationTime;
                _fsw.IncludeSubdirectories = false;

                _fsw.Changed += OnChange;
                _fsw.Created += OnChange;
                _fsw.Deleted += OnChange;

                _fsw.Renamed += OnRename;
            }

            // Computed before events are enabled, and no event is raised for this initial value.
            _lastJobActiveCheck = CheckState();
            _fsw.EnableRaisingEvents = true;
        }

        public virtual void StopWatching()
        {
            if (_fsw == null)
                return;

            _fsw.EnableRaisingEvents = false;
        }

        private void OnRename(object sender, RenamedEventArgs e)
        {
            // For example, "a.job" renamed to "a.job1" triggers a recheck, while "a.job" renamed
            // to "b.job" does not.
            if (Path.GetExtension(e.OldName) != Path.GetExtension(e.Name))
            {
                StateChanged();
            }
        }

        private void StateChanged()
        {
            bool bState = CheckState();
            if (_lastJobActiveCheck == bState)
                return;

            _lastJobActiveCheck = bState;
            // FileSystemWatcher raises its events on a background thread, so handlers run off the
            // caller's thread.
            GenericEventWithBoolHandlerHelper.FireEvent(eStatusChanged, _lastJobActiveCheck);
        }

        private bool CheckState()
        {
            try
            {
                if (!Directory.Exists(_directory))
                {
                    // really happens when belrero is shut down
                    return false;
                }

                List<string> files = _belreroInbox.GetInboxFileNamesSortedByTimeStamp();

                if (files.Count == 0)
                {
                    return false; // no files -> job not started
                }

                foreach (string file in files)
                {
                    string fullpath = Path.Combine(_directory, file);
                    try
                    {
                        // Needs an exact, case-sensitive "Started"; the first match ends the scan,
                        // and a failure on one file moves on to the next.
                        if (m_retryAttempter.Retry(fullpath, () =>
                        {
                            BelreroIniFile ini = _belreroIniFileFactory.CreateBelreroIniFile(fullpath);
                            return ini.GetJobStatus();
                        }) == "Started")
                        {
                            return true;
                        }
                    }
                    catch (Exception)
                    {
                        // ignore
                    }
                }
            }
            catch (Exception)
            {
                // directory might be gone if belrero is exiting
            }
            return false;
        }

        private void OnChange(object sender, FileSystemEventArgs e)
        {
            StateChanged();
        }

        public virtual bool JobActive
        {
            get { return _lastJobActiveCheck; }
        }
    }
}
