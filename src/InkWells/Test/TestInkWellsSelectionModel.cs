/*
 * Tests that Set and Clear each raise SelectionChanged exactly once and update IsSelected and
 * Selection. Teardown then requires no uncounted events, so each test must assert every event it
 * causes.
 */
namespace ATSII.InkWells.Test
{
	using ATSII.InkWells;
	using ATSIICore;
	using NUnit.Framework;
	using AlraLio.Utility;

	[TestFixture]
	public class TestInkWellsSelectionModel : TestHelper
	{
		private InkWellsSelectionModel target;
		private EventCatcher           selectionCatcher;

		[SetUp]
		public void Setup()
		{
			target = new InkWellsSelectionModel();
			selectionCatcher = EventCatcher.StartMonitoring(target, "SelectionChanged");
		}

		[TearDown]
		public void Teardown()
		{
			AssertEventCount(selectionCatcher, 0);
		}

		[Test]
		public void test_Set()
		{
			target.Set(new InkWellInfo(3, false));
			AssertEventCount(selectionCatcher, 1);
			// AreEqual compares with Equals, so this passes only if InkWellInfo compares by value.
			Assert.AreEqual(new InkWellInfo(3, false), target.Selection);
			Assert.IsTrue(target.IsSelected);
		}

		[Test]
		public void test_Clear()
		{
			test_Set();
			target.Clear();
			AssertEventCount(selectionCatcher, 1);
			Assert.IsFalse(target.IsSelected);
		}
	}
}
