/*
 * Drives FileSystemWatcherConsolidator through strict mocks of its watcher wrapper, helper and
 * timer to pin down how it batches file change notifications. Each watcher Modified notification
 * is stored as a pending event in a Dictionary<String, DateTime> and starts the timer. Each timer
 * tick asks the helper which paths are ready and removes those same paths. It stops the timer only
 * if nothing is left pending, then hands the ready paths to FireEvents with a handler that raises
 * the consolidator's own Modified event. Setup captures the two handlers the constructor
 * subscribes so tests can invoke them directly.
 */
using System;
using System.Collections.Generic;
using NUnit.Framework;
using Rhino.Mocks;
using Rhino.Mocks.Constraints;
using Is = Rhino.Mocks.Constraints.Is;
using Rhino.Mocks.Interfaces;
using AlraLio.Utility;
using AlraLio.Utility.Rhino;

namespace ATSII
{
    [TestFixture]
    public class TestFileSystemWatcherConsolidator : MockTestClass
    {
        FileSystemWatcherConsolidator m_target;
        IFileSystemWatcherWrapper m_fileSystemWatcherWrapper;
        IFileSystemWatcherConsolidatorHelper m_helper;
        AlraLio.Timers.ISimpleTimer m_simpleTimer;
        /// <summary>
        /// These hold the handlers the consolidator attaches to the wrapper's Modified and the
        /// timer's Tick; calling GetParameterObject later stands in for the real event source
        /// firing.
        /// </summary>
        CaptureConstraint<GenericEventWithArgumentHandler<String>> m_onModified;
        CaptureConstraint<GenericEventHandler> m_onTimerTick;

        protected override void SetupImpl()
        {
            m_fileSystemWatcherWrapper = Mocks.CreateMock<IFileSystemWatcherWrapper>();
            m_helper = Mocks.CreateMock<IFileSystemWatcherConsolidatorHelper>();
            m_simpleTimer = Mocks.CreateMock<AlraLio.Timers.ISimpleTimer>();

            m_onModified = new CaptureConstraint<GenericEventWithArgumentHandler<String>>();
            m_onTimerTick = new CaptureConstraint<GenericEventHandler>();
            // Subscribing null in record mode only records that the constructor must subscribe;
            // IgnoreArguments with the capture constraint accepts whatever handler it passes and
            // keeps it.
            m_fileSystemWatcherWrapper.Modified += null;
            LastCall.IgnoreArguments().Constraints(m_onModified);
            m_simpleTimer.Tick += null;
            LastCall.IgnoreArguments().Constraints(m_onTimerTick);

            // Construction is handed over as a delegate, so the subscription expectations above
            // are already in place when the constructor makes its += calls.
            StoreConstructor(delegate
            {
                m_target = new FileSystemWatcherConsolidator(m_fileSystemWatcherWrapper, m_helper, m_simpleTimer);
            });
        }

        [Test]
        public void DelegatesSettingThePath()
        {
            // In record mode, assigning the mock's property records the exact value the target
            // must forward.
            m_fileSystemWatcherWrapper.Path = "the path";
            ReplayAndVerify(delegate { m_target.Path = "the path"; });
        }

        [Test]
        public void DelegatesWatching()
        {
            m_fileSystemWatcherWrapper.Watch = true;
            ReplayAndVerify(delegate { m_target.Watch = true; });
        }

        [Test]
        public void DelegatesIncludingSubdirectories()
        {
            m_fileSystemWatcherWrapper.IncludeSubdirectories = true;
            ReplayAndVerify(delegate { m_target.IncludeSubdirectories = true; });
        }

        [Test]
        public void AddsAPendingEventAndStartsATimer()
        {
            // The dictionary is checked only by type and the path by equality; both this call and
            // Start are required for a single Modified notification.
            m_helper.AddPendingEvent(null, null);
            LastCall
                .IgnoreArguments()
                .Constraints(
                    Is.TypeOf(typeof(Dictionary<String, DateTime>)),
                    Is.Equal("a path"));
            m_simpleTimer.Start();
            ReplayAndVerify(delegate
            {
                m_onModified.GetParameterObject()("a path");
            });
        }

        [Test]
        public void FiresPendingEventsIfTheyAreGoodToGo()
        {
            List<String> pathsToFire = Lists.NewList("path 1", "path 2");
            Expect.Call(m_helper.FindReadyEvents(null))
                .IgnoreArguments()
                .Constraints(Is.TypeOf(typeof(Dictionary<String, DateTime>)))
                .Return(pathsToFire);
            // Is.Same requires the very list returned by FindReadyEvents, so the consolidator must
            // remove exactly the paths it is about to fire.
            m_helper.RemoveEvents(null, null);
            LastCall
                .IgnoreArguments()
                .Constraints(
                    Is.TypeOf(typeof(Dictionary<String, DateTime>)),
                    Is.Same(pathsToFire));
            Expect.Call(m_helper.AnyPendingEvents(null))
                .IgnoreArguments()
                .Constraints(Is.TypeOf(typeof(Dictionary<String, DateTime>)))
                .Return(false);
            // With AnyPendingEvents returning false the timer must stop; the next test returns
            // true and records no Stop, so the strict mock would reject a Stop there.
            m_simpleTimer.Stop();
            m_helper.FireEvents(pathsToFire, null);
            ReplayAndVerify(delegate
            {
                m_onTimerTick.GetParameterObject()();
            });
        }

        [Test]
        public void DoesNotStopTheTimerIfThereAreMorePendingEvents()
        {
            // An empty ready list is still expected to reach FireEvents, so a tick does not skip
            // firing when nothing is ready.
            List<String> pathsToFire = new List<String>();
            Expect.Call(m_helper.FindReadyEvents(null))
                .IgnoreArguments()
                .Return(pathsToFire);
            m_helper.RemoveEvents(null, null);
            LastCall.IgnoreArguments();
            Expect.Call(m_helper.AnyPendingEvents(null))
                .IgnoreArguments()
                .Return(true);
            m_helper.FireEvents(pathsToFire, null);
            ReplayAndVerify(delegate
            {
                m_onTimerTick.GetParameterObject()();
            });
        }

        [Test]
        public void PassesModifiedHandlerToFireEvents()
        {
            List<String> pathsToFire = new List<String>();
            CaptureConstraint<GenericEventWithArgumentHandler<String>> capturedEvent =
                new CaptureConstraint<GenericEventWithArgumentHandler<String>>();
            Expect.Call(m_helper.FindReadyEvents(null))
                .IgnoreArguments()
                .Return(pathsToFire);
            m_helper.RemoveEvents(null, null);
            LastCall.IgnoreArguments();
            Expect.Call(m_helper.AnyPendingEvents(null))
                .IgnoreArguments()
                .Return(true);
            m_helper.FireEvents(null, null);
            // This captures the handler given to FireEvents; for the path list only non-null is
            // required.
            LastCall.IgnoreArguments().Constraints(Is.NotNull(), capturedEvent);
            ReplayAndVerify(delegate
            {
                StringEventCatcher catcher = new StringEventCatcher();
                m_target.Modified += catcher.StringCatcher;

                m_onTimerTick.GetParameterObject()();
                // Invoking the captured handler must raise the consolidator's Modified exactly
                // once with the same path, showing FireEvents receives a forwarder to the public
                // event.
                capturedEvent.GetParameterObject()("foo");

                TestHelper.AssertEventCount(catcher, 1);
                Assert.AreEqual("foo", catcher.lastString);
            });
        }
    }
}
