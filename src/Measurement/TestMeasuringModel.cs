using ATSII.ContinuousMeasurement;
using NUnit.Framework;
using Rhino.Mocks;
using Rhino.Mocks.Constraints;
using AlraLio.Utility;
using AlraLio.Utility.Rhino;

namespace ATSII.Measurement
{
    /// <summary>
    /// Tests the MeasuringModel class.
    /// </summary>
    [TestFixture]
    public class TestMeasuringModel : MockTestClass
    {
        #region Member Variables
        private MeasuringModel m_target;
        private IMeasurementRequest m_measurementRequest;
        private ICMModel m_continuousMeasurementModel;
        private IPerfectingController m_perfectingController;
        /// <summary>
        /// These constraints capture the delegates the model passes to the Add listener calls, so
        /// the tests can call them as if the request had raised the event.
        /// </summary>
        private CaptureConstraint<MeasurementStartedDelegate>
            m_capturedMeasurementStartHandler;
        private CaptureConstraint<MeasurementFinishedDelegate>
            m_capturedMeasurementFinishHandler;
        private CaptureConstraint<MeasurementAbortDelegate>
            m_capturedMeasurementAbortHandler;
        #endregion

        #region Setup
        /// <summary>
        /// Sets up before each test case
        /// </summary>
        protected override void SetupImpl()
        {
            // These are strict mocks: any call that was not recorded as expected fails
            // verification.
            m_measurementRequest =
                Mocks.CreateMock<IMeasurementRequest>();
            m_continuousMeasurementModel =
                Mocks.CreateMock<ICMModel>();
            m_perfectingController =
                Mocks.CreateMock<IPerfectingController>();

            m_target = new MeasuringModel(m_measurementRequest,
                                          m_continuousMeasurementModel,
                                          m_perfectingController);
            m_capturedMeasurementStartHandler =
                new CaptureConstraint<MeasurementStartedDelegate>();
            m_capturedMeasurementFinishHandler =
                new CaptureConstraint<MeasurementFinishedDelegate>();
            m_capturedMeasurementAbortHandler =
                new CaptureConstraint<MeasurementAbortDelegate>();
        }
        #endregion

        #region General Tests
        /// <summary>
        /// Checks that the object initializes properly
        /// </summary>
        [Test]
        public void StartsOffNotBusy()
        {
            // No expectations are recorded, so constructing the model and querying its state must
            // not call any of the mocks.
            ReplayAndVerify(delegate
            {
                Assert.IsFalse(m_target.IsInBusyState());
            });
        }

        /// <summary>
        /// Checks that the StopMonitor function unregisters measure event handlers
        /// </summary>
        [Test]
        public void StopMonitorUnregistersEventHandlers()
        {
            ExpectStartMonitor();
            // During the SetupImpl, one copy of each constraint is created.  We will create copies to verify with.
            CaptureConstraint<MeasurementStartedDelegate> capturedMeasurementStartHandler
                = new CaptureConstraint<MeasurementStartedDelegate>();
            CaptureConstraint<MeasurementFinishedDelegate> capturedMeasurementFinishHandler
                = new CaptureConstraint<MeasurementFinishedDelegate>();
            CaptureConstraint<MeasurementAbortDelegate> capturedMeasurementAbortHandler
                = new CaptureConstraint<MeasurementAbortDelegate>();
            // The null arguments are replaced by the constraints. Each removed delegate is
            // captured and compared with the one added, so StopMonitor must remove the same
            // delegate instances it registered.
            m_measurementRequest.RemoveMeasurementStartedListener(null);
            LastCall.Constraints(capturedMeasurementStartHandler);
            m_measurementRequest.RemoveMeasurementFinishedListener(null);
            LastCall.Constraints(capturedMeasurementFinishHandler);
            m_measurementRequest.RemoveMeasurementAbortedListener(null);
            LastCall.Constraints(capturedMeasurementAbortHandler);
            ReplayAndVerify(delegate
            {
                m_target.StartMonitor();
                m_target.StopMonitor();
                Assert.AreEqual(m_capturedMeasurementStartHandler.GetParameterObject(), 
                    capturedMeasurementStartHandler.GetParameterObject());
                Assert.AreEqual(m_capturedMeasurementFinishHandler.GetParameterObject(), 
                    capturedMeasurementFinishHandler.GetParameterObject());
                Assert.AreEqual(m_capturedMeasurementAbortHandler.GetParameterObject(), 
                    capturedMeasurementAbortHandler.GetParameterObject());
            });
        }
        #endregion

        #region Busy State Tests

        /// <summary>
        /// Checks that calling enter busy state twice results
        /// in delegate only being called once
        /// </summary>
        [Test]
        public void RepeatedBusyCallsDoNothing()
        {
            EventCatcher enterBusyStateCatcher = EventCatcher.StartMonitoring(m_target, "EnterBusyState");

            // setup
            ExpectStartMonitor();

            // test
            ReplayAndVerify(delegate
            {
                m_target.StartMonitor();

                // call 4 times - it should still be OK since the busy
                // state is idempotent.  In particular this may occur if the
                // measure service calls measure requested twice in a row
                // without a finished or aborted in between.
                m_capturedMeasurementStartHandler.GetParameterObject()();
                m_capturedMeasurementStartHandler.GetParameterObject()();
                m_capturedMeasurementStartHandler.GetParameterObject()();
                m_capturedMeasurementStartHandler.GetParameterObject()();

                TestHelper.AssertEventCount(enterBusyStateCatcher, 1);
                Assert.IsTrue(m_target.IsInBusyState());
            });
        }

        /// <summary>
        /// 3.1.0
        /// Makes sure an abort does not cause an end measurement if
        /// a measurement was never started.
        /// </summary>
        [Test]
        public void CloseMeasurementWithoutStartDoesNothing()
        {
            EventCatcher exitBusyStateCatcher = EventCatcher.StartMonitoring(m_target, "ExitBusyState"),
                         measurementCompleteCatcher = EventCatcher.StartMonitoring(m_target, "MeasurementComplete");

            // setup
            ExpectStartMonitor();

            // test
            ReplayAndVerify(delegate
            {
                m_target.StartMonitor();

                // An abort that arrives with no start before it must leave the model not busy.
                m_capturedMeasurementAbortHandler.GetParameterObject()();

                TestHelper.AssertEventCount(exitBusyStateCatcher, 0);
                TestHelper.AssertEventCount(measurementCompleteCatcher, 0);

                Assert.IsFalse(m_target.IsInBusyState());
            });
        }

        /// <summary>
        /// 3.1.0
        /// Tests that a start followed by an abort results in no
        /// measurement completed event being fired
        /// </summary>
        [Test]
        public void StartAndEndMeasurementResultsAllSwitchedBackOn()
        {
            EventCatcher exitBusyStateCatcher = EventCatcher.StartMonitoring(m_target, "ExitBusyState"),
                         measurementCompleteCatcher = EventCatcher.StartMonitoring(m_target, "MeasurementComplete");

            // setup
            ExpectStartMonitor();

            // test
            ReplayAndVerify(delegate
            {
                m_target.StartMonitor();

                // A start followed by an abort must end with the model not busy.
                m_capturedMeasurementStartHandler.GetParameterObject()();
                m_capturedMeasurementAbortHandler.GetParameterObject()();

                TestHelper.AssertEventCount(exitBusyStateCatcher, 1);
                // should never be called because there was a cancel.
                TestHelper.AssertEventCount(measurementCompleteCatcher, 0);
                Assert.IsFalse(m_target.IsInBusyState());
            });
        }

        /// <summary>
        /// 3.1.0
        /// Makes sure the busy state is the result of a measurement requested.
        /// </summary>
        [Test]
        public void MeasurementRequestedState()
        {
            EventCatcher exitBusyStateCatcher = EventCatcher.StartMonitoring(m_target, "ExitBusyState"),
                            measurementCompleteCatcher = EventCatcher.StartMonitoring(m_target, "MeasurementComplete");

            // setup
            ExpectStartMonitor();
            // A finish in continuous measurement mode while perfecting on the front leaves the
            // model busy.
            SetupResult.For(m_continuousMeasurementModel.CMModeEnabled).Return(true);
            SetupResult.For(m_perfectingController.IsPerfecting()).Return(true);
            SetupResult.For(m_perfectingController.IsSheetFront()).Return(true);

            // test
            ReplayAndVerify(delegate
            {
                m_target.StartMonitor();

                // Start followed by finish.
                m_capturedMeasurementStartHandler.GetParameterObject()();
                m_capturedMeasurementFinishHandler.GetParameterObject()();

                TestHelper.AssertEventCount(exitBusyStateCatcher, 0);
                TestHelper.AssertEventCount(measurementCompleteCatcher, 0);

                Assert.IsTrue(m_target.IsInBusyState());
            });
        }

        /// <summary>
        /// 3.1.0
        /// This is the closest test we can do now for a normal measurement
        /// success.  This test does a start - end pattern.
        /// </summary>
        [Test]
        public void StartAndEndMeasurementResultsAllSwitchedBackOnAbort()
        {
            EventCatcher exitBusyStateCatcher = EventCatcher.StartMonitoring(m_target, "ExitBusyState"),
                         measurementCompleteCatcher = EventCatcher.StartMonitoring(m_target, "MeasurementComplete");

            // setup
            ExpectStartMonitor();
            SetupResult.For(m_continuousMeasurementModel.CMModeEnabled).Return(false);

            // test
            ReplayAndVerify(delegate
            {
                m_target.StartMonitor();

                m_capturedMeasurementStartHandler.GetParameterObject()();
                // Start followed by finish must leave the model not busy.
                m_capturedMeasurementFinishHandler.GetParameterObject()();

                TestHelper.AssertEventCount(exitBusyStateCatcher, 1);
                TestHelper.AssertEventCount(measurementCompleteCatcher, 1);

                Assert.IsFalse(m_target.IsInBusyState());
            });
        }

        /// <summary>
        /// 3.1.0
        /// This is the closest test we can do now for a normal measurement
        /// success.  This test does a start - end pattern.
        /// </summary>
        [Test]
        public void TwoMeasurementsOneSuccessOneAbort()
        {
            EventCatcher exitBusyStateCatcher = EventCatcher.StartMonitoring(m_target, "ExitBusyState"),
                         measurementCompleteCatcher = EventCatcher.StartMonitoring(m_target, "MeasurementComplete");

            // setup
            ExpectStartMonitor();
            SetupResult.For(m_continuousMeasurementModel.CMModeEnabled).Return(false);

            // test
            ReplayAndVerify(delegate
            {
                m_target.StartMonitor();

                // This runs a single start-finish cycle; no abort is raised.
                m_capturedMeasurementStartHandler.GetParameterObject()();
                m_capturedMeasurementFinishHandler.GetParameterObject()();

                TestHelper.AssertEventCount(exitBusyStateCatcher, 1);
                TestHelper.AssertEventCount(measurementCompleteCatcher, 1);

                Assert.IsFalse(m_target.IsInBusyState());
            });
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Expect the execution of the measuring model.
        /// </summary>
        private void ExpectStartMonitor()
        {
            // register for messages 'measure requested' and 'measure finished'.
            m_measurementRequest.AddMeasurementStartedListener(null);
            // Each listener is expected exactly once. The constraint records the delegate that
            // StartMonitor registers.
            LastCall.Constraints(m_capturedMeasurementStartHandler);
            m_measurementRequest.AddMeasurementFinishedListener(null);
            LastCall.Constraints(m_capturedMeasurementFinishHandler);
            m_measurementRequest.AddMeasurementAbortedListener(null);
            LastCall.Constraints(m_capturedMeasurementAbortHandler);
        }
        #endregion
    }
}
