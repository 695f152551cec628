/*
 * Tests LibraryChooserModel with Rhino Mocks in record and replay style. Setup creates a
 * repository and a mock ILibrariesLogic in record mode, and each test records its expected calls
 * first. PrepareToPlay then switches to replay and builds the model, and Teardown verifies every
 * recorded expectation. Only the project list depends on the mock, which is handed over through
 * SetLibraryListHolder.
 */
using AlraLio.ColorLibIII;

namespace ATSII.UI.Test
{
    [NUnit.Framework.TestFixture]
    public class TestLibraryChooserModel : AlraLio.Utility.TestHelper
    {
        private Rhino.Mocks.MockRepository mocks;
        private LibraryChooserModel target;
        private ILibrariesLogic inkWells;
                  
        [NUnit.Framework.SetUp]
        public void Setup()
        {
            mocks = new Rhino.Mocks.MockRepository();
            inkWells = mocks.CreateMock<ILibrariesLogic>();
        }

        [NUnit.Framework.TearDown]
        public void Teardown()
        {
            mocks.VerifyAll();
        }

        private void PrepareToPlay()
        {
            // Expectations must be recorded before this call, because after it calls on the mock
            // are checked against them.
            mocks.ReplayAll();
            target = new LibraryChooserModel();
        }

        #region LibraryChooserModel Tests

        [NUnit.Framework.Test]
        public void test_SelectedProjectName()
        {
            PrepareToPlay();

            target.SelectedProjectName = "selection";

            NUnit.Framework.Assert.AreEqual("selection", target.SelectedProjectName);
        }

        [NUnit.Framework.Test]
        public void test_CurrentProjects()
        {
            string[] result = SArray("a", "b", "c");
            // Recorded while still in record mode, so the model must make this call once during
            // replay.
            Rhino.Mocks.Expect.Call(inkWells.GetAvailableNonPantoneLiveLibraries()).Return(result);

            PrepareToPlay();
            target.SetLibraryListHolder(inkWells);

            NUnit.Framework.Assert.AreEqual(result, target.CurrentProjects);
        }

        [NUnit.Framework.Test]
        public void test_NewText()
        {
            PrepareToPlay();
            NUnit.Framework.Assert.AreEqual("Enter Library Name", target.NewText);
        }

        [NUnit.Framework.Test]
        public void test_GetNameFailsValidation()
        {
            PrepareToPlay();
            // No holder is set and nothing is recorded, so validation runs without the mock and
            // must report the name as passing.
            NUnit.Framework.Assert.IsFalse(target.GetNameFailsValidation("name"));
        }

        #endregion

    }
}
