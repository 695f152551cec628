using ATSIICore.JobList;
using ATSIICore.Jobs;
using NUnit.Framework;
using Rhino.Mocks;
using System;
using AlraLio.Utility.Rhino;

namespace ATSII.UI
{
    /// <summary>
    /// Every test follows the record/replay pattern: calls made on the mocks before ReplayAndVerify
    /// record expectations, and the target must make exactly those calls while replaying.
    /// </summary>
    [TestFixture]
    public class TestRenameDeleteModel : MockTestClass
    {
        private RenameDeleteModel _target;
        private JobListFromDB _jobListMock;
        private IJobDataSource _jobDataSource;
        private IJobInfo _currentLoadedJob;

        /// <summary>
        /// Runs before each test, so every test records against fresh mocks and a fresh target.
        /// </summary>
        protected override void SetupImpl()
        {
            _jobListMock = Mocks.CreateMock<JobListFromDB>();
            _jobDataSource = Mocks.CreateMock<IJobDataSource>();
            _currentLoadedJob = Mocks.CreateMock<IJobInfo>();

            _target = new RenameDeleteModel(_jobListMock, _jobDataSource, _currentLoadedJob);
        }

        [Test]
        public void test_DeleteProject()
        {
            // Setup

            var jobIDs = new int[] { 1, 2, 3, 4 };

            // Set up the current job, which isn't in the jobs to delete.
            Expect.Call(_currentLoadedJob.GetJobID()).Return(5);

            // Simulate GetJobIDsForProjectName
            Expect.Call(_jobListMock.GetJobIDsForProjectName("project")).Return(jobIDs);

            // Simulate the locking step...
            for (var i = 0; i < jobIDs.Length; i++)
            {
                // Locking is expected for every job in the project before any delete, so no job is
                // removed until all are held.
                _jobDataSource.LockJob(jobIDs[i]);
            }

            // Simulate deletion step...
            for (var i = 0; i < jobIDs.Length; i++)
            {
                // Deletes are expected in the same order as the locks, and no unlock follows
                // because the deleted jobs no longer exist.
                _jobDataSource.DeleteJob(jobIDs[i]);
            }

            // Confirm that the joblist is reloaded.
            _jobListMock.ReloadProjectsAndJobNames();

            // Playback and check results.
            ReplayAndVerify(() =>
            {
                Assert.IsTrue(_target.DeleteProject("project"));
            });
        }

        [Test]
        public void test_DeleteProject_Fail()
        {
            // In this failure case, the lock should be released on all jobs that
            // had successfully locked, but the transaction as a whole should fail.

            // Setup

            var jobIDs = new int[] { 1, 2, 3, 4 };

            // Set up the current job, which isn't in the jobs to delete.
            Expect.Call(_currentLoadedJob.GetJobID()).Return(5);

            // Simulate GetJobIDsForProjectName
            Expect.Call(_jobListMock.GetJobIDsForProjectName("project")).Return(jobIDs);

            // Simulate the locking step...
            _jobDataSource.LockJob(jobIDs[0]); // OK
            // Job 2 locks, then job 3 throws, so job 4 is never locked and only jobs 1 and 2 are
            // expected to be released.
            _jobDataSource.LockJob(jobIDs[1]); // OK
            _jobDataSource.LockJob(jobIDs[2]); // FAIL!
            // The thrown exception must be caught inside DeleteProject, which reports failure by
            // returning false.
            LastCall.Throw(new Exception("Gotcha"));

            // Unlock should only happen on the first two...
            _jobDataSource.UnlockJob(jobIDs[0]);
            _jobDataSource.UnlockJob(jobIDs[1]);

            // No delete step or joblist reload.

            ReplayAndVerify(() =>
            {
                // No DeleteJob or reload was recorded, so any such call during replay fails the
                // test.
                Assert.IsFalse(_target.DeleteProject("project"));
            });
        }

        [Test]
        public void test_DeleteProject_Fail_JobOpen()
        {
            // In this test case, one of the jobs is currently open, so
            // delete must fail.

            var jobIDs = new int[] { 1, 2, 3, 4 };

            // Set up the current job
            Expect.Call(_currentLoadedJob.GetJobID()).Return(3);

            // Simulate GetJobIDsForProjectName
            Expect.Call(_jobListMock.GetJobIDsForProjectName("project")).Return(jobIDs);

            // Job 3 is the loaded job, so the check must end the call before any lock is taken.
            ReplayAndVerify(() =>
            {
                Assert.IsFalse(_target.DeleteProject("project"));
            });
        }

        [Test]
        public void test_RenameProject()
        {
            // Setup

            var jobIDs = new int[] { 1, 2, 3, 4 };

            // Set up the current job, which isn't in the jobs to rename.
            Expect.Call(_currentLoadedJob.GetJobID()).Return(5);

            // Simulate GetJobIDsForProjectName
            Expect.Call(_jobListMock.GetJobIDsForProjectName("project")).Return(jobIDs);

            // Simulate the locking step...
            for (var i = 0; i < jobIDs.Length; i++)
            {
                _jobDataSource.LockJob(jobIDs[i]);
            }

            // Confirm project rename
            _jobDataSource.RenameProject("project", "new");

            // Simulate the unlock step...
            for (var i = 0; i < jobIDs.Length; i++)
            {
                // Unlike delete, rename keeps the jobs, so every lock taken is expected to be
                // released afterwards.
                _jobDataSource.UnlockJob(jobIDs[i]);
            }

            // Confirm that the joblist is reloaded.
            _jobListMock.ReloadProjectsAndJobNames();

            // Playback and check results.
            ReplayAndVerify(() =>
            {
                Assert.IsTrue(_target.RenameProject("project", "new"));
            });
        }

        [Test]
        public void test_RenameProject_Fail()
        {
            // In this failure case, the lock should be released on all jobs that
            // had successfully locked, but the transaction as a whole should fail.

            // Setup

            var jobIDs = new int[] { 1, 2, 3, 4 };

            // Set up the current job, which isn't in the jobs to rename.
            Expect.Call(_currentLoadedJob.GetJobID()).Return(5);

            // Simulate GetJobIDsForProjectName
            Expect.Call(_jobListMock.GetJobIDsForProjectName("project")).Return(jobIDs);

            // Simulate the locking step...
            _jobDataSource.LockJob(jobIDs[0]); // OK
            // The second lock fails, so only the first job is expected to be unlocked.
            _jobDataSource.LockJob(jobIDs[1]); // FAIL!
            LastCall.Throw(new Exception("Gotcha"));

            // Unlock should only happen on the first one...
            _jobDataSource.UnlockJob(jobIDs[0]);

            // No rename step or joblist reload.

            ReplayAndVerify(() =>
            {
                Assert.IsFalse(_target.RenameProject("project", "new"));
            });
        }

        [Test]
        public void test_RenameProject_Fail_JobOpen()
        {
            // In this test case, one of the jobs is currently open, so
            // rename must fail.

            var jobIDs = new int[] { 1, 2, 3, 4 };

            // Set up the current job
            Expect.Call(_currentLoadedJob.GetJobID()).Return(1);

            // Simulate GetJobIDsForProjectName
            Expect.Call(_jobListMock.GetJobIDsForProjectName("project")).Return(jobIDs);

            // No locking or rename or jobs reload step.

            ReplayAndVerify(() =>
            {
                // Job 1 is the loaded job, so rename must return false with no lock, rename or
                // reload call.
                Assert.IsFalse(_target.RenameProject("project", "new"));
            });
        }

        [Test]
        public void Test_IsJobCurrentlyOpen_CheckCurrentJob_NotOpen()
        {
            // Set the expectations
            Expect.Call(_jobListMock.GetJobIDForJobName("job", "project")).Return(5);
            // The loaded job differs from job 5, so the check goes on to probe the job by locking
            // it.
            Expect.Call(_currentLoadedJob.GetJobID()).Return(1);
            // A lock that succeeds means no one else holds the job, so it is released straight
            // away and the result is false.
            _jobDataSource.LockJob(5);
            _jobDataSource.UnlockJob(5);

            // Playback and verify
            ReplayAndVerify(() =>
            {
                Assert.IsFalse(_target.IsJobCurrentlyOpen("project", "job", true));
            });
        }

        [Test]
        public void Test_IsJobCurrentlyOpen_CheckCurrentJob_OpenByUser()
        {
            // Set the expectations
            Expect.Call(_jobListMock.GetJobIDForJobName("job", "project")).Return(5);
            Expect.Call(_currentLoadedJob.GetJobID()).Return(5);

            // Playback and verify
            ReplayAndVerify(() =>
            {
                Assert.IsTrue(_target.IsJobCurrentlyOpen("project", "job", true));
            });
        }

        [Test]
        public void Test_IsJobCurrentlyOpen_CheckCurrentJob_OpenByOthers()
        {
            // Set the expectations
            Expect.Call(_jobListMock.GetJobIDForJobName("job", "project")).Return(5);
            Expect.Call(_currentLoadedJob.GetJobID()).Return(1);
            _jobDataSource.LockJob(5);
            // A failing lock is read as the job being open elsewhere, so the result is true.
            LastCall.Throw(new Exception("Locked!"));

            // Playback and verify
            ReplayAndVerify(() =>
            {
                Assert.IsTrue(_target.IsJobCurrentlyOpen("project", "job", true));
            });
        }

        [Test]
        public void Test_IsJobCurrentlyOpen_NoCurrentJobCheck_NotOpen()
        {
            // Set the expectations
            Expect.Call(_jobListMock.GetJobIDForJobName("job", "project")).Return(5);
            // With the current-job check off, GetJobID is never recorded and must not be called.
            _jobDataSource.LockJob(5);
            _jobDataSource.UnlockJob(5);

            // Playback and verify
            ReplayAndVerify(() =>
            {
                Assert.IsFalse(_target.IsJobCurrentlyOpen("project", "job", false));
            });
        }

        [Test]
        public void Test_IsJobCurrentlyOpen_NoCurrentJobCheck_OpenByOthers()
        {
            // Set the expectations
            Expect.Call(_jobListMock.GetJobIDForJobName("job", "project")).Return(5);
            _jobDataSource.LockJob(5);
            LastCall.Throw(new Exception("Locked!"));

            // Playback and verify
            ReplayAndVerify(() =>
            {
                Assert.IsTrue(_target.IsJobCurrentlyOpen("project", "job", false));
            });
        }

        [Test]
        public void test_DeleteJob()
        {
            // Set the expectations
            Expect.Call(_jobListMock.GetJobIDForJobName("job", "project")).Return(1);
            // A job the scorecard server holds is refused; this one is free.
            Expect.Call(_jobDataSource.GetScorecardServerLock(1)).Return(false);
            // Job delete is expected without any lock or unlock around it, unlike project delete.
            _jobDataSource.DeleteJob(1);
            _jobListMock.ReloadProjectsAndJobNames();

            ReplayAndVerify(() =>
            {
                _target.DeleteJob("project", "job");
            });
        }

        [Test]
        public void test_RenameJob()
        {
            // Set the expectations
            Expect.Call(_jobListMock.GetJobIDForJobName("job", "project")).Return(1);
            Expect.Call(_jobDataSource.GetScorecardServerLock(1)).Return(false);
            _jobDataSource.RenameJob(1, "newJobName");
            _jobListMock.ReloadProjectsAndJobNames();

            ReplayAndVerify(() =>
            {
                _target.RenameJob("project", "job", "newJobName");
            });
        }

        [Test]
        public void Test_GetFirstDupeJobNameBetweenProjects()
        {
            // Set the expectations
            Expect.Call(_jobListMock.GetFirstDupeJobNameBetweenProjects("project1", "project1")).Return("I'm a dupe!");

            ReplayAndVerify(() =>
            {
                Assert.AreEqual("I'm a dupe!", _target.GetFirstDupeJobNameBetweenProjects("project1", "project1"));
            });
        }

        [Test]
        public void Test_DoesJobNameExist()
        {
            // Set the expectations
            Expect.Call(_jobListMock.DoesJobNameExist("job", "proj")).Return(true);

            ReplayAndVerify(() =>
            {
                // The model takes project then job, but the job list takes job then project, so
                // the arguments must be swapped on the way through.
                Assert.IsTrue(_target.DoesJobNameExist("proj", "job"));
            });
        }

        [Test]
        public void Test_GetCurrentProjectName()
        {
            // Set the expectations
            Expect.Call(_currentLoadedJob.GetProjectName()).Return("foo");

            ReplayAndVerify(() =>
            {
                Assert.AreEqual("foo", _target.GetCurrentProjectName());
            });
        }

        [Test]
        public void Test_GetCurrentJobName()
        {
            // Set the expectations
            Expect.Call(_currentLoadedJob.GetJobName()).Return("bar");

            ReplayAndVerify(() =>
            {
                Assert.AreEqual("bar", _target.GetCurrentJobName());
            });
        }
    }
}
