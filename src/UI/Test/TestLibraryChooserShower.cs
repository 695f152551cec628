/*
 * Tests LibraryChooserShower with Rhino Mocks in record/replay style. Expectations are recorded on
 * a mocked launcher, model and parent window, PrepareToPlay switches to replay and builds the
 * target, and Teardown verifies that every expectation was met. One test expects the model's
 * selected name when the launcher returns true, the other expects null when it returns false.
 */
using System.Windows.Forms;
using NUnit.Framework;
using Rhino.Mocks;

namespace ATSII.UI.Test
{
    [TestFixture]
    public class TestLibraryChooserShower
    {
        private MockRepository mocks;

        private LibraryChooserShower target;

        private IProjectChooserModel model;

        private ProjectChooserLauncher launcher;

        private IWin32Window parent;

        private string label;
        private string description;
        private string title;

        [SetUp]
        public void Setup()
        {
            this.mocks = new MockRepository();
            this.launcher = this.mocks.CreateMock<ProjectChooserLauncher>();
            this.model = this.mocks.CreateMock<IProjectChooserModel>();
            this.parent = this.mocks.CreateMock<IWin32Window>();

            // These strings must equal what LibraryChooserShower passes to
            // LaunchProjectChooserView, because the recorded expectation matches arguments by
            // equality.
            this.title = "Select Target Library";
            this.description = "Select a Target Library or create a new library";
            this.label = "Libraries";
        }

        [TearDown]
        public void Teardown()
        {
            this.mocks.VerifyAll();
        }

        /// <summary>
        /// Must run after every Expect.Call and before the target is used, because ReplayAll ends
        /// recording.
        /// </summary>
        private void PrepareToPlay()
        {
            this.mocks.ReplayAll();

            this.target = new LibraryChooserShower(this.launcher, this.model);
        }

        [Test]
        public void test_Show()
        {
            Expect.Call(this.launcher.LaunchProjectChooserView(this.model, this.parent, "initial", this.title, this.description, this.label)).Return(true);
            Expect.Call(this.model.SelectedProjectName).Return("library");

            PrepareToPlay();

            string result = this.target.Show(this.parent, "initial");

            Assert.AreEqual("library", result);
        }

        [Test]
        public void test_Show_userCancels()
        {
            // No SelectedProjectName expectation is recorded here, so with CreateMock's strict
            // mocks the test fails if the shower reads that property after a cancel.
            Expect.Call(this.launcher.LaunchProjectChooserView(this.model, this.parent, "initial", this.title, this.description, this.label)).Return(false);

            PrepareToPlay();

            Assert.IsNull(this.target.Show(this.parent, "initial"));
        }
    }
}
