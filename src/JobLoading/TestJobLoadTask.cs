/*
 * Checks that JobLoadTask keeps its constructor message and is a GenericLongTask.
 */
using NUnit.Framework;
using GenericGUI ;

namespace ATSII.JobLoading
{
	[TestFixture]
	public class TestJobLoadTask
	{
		[Test]
		public void HoldsOnToAMessage()
		{
			var task = new JobLoadTask("The message", a => { });
			Assert.AreEqual("The message", task.Message);
			Assert.IsInstanceOf(typeof(GenericLongTask), task);
		}
	}
}
