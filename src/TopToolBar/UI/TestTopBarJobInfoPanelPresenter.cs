/*
 * Tests that the presenter subscribes to the model's UpdateEvent when it is constructed, and
 * copies every model flag to the view when the event fires. Both the model and the view are strict
 * Rhino mocks. Because of this, each property read and each view setter recorded before replay
 * must happen, and any unrecorded call fails the test. The two update tests differ only in the
 * XRGA flag, which checks that this value is passed through in both states.
 */
using ATSII.TopToolBar;
using ATSII.TopToolBar.Data;
using ATSII.TopToolBar.UI;
using NUnit.Framework;
using Rhino.Mocks;
using Rhino.Mocks.Interfaces;
using AlraLio.Utility.Rhino;

namespace ATSII.TopToolBar.UI
{
    [TestFixture]
    public class TestTopBarJobInfoPanelPresenter : MockTestClass
    {
        private ITopBarJobInfoPanelModel m_model;
        private ITopBarJobInfoPanelView m_view;
        private IEventRaiser updateEventRaiser;

        protected override void SetupImpl()
        {
            m_model = Mocks.CreateMock<ITopBarJobInfoPanelModel>();
            m_view = Mocks.CreateMock<ITopBarJobInfoPanelView>();

            // This is the Rhino Mocks idiom for expecting an event subscription: the null handler
            // is ignored through IgnoreArguments. GetEventRaiser returns an object that fires the
            // presenter's real handler during replay.
            m_model.UpdateEvent += null;
            updateEventRaiser = LastCall.IgnoreArguments().GetEventRaiser();

            StoreConstructor(() => new TopBarJobInfoPanelPresenter(m_model, m_view));
        }

        [Test]
        public void TestConstructor()
        {
            // Nothing is expected beyond the subscription, so this verifies that the constructor
            // makes no other call on the model or the view.
            ReplayAndVerify(() => { });
        }

        [Test]
        public void TestViewIsUpdatedWhenEventReceivedFromModel()
        {
            Expect.Call(m_model.IsG7Job).Return(true);
            // Setting a property on a strict mock during recording sets the expectation that the
            // presenter assigns exactly this value.
            m_view.G7IconVisible = true;
            Expect.Call(m_model.IsIsoJob).Return(false);
            m_view.IsoIconVisible = false;
            Expect.Call(m_model.IsFrontIndicatorDisplayable).Return(true);
            m_view.FrontIndicatorVisible = true;
            Expect.Call(m_model.IsBackIndicatorDisplayable).Return(false);
            m_view.BackIndicatorVisible = false;
            Expect.Call(m_model.IsXRGAJob).Return(false);
            m_view.XRGALogoVisible = false;
            Expect.Call(m_model.IsRealPantoneLiveJob).Return(false);
            m_view.PantoneLiveLogoVisible = false;
            Expect.Call(m_model.IsNetProfilerJob).Return(false);
            m_view.NetProfilerLogoVisible = false;
            Expect.Call(m_model.IsNetProfilerExpired).Return(false);
            m_view.NetProfilerExpired = false;
            Expect.Call(m_model.IsSubstrateComp).Return(false);
            m_view.SubstrateCompVisible = false;

            ReplayAndVerify(() => updateEventRaiser.Raise());
        }

        [Test]
        public void TestViewIsUpdatedWhenEventReceivedFromModelXRGAJob()
        {
            Expect.Call(m_model.IsG7Job).Return(true);
            m_view.G7IconVisible = true;
            Expect.Call(m_model.IsIsoJob).Return(false);
            m_view.IsoIconVisible = false;
            Expect.Call(m_model.IsFrontIndicatorDisplayable).Return(true);
            m_view.FrontIndicatorVisible = true;
            Expect.Call(m_model.IsBackIndicatorDisplayable).Return(false);
            m_view.BackIndicatorVisible = false;
            Expect.Call(m_model.IsXRGAJob).Return(true);
            m_view.XRGALogoVisible = true;
            Expect.Call(m_model.IsRealPantoneLiveJob).Return(false);
            m_view.PantoneLiveLogoVisible = false;
            Expect.Call(m_model.IsNetProfilerJob).Return(false);
            m_view.NetProfilerLogoVisible = false;
            Expect.Call(m_model.IsNetProfilerExpired).Return(false);
            m_view.NetProfilerExpired = false;
            Expect.Call(m_model.IsSubstrateComp).Return(false);
            m_view.SubstrateCompVisible = false;

            ReplayAndVerify(() => updateEventRaiser.Raise());
        }
    }
}
