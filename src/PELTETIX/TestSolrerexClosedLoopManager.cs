/*
 * Checks how SolrerexClosedLoopManager decides it is installed, configures a file watcher, and
 * starts and stops closed-loop monitoring. Its options, file utility, watcher, inbox handler and
 * directory lister are all strict Rhino mocks. Each test records the calls it expects, then runs
 * the target inside ReplayAndVerify, so any call that was not recorded fails. The inbox directory
 * string returned by the options mock is the same path later expected by DirectoryExists, the
 * watcher Path and NewestFile, which ties all of them to that one setting.
 */
using ATSII.JobLoading;
using ATSIICore.Util;
using NUnit.Framework;
using Rhino.Mocks;
using AlraLio.Utility;
using AlraLio.Utility.FileIO;
using AlraLio.Utility.Rhino;

namespace ATSII.PELTETIX
{
    [TestFixture]
    public class TestSolrerexClosedLoopManager : MockTestClass
    {
        SolrerexClosedLoopManager m_target;
        ISolrerexOptions m_solrerexOptions;
        IFileUtility m_fileUtility;
        IFileSystemWatcherWrapper m_fileSystemWatcherWrapper;
        ISolrerexInboxHandler m_solrerexInboxHandler;
        IDirectoryLister m_directoryLister;
        protected override void SetupImpl()
        {
            m_solrerexOptions = Mocks.CreateMock<ISolrerexOptions>();
            m_fileUtility = Mocks.CreateMock<IFileUtility>();
            m_fileSystemWatcherWrapper = Mocks.CreateMock<IFileSystemWatcherWrapper>();
            m_solrerexInboxHandler = Mocks.CreateMock<ISolrerexInboxHandler>();
            m_directoryLister = Mocks.CreateMock<IDirectoryLister>();
            // The constructor is expected to read the inbox directory exactly once, and every test
            // relies on it getting this value back.
            Expect.Call(m_solrerexOptions.GetSolrerexInboxDirectory()).Return(@"the directory");
            // Construction is passed as a delegate rather than run here, because calls made on the
            // mocks while they are still recording would be taken as expectations instead of being
            // answered.
            StoreConstructor(() =>
                m_target = new SolrerexClosedLoopManager(m_solrerexOptions, m_fileUtility, m_fileSystemWatcherWrapper, m_solrerexInboxHandler, m_directoryLister)
                );
        }
        [Test]
        public void IsNotASolrerexInstallWhenTheMagicDirectoryDoesNotExist()
        {
            // SolrerexInstall is true only when the configured inbox directory exists, so a
            // missing directory gives false.
            Expect.Call(m_fileUtility.DirectoryExists(@"the directory")).Return(false);
            ReplayAndVerify(() => Assert.IsFalse(m_target.SolrerexInstall));
        }
        [Test]
        public void IsASolrerexInstallWhenTheMagicDiretoryExists()
        {
            Expect.Call(m_fileUtility.DirectoryExists(@"the directory")).Return(true);
            ReplayAndVerify(() => Assert.IsTrue(m_target.SolrerexInstall));
        }
        [Test]
        public void RunDoesNothingWhenNotASolrerexInstall()
        {
            // SetupResult with IgnoreArguments answers false for any path, any number of times.
            // Nothing else is recorded, so Run must touch no other mock when the directory is
            // absent.
            SetupResult.For(m_fileUtility.DirectoryExists("")).IgnoreArguments().Return(false);
            ReplayAndVerify(() => m_target.Run());
        }
        [Test]
        public void RunConfiguresAFileSystemWatcherWhenClosedLoopNotEnabled()
        {
            SetupResult.For(m_fileUtility.DirectoryExists("")).IgnoreArguments().Return(true);
            // The property sets and event subscription below are recorded as expected calls. Run
            // must point the watcher at the inbox directory, leave subdirectories out and route
            // Modified to the inbox handler. With closed loop disabled, it must not set Watch.
            m_fileSystemWatcherWrapper.Path = "the directory";
            m_fileSystemWatcherWrapper.IncludeSubdirectories = false;
            m_fileSystemWatcherWrapper.Modified += m_solrerexInboxHandler.HandleFile;
            SetupResult.For(m_solrerexOptions.IsClosedLoopEnabled()).Return(false);
            ReplayAndVerify(() => m_target.Run());
        }
        [Test]
        public void RunStartsClosedLoopMonitoringWhenEnabled()
        {
            EventCatcher statusChangeCatcher = new EventCatcher();
            SetupResult.For(m_fileUtility.DirectoryExists("")).IgnoreArguments().Return(true);
            // Any watcher path is accepted here, so this test only pins down the closed-loop steps
            // that follow.
            SetupResult.For(m_fileSystemWatcherWrapper.Path = "").IgnoreArguments();
            m_fileSystemWatcherWrapper.IncludeSubdirectories = false;
            m_fileSystemWatcherWrapper.Modified += m_solrerexInboxHandler.HandleFile;
            SetupResult.For(m_solrerexOptions.IsClosedLoopEnabled()).Return(true);
            // When closed loop is enabled, Run does what Start does: it stores the enabled flag,
            // looks for the newest file and turns watching on.
            m_solrerexOptions.SetClosedLoopEnabled(true);
            // A null newest file stands for an empty inbox, so no HandleFile call is recorded.
            Expect.Call(m_directoryLister.NewestFile(@"the directory")).Return(null);
            m_fileSystemWatcherWrapper.Watch = true;
            ReplayAndVerify(() => m_target.Run());
        }
        [Test]
        public void StartSavesTheEnabledStateAndStartsWatching()
        {
            EventCatcher statusChangeCatcher = new EventCatcher();
            m_solrerexOptions.SetClosedLoopEnabled(true);
            Expect.Call(m_directoryLister.NewestFile(@"the directory")).Return(null);
            m_fileSystemWatcherWrapper.Watch = true;
            ReplayAndVerify(() =>
            {
                m_target.AddClosedLoopStatusChangeListener(statusChangeCatcher.Listener);
                m_target.Start();
            });
        }
        [Test]
        public void StartHandlesMostRecentlyCreatedExistingClosedLoopFile()
        {
            EventCatcher statusChangeCatcher = new EventCatcher();
            m_solrerexOptions.SetClosedLoopEnabled(true);
            // When the inbox already holds a file, Start passes the newest one to the inbox
            // handler, so a file dropped before monitoring began is still handled.
            Expect.Call(m_directoryLister.NewestFile(@"the directory")).Return(@"a file");
            m_solrerexInboxHandler.HandleFile(@"a file");
            m_fileSystemWatcherWrapper.Watch = true;
            ReplayAndVerify(() =>
            {
                m_target.AddClosedLoopStatusChangeListener(statusChangeCatcher.Listener);
                m_target.Start();
            });
        }
        [Test]
        public void StopSavesTheEnabledStateAndStopsWatching()
        {
            EventCatcher statusChangeCatcher = new EventCatcher();
            // Stop stores the disabled flag and turns watching off, without looking up existing
            // files.
            m_solrerexOptions.SetClosedLoopEnabled(false);
            m_fileSystemWatcherWrapper.Watch = false;
            ReplayAndVerify(() =>
            {
                m_target.AddClosedLoopStatusChangeListener(statusChangeCatcher.Listener);
                m_target.Stop();
            });
        }
        [Test]
        public void StopSavesTheEnabledStateAndStopsWatchingUsingMethodToAddListener()
        {
            EventCatcher statusChangeCatcher = new EventCatcher();
            m_solrerexOptions.SetClosedLoopEnabled(false);
            m_fileSystemWatcherWrapper.Watch = false;
            ReplayAndVerify(() =>
            {
                m_target.AddClosedLoopStatusChangeListener(statusChangeCatcher.Listener);
                m_target.Stop();
            });
        }
        [Test]
        public void ClosedLoopIsActiveIfSolrerexInstallAndEnabled()
        {
            // ClosedLoopActive needs both the enabled option and an existing inbox directory, and
            // each is expected exactly once here.
            Expect.Call(m_solrerexOptions.IsClosedLoopEnabled()).Return(true);
            Expect.Call(m_fileUtility.DirectoryExists(@"the directory")).Return(true);
            ReplayAndVerify(() => Assert.IsTrue(m_target.ClosedLoopActive));
        }
        [Test]
        public void ClosedLoopIsNotActiveIfSolrerexInstallAndNotEnabled()
        {
            Expect.Call(m_solrerexOptions.IsClosedLoopEnabled()).Return(false);
            Expect.Call(m_fileUtility.DirectoryExists(@"the directory")).Return(true);
            ReplayAndVerify(() => Assert.IsFalse(m_target.ClosedLoopActive));
        }
        [Test]
        public void ClosedLoopIsNotActiveIfNotSolrerexInstallAndEnabled()
        {
            // SetupResult is used instead of Expect so the target may skip IsClosedLoopEnabled
            // once the directory is missing, and either order of evaluation passes.
            SetupResult.For(m_solrerexOptions.IsClosedLoopEnabled()).Return(true);
            SetupResult.For(m_fileUtility.DirectoryExists(@"the directory")).Return(false);
            ReplayAndVerify(() => Assert.IsFalse(m_target.ClosedLoopActive));
        }
    }
}
