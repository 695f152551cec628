/*
 * Exercises FileSystemWatcherWrapper against the real file system rather than mocks. Each test
 * gets its own empty directory under the temp path, sets the wrapper's Path, attaches to Modified
 * and turns Watch on. It then creates or moves files to check which full paths are reported.
 * Because notifications arrive on other threads, the event tests wait with a timeout or a fixed
 * sleep before asserting.
 */
using System;
using System.IO;
using System.Threading;
using NUnit.Framework;
using AlraLio.Utility;

namespace ATSII
{
    [TestFixture]
    public class TestFileSystemWatcherWrapper
    {
        FileSystemWatcherWrapper m_target;
        string m_watchDir;

        [SetUp]
        public void Setup()
        {
            // GetRandomFileName gives a fresh name on each call, so each test works in its own
            // directory.
            m_watchDir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(m_watchDir);
            m_target = new FileSystemWatcherWrapper();
        }

        [TearDown]
        public void After()
        {
            // Make sure file watcher releases resources it grabs (i.e. file locks) AFTER
            // each test is run.
            m_target.Watch = false;
            // The recursive delete also removes every file the test created, and it runs only
            // after Watch has been turned off.
            Directory.Delete(m_watchDir, true);
        }

        [Test]
        public void setsThePathToWatch()
        {
            m_target.Path = m_watchDir;
        }

        [Test]
        // The message is the framework's own wording, which differs between .NET Framework and Mono, so only the type is checked.
        [ExpectedException(typeof(ArgumentException))]
        public void failsToWatchInvalidPath()
        {
            // A relative path that does not exist is rejected as soon as Path is assigned, before
            // Watch is touched.
            m_target.Path = "this will never exist";
        }

        [Test]
        public void setsWatchProperty()
        {
            m_target.Path = m_watchDir;
            m_target.Watch = true;
            m_target.Watch = false;
        }

        [Test]
        public void setsIncludeSubdirectoriesProperty()
        {
            //No access to properties
            m_target.IncludeSubdirectories = false;
        }

        [Test]
        public void EventFiredWhenNewFileCreatedInWatchedDirectory()
        {
            ManualResetEvent waitHandle = new ManualResetEvent(false);
            String expectedFilePath = RandomFilePath;
            // This stays null if no event arrives, so a timeout shows up as a failed equality
            // rather than a hang.
            String changedFilePath = null;

            m_target.Path = m_watchDir;
            m_target.Modified += delegate(String fullPath)
            {
                changedFilePath = fullPath;
                waitHandle.Set();
            };
            m_target.Watch = true;

            File.WriteAllText(expectedFilePath, "this is a test");
            // WaitOne returns after at most 1000 ms whether or not the handler ran; its result is
            // ignored and the assertion decides.
            waitHandle.WaitOne(1000, false);

            Assert.AreEqual(expectedFilePath, changedFilePath);

        }

        [Test]
        public void ModifiedEventsShouldBeFiredForANewFile()
        {
            StringEventCatcher modifiedEventCatcher = new StringEventCatcher();
            String filePath = RandomFilePath;
            m_target.Path = m_watchDir;
            m_target.Modified += modifiedEventCatcher.StringCatcher;
            m_target.Watch = true;

            File.WriteAllText(filePath, "this is a test");

            TestHelper.AssertReachesEventCount(modifiedEventCatcher, 1, 1000);
        }

        [Test]
        public void ASingleModifiedEventFiredWhenNewFileIsMovedIntoDirectory()
        {
            // GetTempFileName creates the file in the temp directory, outside the watched one, so
            // only the move brings it into view.
            String filePath = Path.GetTempFileName();
            File.WriteAllText(filePath, "this is a test");

            String expectedFirePath = RandomFilePath;

            String changedFilePath = null;
            m_target.Path = m_watchDir;
            int eventFiredCount = 0;
            m_target.Modified += delegate(String fullPath)
            {
                eventFiredCount++;
                changedFilePath = fullPath;
            };
            m_target.Watch = true;

            File.Move(filePath, expectedFirePath);
            // A fixed one-second sleep is used instead of waiting for the first event, so any
            // extra notification for the same move is counted and fails the first assertion.
            Thread.Sleep(1000);
            Assert.AreEqual(1, eventFiredCount);
            Assert.AreEqual(expectedFirePath, changedFilePath);
        }

        /// <summary>
        /// Each read produces a new name, so callers store the result when they need the same path
        /// twice.
        /// </summary>
        private String RandomFilePath
        {
            get
            {
                String path = Path.Combine(m_watchDir, Path.GetRandomFileName() + ".ini");
                return path;
            }
        }
    }
}
