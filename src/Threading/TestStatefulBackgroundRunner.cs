/*
 * NUnit tests for StatefulBackgroundRunner that use a Rhino Mocks IBackgroundRunner. Each test
 * records the expected call to the mocked runner in the first delegate given to
 * WithInteractionsDo. The next delegate drives the target and checks its busy state and how many
 * EnterBusyState or ExitBusyState events an EventCatcher saw. The mock never runs anything, so the
 * completion tests capture the callback the target passes to the runner and invoke it themselves.
 */
using System;
using NUnit.Framework;
using Rhino.Mocks;
using Is = Rhino.Mocks.Constraints.Is;
using AlraLio.Utility;
using AlraLio.Utility.Rhino;
using AlraLio.Utility.Threading;

namespace ATSII.Threading
{
    [TestFixture]
    public class TestStatefulBackgroundRunner : MockTestClass
    {
        #region ISchedulerTestContract Members

        private StatefulBackgroundRunner m_target;
        private IBackgroundRunner m_backgroundRunner;

        #endregion
        
        #region IStatefulBackgroundRunnerTestContract Members

        /// <summary>
        /// A fresh mock and target are made for every test, so the busy and monitoring flags start
        /// false.
        /// </summary>
        protected override void SetupImpl()
        {
            m_backgroundRunner = Mocks.CreateMock<IBackgroundRunner>();
            m_target = new StatefulBackgroundRunner(m_backgroundRunner);
        }

        [Test]
        public void StartsOffNotBusy()
        {
            // No expectations are recorded, so the mock must see no calls; the target is idle
            // right after construction.
            ReplayAndVerify(delegate
                               {
                                   Assert.IsFalse(m_target.IsInBusyState());
                               });
        }

        [Test]
        public void EntersBusyStateWhenMonitoring()
        {
            Action work = delegate{};
            EventCatcher enterBusyStateCatcher = null;
            WithInteractionsDo(delegate
                                    {
                                        enterBusyStateCatcher = EventCatcher.StartMonitoring(m_target, "EnterBusyState");
                                        m_backgroundRunner.Run(work, delegate { });
                                        // The recorded call must receive the same work instance
                                        // and a non-null completion callback. The empty delegate
                                        // passed while recording only fills the parameter.
                                        LastCall.Constraints(Is.Same(work), Is.NotNull());
                                    }, delegate
                                           {
                                               // Monitoring is switched on before Run, so exactly
                                               // one EnterBusyState is expected. The state stays
                                               // busy because the mock never calls the callback.
                                               m_target.StartMonitor();
                                               m_target.Run(work);
                                               TestHelper.AssertEventCount(enterBusyStateCatcher, 1);
                                               Assert.IsTrue(m_target.IsInBusyState());
                                           }
                );
        }

        [Test]
        public void NoEventIfNotMonitoring()
        {
            Action work = delegate { };
            EventCatcher enterBusyStateCatcher = null;
            WithInteractionsDo(delegate
            {
                enterBusyStateCatcher = EventCatcher.StartMonitoring(m_target, "EnterBusyState");
                m_backgroundRunner.Run(work, delegate { });
                LastCall.Constraints(Is.Same(work), Is.NotNull());
            }, delegate
            {
                // Without StartMonitor, the run still marks the target busy but raises no event.
                m_target.Run(work);
                TestHelper.AssertEventCount(enterBusyStateCatcher, 0);
                Assert.IsTrue(m_target.IsInBusyState());
            }
            );
        }

        [Test]
        [ExpectedException(typeof(System.NotSupportedException))]
        public void CannotRunIfAlreadyBusy()
        {
            Action work = delegate { };
            EventCatcher enterBusyStateCatcher = null;
            WithInteractionsDo(delegate
            {
                enterBusyStateCatcher = EventCatcher.StartMonitoring(m_target, "EnterBusyState");
                m_backgroundRunner.Run(work, delegate { });
                LastCall.Constraints(Is.Same(work), Is.NotNull());
            }, delegate
            {
                m_target.Run(work);
                TestHelper.AssertEventCount(enterBusyStateCatcher, 0);
                Assert.IsTrue(m_target.IsInBusyState());
                // The second Run finds the flag set and throws NotSupportedException before
                // reaching the mock, which is what ExpectedException requires.
                m_target.Run(work);
            }
            );
        }

        #endregion

        [Test]
        public void ExitsBusyStateWhenMonitoring()
        {
            Action action = null;
            CaptureConstraint<Action> onCompleteHolder = null;
            EventCatcher exitBusyStateCatcher = null;
            WithInteractionsDo
                (delegate
                     {
                         exitBusyStateCatcher = EventCatcher.StartMonitoring(m_target, "ExitBusyState");
                         onCompleteHolder = new CaptureConstraint<Action>();
                         // The null action and null callback only fill the parameters while
                         // recording. Is.Equal(action) matches the null action, and the capture
                         // constraint stores the real OnComplete callback.
                         m_backgroundRunner.Run(action, null);
                         LastCall.Constraints(Is.Equal(action), onCompleteHolder);
                     }
                , delegate
                      {
                          m_target.StartMonitor();
                          m_target.Run(action);
                      }
                , delegate
                      {
                          // Invoking the captured callback stands in for the worker finishing: the
                          // flag clears and, with monitoring on, one ExitBusyState is seen.
                          onCompleteHolder.GetParameterObject()();
                          TestHelper.AssertEventCount(exitBusyStateCatcher, 1);
                          Assert.IsFalse(m_target.IsInBusyState());
                      }
                );
        }

        [Test]
        public void NoExitMonitorEventsIfNotMonitoring()
        {
            Action action = null;
            CaptureConstraint<Action> onCompleteHolder = null;
            EventCatcher exitBusyStateCatcher = null;
            WithInteractionsDo
                (delegate
                {
                    exitBusyStateCatcher = EventCatcher.StartMonitoring(m_target, "ExitBusyState");
                    onCompleteHolder = new CaptureConstraint<Action>();
                    m_backgroundRunner.Run(action, null);
                    LastCall.Constraints(Is.Equal(action), onCompleteHolder);
                }
                , delegate
                {
                    m_target.StartMonitor();
                    m_target.Run(action);
                } 
                , delegate
                {
                    // Monitoring stops after Run but before completion, so completion clears the
                    // busy flag without raising ExitBusyState.
                    m_target.StopMonitor();
                    onCompleteHolder.GetParameterObject()();
                    TestHelper.AssertEventCount(exitBusyStateCatcher, 0);
                    Assert.IsFalse(m_target.IsInBusyState());
                }
                );
        }

    }
}
