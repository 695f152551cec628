/*
 * Tests the presenter with Rhino Mocks strict mocks in record/replay style. Each test records the
 * calls it expects on the view and model. PrepareToPlay then switches to replay and builds the
 * presenter, and a captured event raiser fires the event under test. TearDown verifies every
 * recorded expectation, so the presenter must subscribe to both events in its constructor and make
 * exactly the recorded calls.
 */
using ATSII.SaveToLibrary;
using System.Windows.Forms;
using NUnit.Framework;
using Rhino.Mocks;
using Rhino.Mocks.Interfaces;

namespace ATSII.SaveTargetToLibrary.Test
{
    [TestFixture]
    public class TestSaveTargetToLibraryPresenter
    {
        private MockRepository mocks;
        private ISaveTargetToLibraryView view;
        private ISaveTargetToLibraryModel model;
        private IEventRaiser saveTargetRaiser;
        private IWin32Window parent;
        private IEventRaiser availableUpdateRaiser;

        [SetUp]
        public void Setup()
        {
            mocks = new MockRepository();
            model = mocks.CreateMock<ISaveTargetToLibraryModel>();
            view = mocks.CreateMock<ISaveTargetToLibraryView>();
            // Adding a null handler in record mode records the expected subscription.
            // IgnoreArguments lets the presenter's real handler match it, and GetEventRaiser keeps
            // a way to fire that event later.
            view.SaveTargetToLibraryButtonClicked += null;
            saveTargetRaiser = LastCall.IgnoreArguments().GetEventRaiser();
            model.AvailableUpdate += null;
            availableUpdateRaiser = LastCall.IgnoreArguments().GetEventRaiser();
            parent = mocks.CreateMock<IWin32Window>();
        }


        [TearDown]
        public void Teardown()
        {
            mocks.VerifyAll();
        }

        /// <summary>
        /// Every expectation must be recorded before this call, because the presenter's constructor
        /// then runs against mocks that are already replaying.
        /// </summary>
        private void PrepareToPlay()
        {
            mocks.ReplayAll();
            new SaveTargetToLibraryPresenter(model, view);
        }

        [Test]
        public void test_constructor()
        {
            PrepareToPlay();
        }

        [Test]
        public void test_SaveTargetRequestMadeOnModel_whenEventReceived_fromView()
        {
            Expect.Call(view.ParentWindow).Return(parent);
            Expect.Call(view.SelectedLibrary).Return("library");

            // Recorded as an expected call: raising the view's event must make the presenter pass
            // this parent window and library name on to the model.
            model.SaveTargetToLibrary(parent, "library");
            PrepareToPlay();
            saveTargetRaiser.Raise();
        }

        [Test]
        public void test_UpdateAvailabilityInView_whenEventReceived_fromModel()
        {
            Expect.Call(model.Available).Return(true);
            view.SaveTargetAvailability = true;
            PrepareToPlay();
            availableUpdateRaiser.Raise();

        }
    }
}
