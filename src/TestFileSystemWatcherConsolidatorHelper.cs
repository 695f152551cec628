/*
 * Tests FileSystemWatcherConsolidatorHelper, which keeps pending file events as path-to-timestamp
 * entries in a caller-owned Dictionary<String, DateTime>. AddPendingEvent stamps a path with the
 * clock's current time. FindReadyEvents reads the clock and returns the paths old enough to fire.
 * RemoveEvents deletes given paths in place, AnyPendingEvents reports whether entries remain, and
 * FireEvents calls the handler once per path in list order. The clock is a strict mock, so each
 * test sets "now" and any unrecorded clock read fails.
 */
using System;
using System.Collections.Generic;
using NUnit.Framework;
using Rhino.Mocks;
using AlraLio.Timers;
using AlraLio.Utility;
using AlraLio.Utility.Rhino;

namespace ATSII
{
    [TestFixture]
    public class TestFileSystemWatcherConsolidatorHelper : MockTestClass
    {
        FileSystemWatcherConsolidatorHelper m_target;
        IClock m_clock;

        protected override void SetupImpl()
        {
            m_clock = Mocks.CreateMock<IClock>();
            // The 1000 is the readiness threshold; the FindReadyEvents test below only passes if
            // it is read as milliseconds.
            m_target = new FileSystemWatcherConsolidatorHelper(m_clock, 1000);
        }

        [Test]
        public void AddsAPendingEventToTheDictionary()
        {
            Dictionary<String, DateTime> events = new Dictionary<String, DateTime>();
            DateTime now = DateTime.Parse("2010-06-01 08:00:00");
            Expect.Call(m_clock.Now).Return(now);

            ReplayAndVerify(delegate
            {
                m_target.AddPendingEvent(events, "new path");

                // The entry is keyed by path and holds the mocked time itself.
                Assert.AreEqual(now, events["new path"]);
            });
        }

        [Test]
        public void FindsNoPathsIfNothingInThePassedEventsHolder()
        {
            Dictionary<String, DateTime> events = new Dictionary<String, DateTime>();
            DateTime now = DateTime.Parse("2010-06-01 08:00:00");
            // Now is expected even for an empty dictionary, so FindReadyEvents reads the clock
            // before looking at any entries.
            Expect.Call(m_clock.Now).Return(now);

            ReplayAndVerify(
                delegate
                {
                    List<String> paths = m_target.FindReadyEvents(events);

                    Assert.AreEqual(new List<String>(), paths);
                }
            );
        }

        [Test]
        public void FindsEventsThatWereLastAddedLongerThanTheSpecifiedTimeoutValue()
        {
            Dictionary<String, DateTime> events = new Dictionary<String, DateTime>();
            events["path1"] = DateTime.Parse("2010-06-01 07:59:58");
            events["path2"] = DateTime.Parse("2010-06-01 08:00:00");
            events["path3"] = DateTime.Parse("2010-06-01 08:00:02");
            // With now at 08:00:01, path1 is 3 s old and path2 exactly 1 s old, so both reach a
            // 1000 ms threshold, showing the age comparison is inclusive; path3 is stamped one
            // second in the future and is left out.
            DateTime now = DateTime.Parse("2010-06-01 08:00:01");
            Expect.Call(m_clock.Now).Return(now);

            ReplayAndVerify(
                delegate
                {
                    List<String> paths = m_target.FindReadyEvents(events);

                    // Lists compare in order, so path1 must come before path2.
                    Assert.AreEqual(
                        Lists.NewList("path1", "path2"),
                        paths
                    );
                }
            );
        }

        [Test]
        public void RemovesEventsFromThePassedDictionary()
        {
            Dictionary<String, DateTime> events = new Dictionary<String, DateTime>();
            events["path1"] = DateTime.Parse("2010-06-01 07:59:58");
            events["path2"] = DateTime.Parse("2010-06-01 08:00:00");
            events["path3"] = DateTime.Parse("2010-06-01 08:00:02");

            ReplayAndVerify(delegate
            {
                // path3 is removed although it is not ready, so RemoveEvents does not filter by
                // age, and with no clock expectation it must not read the clock.
                m_target.RemoveEvents(events, Lists.NewList("path1", "path3"));
                Assert.AreEqual(
                    new Dictionary<String, DateTime>
                    {
                        {"path2", DateTime.Parse("2010-06-01 08:00:00")}
                    },
                    events
                );
            });
        }

        [Test]
        public void AnyPendingEventsIsTrueIfDictionaryHasAnEntry()
        {
            Dictionary<String, DateTime> events = new Dictionary<String, DateTime>();
            events["path"] = DateTime.Parse("2010-06-01 08:00:00");
            // No clock expectation is recorded, so AnyPendingEvents must answer from the
            // dictionary alone.
            ReplayAndVerify(
                delegate { Assert.IsTrue(m_target.AnyPendingEvents(events)); }
            );
        }

        [Test]
        public void AnyPendingEventsIsFalseIfDictionaryHasNoEntries()
        {
            Dictionary<String, DateTime> events = new Dictionary<String, DateTime>();
            ReplayAndVerify(
                delegate { Assert.IsFalse(m_target.AnyPendingEvents(events)); }
            );
        }

        [Test]
        public void FiresAnEventForEachPath()
        {
            StringEventCatcher catcher = new StringEventCatcher();

            ReplayAndVerify(
                delegate
                {
                    m_target.FireEvents(Lists.NewList("path1", "path2"), catcher.StringCatcher);
                    // The handler must see the paths in the order of the list it was given.
                    Assert.AreEqual(Lists.NewList("path1", "path2"), catcher.AllStrings);
                }
            );
        }
    }
}
