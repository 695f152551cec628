/*
 * Tests SimpleTimer against real elapsed time. Each test hooks an EventCatcher to Tick, then
 * sleeps or waits with a timeout, and checks the tick count through TestHelper.
 */
using System.Threading;
using NUnit.Framework;
using AlraLio.Utility;

namespace AlraLio.Timers
{
    [TestFixture]
	public class TestSimpleTimer
	{
		private SimpleTimer m_target;

        [SetUp]
		public void SetUp()
		{
		}

        [Test]
		public void NoTicksIfNeverStarted()
		{
			EventCatcher catcher = new EventCatcher();
			m_target = new SimpleTimer(25);
			m_target.Tick += catcher.Update;
			Thread.Sleep(100);
			TestHelper.AssertEventCount(catcher, 0);
		}

        [Test]
		public void FiresEventsOnceStarted()
		{
			EventCatcher catcher = new EventCatcher();
			m_target = new SimpleTimer(10);
			m_target.Tick += catcher.Update;
			m_target.Start();
			// At 10 ms per tick, a 500 ms limit leaves room for about 50 ticks, so needing only 10
			// allows for scheduler delay.
			TestHelper.AssertReachesEventCount(catcher, 10, 500);
		}

		[Test]
		public void StartingMultipleTimesIsOK()
		{
			EventCatcher catcher = new EventCatcher();
			m_target = new SimpleTimer(10);
			m_target.Tick += catcher.Update;
			m_target.Start();
			m_target.Start();
			m_target.Start();
			m_target.Start();
			TestHelper.AssertReachesEventCount(catcher, 10, 200);
		}

		[Test]
		public void CanStopTheTicks()
		{
			EventCatcher catcher = new EventCatcher();
			m_target = new SimpleTimer(10);
			m_target.Tick += catcher.Update;
			m_target.Start();
			// About 25 ms at 10 ms per tick allows roughly two ticks before Stop, far below the 10
			// that are checked next.
			Thread.Sleep(25);
			m_target.Stop();
			TestHelper.AssertDoesNotReachEventCount(catcher, 10, 200);
		}
	}
}
