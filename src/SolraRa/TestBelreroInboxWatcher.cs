/*
 * Exercises BelreroInboxWatcher against a real temporary folder where job files are created,
 * changed, renamed and deleted. The inbox listing and the per-file status lookup both come from
 * mocks. Each test records, in order, the listings the watcher will ask for and the status each
 * file reports. The test then checks JobActive, and the eStatusChanged event, either right after
 * StartWatching or by polling after a file change. SetupImpl records the inbox creation and hands
 * the watcher's construction to StoreConstructor, and TearDown stops the watcher and removes the
 * folder.
 */
using NUnit.Framework;
using System;
using System.IO;
using System.Threading;
using Rhino.Mocks.Constraints;
using System.Collections.Generic;

namespace SolraRa 
{
    /// <summary>
    /// Tests for BelreroInboxWatcher run against a real temporary folder, with the inbox listing and
    /// the job status read both mocked, so every expected call has to be recorded before
    /// ReplayAndVerify starts.
    /// </summary>
    [TestFixture]
    public class TestBelreroInboxWatcher : AlraLio.Utility.Rhino.MockTestClass
    {
        private BelreroInboxWatcher _target;
        private String _folderName;
        private BelreroIniFileFactory _factoryMock;
        private BelreroInboxFactory _belreroInboxFactoryMock;
        private BelreroInbox _belreroInboxMock;
        private ATSII.IRetryAttempter _retryAttempter;

        /// <summary>
        /// A new random folder per test keeps job files from one test out of another. The same path
        /// goes to the watcher and to the CreateBelreroInbox expectation, so the expectation only
        /// matches when the watcher asks for the inbox of that folder.
        /// </summary>
        protected override void SetupImpl()
        {
            _folderName = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName());
            System.IO.Directory.CreateDirectory(_folderName);
            _factoryMock = Mocks.CreateMock<BelreroIniFileFactory>();
            _belreroInboxFactoryMock = Mocks.CreateMock<BelreroInboxFactory>();
            _belreroInboxMock = Mocks.CreateMock<BelreroInbox>();
            _retryAttempter = Mocks.CreateMock<ATSII.IRetryAttempter>();
            Rhino.Mocks.Expect.Call(_belreroInboxFactoryMock.CreateBelreroInbox(_folderName)).Return(_belreroInboxMock);
            StoreConstructor(() => { _target = new BelreroInboxWatcher(_folderName, _factoryMock, _belreroInboxFactoryMock, _retryAttempter); });
        }

        /// <summary>
        /// StopWatching runs before the recursive delete, which removes any job files a test left
        /// behind. This relies on _target having been constructed during the test.
        /// </summary>
        [TearDown]
        public void TearDown()
        {
            _target.StopWatching();
            System.IO.Directory.Delete(_folderName, true);
        }

        [Test]
        public void test_InitialJobActive()
        {
            ReplayAndVerify(() =>
                                {
                                    Assert.IsFalse(_target.JobActive);
                                });
        }

        /// <summary>
        /// Records one Retry&lt;string&gt; call that returns "Started" or "NotStarted". The
        /// constraints require the first argument to equal the full file path and the second to be
        /// non-null. Each recording is consumed once, so a file whose status is read twice needs
        /// two calls, as in test_KMS_ChangeToStarted.
        /// </summary>
        private void ExpectKMSFile(string fileName, bool started)
        {
            Rhino.Mocks.Expect.Call(_retryAttempter.Retry<string>(null, null)).
                IgnoreArguments().
                Constraints(
                    Rhino.Mocks.Constraints.Is.Equal(fileName), Rhino.Mocks.Constraints.Is.NotNull()).
                    Return(started ? "Started" : "NotStarted");
        }

        /// <summary>
        /// Each read builds a new path with a .job02 extension and creates nothing on disk. Two
        /// reads, as in the rename tests, give two different names.
        /// </summary>
        private string RandomKMSFile
        {
            get { return Path.Combine(_folderName, Path.GetRandomFileName() + ".job02"); }
        }


        /// <summary>
        /// Checks up to six times, sleeping 100 ms after each miss, so the watcher has about 0.6 s
        /// to react. If JobActive already equals the expected value, it returns at once without
        /// waiting.
        /// </summary>
        private void PollForChange(bool expected)
        {
            for (int i = 0; i < 6; i++)
            {
                if (_target.JobActive == expected)
                {
                    return;
                }
                Thread.Sleep(100);
            }
            Assert.Fail("Change never happened");
        }

        /// <summary>
        /// The flag is taken by ref so it aliases the local that the test's event handler writes.
        /// The handler's updates are therefore seen here, with up to ten checks about 100 ms apart.
        /// </summary>
        private static void PollForStatusChange(ref bool status, bool expected)
        {
            for (int i = 0; i < 10; i++)
            {
                if (status == expected)
                {
                    return;
                }
                Thread.Sleep(100);
            }
            Assert.Fail("Status change never happened");
        }

        [Test]
        public void test_StartKMSInSystem()
        {
            // The file is written before replay so the initial scan in StartWatching finds it, and
            // JobActive is already true when StartWatching returns.
            string kmsFile = RandomKMSFile;
            ExpectListFilesCall(kmsFile);
            ExpectKMSFile(kmsFile, true);
            File.WriteAllBytes(kmsFile, new byte[0]);
            ReplayAndVerify(() =>
                                {
                                    _target.StartWatching();
                                    Assert.IsTrue(_target.JobActive);
                                });
        }

        private void ExpectListFilesCall(params string[] kmsFiles)
        {
            ExpectListFilesCall(1, kmsFiles);
        }

        /// <summary>
        /// Full paths become bare file names because the inbox mock returns names, in the order
        /// given. With times = 2, the same list answers two scans.
        /// </summary>
        private void ExpectListFilesCall(int times, params string[] kmsFiles)
        {
            List<string> list = new List<string>();
            foreach (string file in kmsFiles)
            {
                list.Add(Path.GetFileName(file));
            }
            Rhino.Mocks.Expect.Call(_belreroInboxMock.GetInboxFileNamesSortedByTimeStamp()).Return(list).Repeat.Times(times);
        }

        [Test]
        public void test_StartKMSNotInSystem()
        {
            // Only an empty listing is recorded, so the strict mocks fail the test if the watcher
            // asks for any file's status.
            ExpectListFilesCallNoFiles();
            ReplayAndVerify(() =>
                                {
                                    _target.StartWatching();
                                    Assert.IsFalse(_target.JobActive);
                                });
        }


        [Test]
        public void test_KMS_Add()
        {
            bool currentStatus = false;
            string kmsFile = RandomKMSFile;
            // The two listings are consumed in order: the empty one for the scan in StartWatching,
            // then the one containing the file for the rescan after the write.
            ExpectListFilesCallNoFiles();
            ExpectListFilesCall(kmsFile);
            ExpectKMSFile(kmsFile, true);
            ReplayAndVerify(delegate
                                {
                                    _target.eStatusChanged += delegate(bool status) { currentStatus = status; };
                                    _target.StartWatching();
                                    Assert.IsFalse(_target.JobActive);
                                    File.WriteAllBytes(kmsFile, new byte[0]);
                                    PollForChange(true);
                                    PollForStatusChange(ref currentStatus, true);
                                }
                );
        }

        private void ExpectListFilesCallNoFiles()
        {
            Rhino.Mocks.Expect.Call(_belreroInboxMock.GetInboxFileNamesSortedByTimeStamp()).Return(new List<string>());
        }

        [Test]
        public void test_KMS_Delete()
        {
            // The status starts as true so that the poll waits for the handler to report false
            // after the delete.
            bool currentStatus = true;
            string kmsFile = RandomKMSFile;
            ExpectListFilesCall(kmsFile);
            ExpectKMSFile(kmsFile, true);
            File.WriteAllBytes(kmsFile, new byte[0]);
            ExpectListFilesCallNoFiles();
            ReplayAndVerify(delegate
                                {
                                    _target.eStatusChanged += delegate(bool status) { currentStatus = status; };
                                    _target.StartWatching();
                                    Assert.IsTrue(_target.JobActive);
                                    File.Delete(kmsFile);
                                    PollForChange(false);
                                    PollForStatusChange(ref currentStatus, false);
                                }
                );
        }

        [Test]
        public void test_KMS_ChangeToStarted()
        {
            bool currentStatus = false;
            string kmsFile = RandomKMSFile;
            // The same file is listed for both scans. Its first status read returns NotStarted and
            // its second returns Started, and appending text to the file causes the second read.
            ExpectListFilesCall(2, kmsFile);
            ExpectKMSFile(kmsFile, false);
            ExpectKMSFile(kmsFile, true);
            File.WriteAllBytes(kmsFile, new byte[0]);
            ReplayAndVerify(delegate
                                {
                                    _target.eStatusChanged += delegate(bool status) { currentStatus = status; };
                                    _target.StartWatching();
                                    Assert.IsFalse(_target.JobActive);
                                    File.AppendAllText(kmsFile, "more data");
                                    PollForChange(true);
                                    PollForStatusChange(ref currentStatus, true);
                                }
                );
        }

        [Test]
        public void test_KMS_Rename_JobToJob()
        {
            bool called = false;

            string kmsFile = RandomKMSFile;
            string newFileName = RandomKMSFile;
            // Mono's watcher reports a rename as Created and Deleted, never Renamed, at its next
            // look at the folder: each checks the inbox again and finds the job still started.
            Rhino.Mocks.Expect.Call(_belreroInboxMock.GetInboxFileNamesSortedByTimeStamp())
                .Return(new List<string> { Path.GetFileName(kmsFile), Path.GetFileName(newFileName) }).Repeat.AtLeastOnce();
            ExpectKMSFile(kmsFile, true);
            Rhino.Mocks.LastCall.On(_retryAttempter).Repeat.AtLeastOnce();
            File.WriteAllBytes(kmsFile, new byte[0]);
            ReplayAndVerify(delegate
                                {
                                    _target.eStatusChanged += delegate { called = true; };
                                    _target.StartWatching();
                                    Assert.IsTrue(_target.JobActive);

                                    File.Move(kmsFile, newFileName);
                                    PollForChange(true);
                                    Assert.IsFalse(called);
                                }
                );
        }

        [Test]
        public void test_KMS_Rename_NonJobToJob()
        {
            // The .txt file is not in the first listing, and after the rename the inbox lists the
            // new .job02 name, whose status is Started.
            bool called = false;

            string kmsFile = Path.Combine(_folderName, Path.GetRandomFileName() + ".txt");
            string newFileName = RandomKMSFile;
            ExpectListFilesCallNoFiles();
            ExpectListFilesCall(newFileName);
            ExpectKMSFile(newFileName, true);
            File.WriteAllBytes(kmsFile, new byte[0]);
            ReplayAndVerify(delegate
                                {
                                    _target.eStatusChanged += delegate { called = true; };
                                    _target.StartWatching();
                                    Assert.IsFalse(_target.JobActive);

                                    File.Move(kmsFile, newFileName);
                                    PollForChange(true);
                                    PollForStatusChange(ref called, true);
                                }
                );
        }

        [Test]
        public void test_KMS_Rename_JobToNonJob()
        {
            bool called = false;

            // After the rename the inbox is empty, so JobActive goes false and the handler must
            // fire.
            string kmsFile = RandomKMSFile;
            string newFileName = Path.Combine(_folderName, Path.GetRandomFileName() + ".txt");
            ExpectListFilesCall(kmsFile);
            ExpectListFilesCallNoFiles();
            ExpectKMSFile(kmsFile, true);
            File.WriteAllBytes(kmsFile, new byte[0]);
            ReplayAndVerify(delegate
                                {
                                    _target.eStatusChanged += delegate { called = true; };
                                    _target.StartWatching();
                                    Assert.IsTrue(_target.JobActive);

                                    File.Move(kmsFile, newFileName);
                                    PollForChange(false);
                                    PollForStatusChange(ref called, true);
                                }
                );
        }

        [Test]
        public void test_JobFilterFilter()
        {
            // A .txt file is on disk, but the listing is empty and no status is recorded, so it
            // must not make a job active.
            File.WriteAllBytes(Path.Combine(_folderName, Path.GetRandomFileName() + ".txt"), new byte[0]);
            ExpectListFilesCallNoFiles();
            ReplayAndVerify(() =>
                                {
                                    _target.StartWatching();
                                    Assert.IsFalse(_target.JobActive);
                                });
        }

        [Test]
        public void test_StopWatching_Change()
        {
            bool called = false;
            string kmsFile = RandomKMSFile;
            ExpectListFilesCall(kmsFile);
            ExpectListFilesCallNoFiles();
            ExpectKMSFile(kmsFile, true);
            File.WriteAllBytes(kmsFile, new byte[0]);
            ReplayAndVerify(delegate
                                {
                                    _target.eStatusChanged += delegate { called = true; };
                                    _target.StartWatching();
                                    Assert.IsTrue(_target.JobActive);
                                    _target.StopWatching();
                                    File.Delete(kmsFile);
                                    // The watcher is stopped, so the delete must leave JobActive
                                    // true. PollForChange(true) returns at once here, which makes
                                    // this a check of the current value only. Starting again
                                    // rescans with the recorded empty listing, so JobActive
                                    // becomes false.
                                    PollForChange(true);
                                    Assert.IsFalse(called);
                                    _target.StartWatching();
                                    Assert.IsFalse(_target.JobActive);
                                }
                );
        }

        [Test]
        public void test_StartManyKMSInSystem()
        {
            // These files end in .job rather than .job02. They are listed as a, b, c, and a
            // reports NotStarted while b reports Started. No status is recorded for c, so the
            // strict mocks pass only if the scan stops at b.
            string kmsFile = Path.Combine(_folderName, "a.job");
            File.WriteAllBytes(kmsFile, new byte[0]);
            ExpectKMSFile(kmsFile, false);

            string kmsFile2 = Path.Combine(_folderName, "b.job");
            File.WriteAllBytes(kmsFile2, new byte[0]);
            ExpectKMSFile(kmsFile2, true);

            string kmsFile3 = Path.Combine(_folderName, "c.job");
            File.WriteAllBytes(kmsFile3, new byte[0]);


            ExpectListFilesCall(kmsFile, kmsFile2, kmsFile3);
            ReplayAndVerify(() =>
                                {
                                    _target.StartWatching();
                                    Assert.IsTrue(_target.JobActive);
                                });
        }

        [Ignore("ignored as written, without a reason")]
        public void Test_RetryBelreroIniFileCreation()
        {
            bool currentStatus = false;
            string kmsFile = RandomKMSFile;
            ExpectListFilesCall(2, kmsFile);
            BelreroIniFile iniFile = Mocks.CreateMock<BelreroIniFile>();
            // Captures the delegate passed as Retry's second argument so that it can be invoked by
            // hand later.
            ATSII.CaptureConstraint<ATSII.RetryDelegate<string>> capturedDelegate = new ATSII.CaptureConstraint<ATSII.RetryDelegate<string>>();
            Rhino.Mocks.Expect.Call(_retryAttempter.Retry<string>(null, null)).
                IgnoreArguments().
                Constraints(
                    Rhino.Mocks.Constraints.Is.NotNull(), capturedDelegate).
                    Return("Started");

            ReplayAndVerify(delegate
            {
                _target.eStatusChanged += delegate(bool newStatus) { currentStatus = newStatus; };
                _target.StartWatching();
                Thread.Sleep(2000);
                File.WriteAllBytes(kmsFile, new byte[0]);
                PollForStatusChange(ref currentStatus, false);
                // Verifies the first round of expectations, returns the mocks to record mode,
                // records what the delegate should do, and replays again. Invoking the captured
                // delegate must then build the ini file from the factory and return its job
                // status.
                Mocks.VerifyAll();
                Mocks.BackToRecordAll();
                Rhino.Mocks.Expect.Call(_factoryMock.CreateBelreroIniFile(kmsFile)).Return(iniFile);
                Rhino.Mocks.Expect.Call(iniFile.GetJobStatus()).Return("foo");
                Mocks.ReplayAll();
                string status = capturedDelegate.GetParameterObject().Invoke();
                Assert.AreEqual("foo", status);
            }
            );
        }
    }
}
