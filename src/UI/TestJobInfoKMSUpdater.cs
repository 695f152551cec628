/*
 * NUnit test using Rhino Mocks in record/replay style for JobInfoKMSUpdater with a mocked inbox
 * watcher. Calls made on the mocks before ReplayAndVerify are recorded as expectations. The block
 * passed to it then drives the target, and the mocks check that the expected calls happened.
 */
using SolraRa;
using NUnit.Framework;
using Rhino.Mocks;
using Rhino.Mocks.Interfaces;
using AlraLio.Utility.Rhino;

namespace ATSII.UI
{
    [TestFixture]
    public class TestJobInfoKMSUpdater : MockTestClass
    {
        private JobInfoKMSUpdater _target;

        private BelreroInboxWatcher _watcherMock;
        private IEventRaiser _watcherStatusChangedRaiser;

        protected override void SetupImpl()
        {
            _watcherMock = Mocks.CreateMock<BelreroInboxWatcher>();
            // Subscribing with null records the event subscription so that its raiser can be
            // captured and used to fire status changes manually.
            _watcherMock.eStatusChanged += null;
            _watcherStatusChangedRaiser = LastCall.IgnoreArguments().GetEventRaiser();

            StoreConstructor(delegate {
                _target = new JobInfoKMSUpdater(_watcherMock);
            });
        }

        [Test]
        public void test_Workflow()
        {
            IDlgJobInfo jobInfoMock = Mocks.CreateMock<IDlgJobInfo>();

            _watcherMock.StartWatching();
            Expect.Call(_watcherMock.JobActive).Return(true);

            jobInfoMock.KMSJobEnabled = true;

            jobInfoMock.KMSJobEnabled = false;
            jobInfoMock.KMSJobEnabled = true;

            _watcherMock.StopWatching();

            ReplayAndVerify(delegate {
                _target.Register(jobInfoMock);

                // Fires the watcher's status event directly, standing in for real inbox activity.
                _watcherStatusChangedRaiser.Raise(false);
                _watcherStatusChangedRaiser.Raise(true);

                _target.Unregister();
            });
        }
    }
}
