/*
 * NUnit tests for LibrariesModel using Rhino Mocks record and replay. Each test records its
 * expectations on the mocked ILibrariesLogic and then calls PrepareToPlay before using target.
 * Teardown verifies every recorded expectation and checks the Update count on updateCatcher.
 */
using NUnit.Framework;
using Rhino.Mocks;
using AlraLio.Utility;

namespace ATSII.Libraries.Test
{
    [TestFixture]
    public partial class TestLibrariesModel : TestHelper
    {
        private MockRepository mocks;
        private LibrariesModel target;
        private ILibrariesLogic logic;
        private EventCatcher updateCatcher;

        [SetUp]
        public void Setup()
        {
            mocks = new MockRepository();
            logic = mocks.CreateMock<ILibrariesLogic>();
        }

        [TearDown]
        public void Teardown()
        {
            mocks.VerifyAll();
            AssertEventCount(updateCatcher, 0);
        }

        [Test]
        public void test_Libraries_propertyGet()
        {
            string[] expected = SArray("a", "b", "c");
            // Libraries must pass straight through to GetAvailableLibraries; NUnit compares the
            // returned array with the expected one by its contents.
            Expect.Call(logic.GetAvailableLibraries()).Return(expected);

            PrepareToPlay();

            Assert.AreEqual(expected, target.Libraries);
        }

        [Test]
        public void test_UpdateLibraries()
        {
            PrepareToPlay();

            target.UpdateLibraries();
            AssertEventCount(updateCatcher, 1);
        }
        
        [Test]
        public void test_Selection_property()
        {
            PrepareToPlay();

            // Setting Selection on its own must fire Update exactly once and keep the value for
            // the getter.
            target.Selection = "select";
            AssertEventCount(updateCatcher, 1);
            Assert.AreEqual("select", target.Selection);
        }
    }

}
