// Replacement for the maker's AlraLio.Utility.TestHelper (a test helper), written from this program's calls.
using System;
using System.Diagnostics;
using System.Threading;
using NUnit.Framework;

namespace AlraLio.Utility
{
    /// <summary>
    /// Assertions on EventCatchers; test fixtures also derive from it. Each assertion resets the
    /// catcher, so the next one counts from zero.
    /// </summary>
    public class TestHelper
    {
        /// <summary>Exactly that many events have been caught.</summary>
        public static void AssertEventCount(EventCatcher catcher, int expectedCount)
        {
            int count = catcher.Count;
            catcher.Reset();
            Assert.AreEqual(expectedCount, count, "number of events");
        }

        /// <summary>At least that many events are caught within the time (milliseconds).</summary>
        public static void AssertReachesEventCount(EventCatcher catcher, int expectedCount, int milliseconds)
        {
            int count = WaitForCount(catcher, expectedCount, milliseconds);
            catcher.Reset();
            Assert.GreaterOrEqual(count, expectedCount, string.Format("events within {0} ms", milliseconds));
        }

        /// <summary>Fewer than that many events are caught during the time (milliseconds).</summary>
        public static void AssertDoesNotReachEventCount(EventCatcher catcher, int expectedCount, int milliseconds)
        {
            int count = WaitForCount(catcher, expectedCount, milliseconds);
            catcher.Reset();
            Assert.Less(count, expectedCount, string.Format("events within {0} ms", milliseconds));
        }

        private static int WaitForCount(EventCatcher catcher, int expectedCount, int milliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (catcher.Count < expectedCount && watch.ElapsedMilliseconds < milliseconds)
            {
                Thread.Sleep(1);
            }
            return catcher.Count;
        }

        /// <summary>The strings given, as an array.</summary>
        public static string[] SArray(params string[] values)
        {
            return values;
        }
    }
}
