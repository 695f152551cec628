// Replacement for the maker's ATSIICore.Database.AutoArchive.ArchiveAsyncLauncher, written from this program's calls:
// runs the archive in the background when the settings say one is due.
using System;
using System.Collections.Generic;
using System.Threading;
using AlraLio.Utility.Application;
using AlraLio.Utility.Diagnostics;
using AlraLio.Utility.IniFile;
using AlraLio.Utility.Logging;
using ATSIICore.Database.Version;

namespace ATSIICore.Database.AutoArchive
{
    /// <summary>
    /// One run at a time: a request while a run is going is ignored. A run that fails is logged
    /// and tried again at the next request; a run that succeeds writes its date, so the next one
    /// waits for the interval.
    /// </summary>
    public class ArchiveAsyncLauncher : IArchiveAsyncLauncher
    {
        private readonly ArchiveModel _archiveModel;
        private readonly ArchiveCommandBuilder _commandBuilder;
        private readonly ProcessUtility _processUtility;
        private readonly SMOServer _server;
        private readonly INIFileFactory _iniFileFactory;
        private readonly EApplicationType _applicationType;
        private int _running;

        public ArchiveAsyncLauncher(ArchiveModel archiveModel, ArchiveCommandBuilder commandBuilder, ProcessUtility processUtility,
            SMOServer server, INIFileFactory iniFileFactory, EApplicationType applicationType)
        {
            _archiveModel = archiveModel;
            _commandBuilder = commandBuilder;
            _processUtility = processUtility;
            _server = server;
            _iniFileFactory = iniFileFactory;
            _applicationType = applicationType;
        }

        public void StartAutoArchiveIfNeeded()
        {
            if (!_commandBuilder.IsArchiveDue(DateTime.Now) || Interlocked.CompareExchange(ref _running, 1, 0) != 0)
            {
                return;
            }
            var thread = new Thread(RunArchive) { IsBackground = true, Name = "Auto Archive Thread" };
            thread.Start();
        }

        private void RunArchive()
        {
            try
            {
                DateTime now = DateTime.Now;
                if (_archiveModel.Store == null || !_server.IsAvailable(_archiveModel.Store))
                {
                    ATSIIScanLogger.LogWarning("Auto archive skipped: the data store can't be written.");
                    return;
                }
                IDictionary<string, int> moved = _archiveModel.Archive(_commandBuilder.GetTableNames(), _commandBuilder.GetDependentTables(),
                    _commandBuilder.GetCutoffDate(now));
                foreach (KeyValuePair<string, int> table in moved)
                {
                    ATSIIScanLogger.LogEvent(string.Format("Auto archive moved {0} records of {1}.", table.Value, table.Key));
                }
                _commandBuilder.SetLastArchiveDate(now);
            }
            catch (Exception ex)
            {
                ATSIIScanLogger.LogException("Auto archive failed.", ex);
            }
            finally
            {
                Interlocked.Exchange(ref _running, 0);
            }
        }
    }
}
