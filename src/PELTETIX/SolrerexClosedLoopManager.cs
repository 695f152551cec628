/*
 * Watches the Solrerex inbox folder and passes changed files to the inbox handler while closed
 * loop is enabled. The folder path is read once at construction, and SolrerexInstall only checks
 * that the folder exists. Run must be called first to point the watcher at the folder and
 * subscribe the handler. Start and Stop then save the enabled flag in the options, switch watching
 * on or off and raise ClosedLoopStatusChange.
 */
using ATSIICore.Util;
using AlraLio.Utility;
using AlraLio.Utility.FileIO;

namespace ATSII.PELTETIX
{
    public class SolrerexClosedLoopManager : ISolrerexClosedLoopManager
    {
        private readonly ISolrerexOptions _options;
        private readonly IFileUtility _fileUtility;
        private readonly string _solrerexInstallDirectory;
        private readonly IFileSystemWatcherWrapper _fileSystemWatcherWrapper;
        private readonly ISolrerexInboxHandler _solrerexInboxHandler;
        private readonly IDirectoryLister _directoryLister;
        public event GenericEventHandler ClosedLoopStatusChange;

        public SolrerexClosedLoopManager(ISolrerexOptions options, IFileUtility fileUtility, IFileSystemWatcherWrapper fileSystemWatcherWrapper, ISolrerexInboxHandler solrerexInboxHandler, IDirectoryLister directoryLister)
        {
            _options = options;
            _fileUtility = fileUtility;
            _fileSystemWatcherWrapper = fileSystemWatcherWrapper;
            _solrerexInboxHandler = solrerexInboxHandler;
            _directoryLister = directoryLister;

            // Because the path is read here, later changes to the inbox option do not reach this
            // instance.
            _solrerexInstallDirectory = _options.GetSolrerexInboxDirectory();
        }

        public bool SolrerexInstall
        {
            get { return _fileUtility.DirectoryExists(_solrerexInstallDirectory); }
        }

        public void Run()
        {
            // Without the inbox folder nothing is set up: the watcher gets no path or handler, and
            // closed loop is not started even when enabled.
            if (SolrerexInstall)
            {
                _fileSystemWatcherWrapper.Path = _solrerexInstallDirectory;
                _fileSystemWatcherWrapper.IncludeSubdirectories = false;
                _fileSystemWatcherWrapper.Modified += _solrerexInboxHandler.HandleFile;

                // The enabled flag is kept in the options, so closed loop resumes on Run if it was
                // left on.
                if (ClosedLoopEnabled)
                {
                    Start();
                }
            }
        }

        public void Start()
        {
            _options.SetClosedLoopEnabled(true);
            GenericEventHandlerHelper.FireEvent(ClosedLoopStatusChange);

            // Start handling the newest file already waiting in the inbox
            var lastestFile = _directoryLister.NewestFile(_solrerexInstallDirectory);
            // Older files in the folder are not handled, and the newest one is handled before the
            // watcher is switched on.
            if (lastestFile != null)
            {
                _solrerexInboxHandler.HandleFile(lastestFile);
            }

            _fileSystemWatcherWrapper.Watch = true;
        }

        public void Stop()
        {
            _options.SetClosedLoopEnabled(false);
            _fileSystemWatcherWrapper.Watch = false;
            GenericEventHandlerHelper.FireEvent(ClosedLoopStatusChange);
        }

        public bool ClosedLoopEnabled
        {
            get { return _options.IsClosedLoopEnabled(); }
        }

        /// <summary>
        /// Active needs both the folder and the flag, whereas Enabled alone can be true with no
        /// folder.
        /// </summary>
        public bool ClosedLoopActive
        {
            get { return SolrerexInstall && ClosedLoopEnabled; }
        }

        public void AddClosedLoopStatusChangeListener(GenericEventHandler handler)
        {
            ClosedLoopStatusChange += handler;
        }
    }
}
