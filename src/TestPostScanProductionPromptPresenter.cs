/*
 * Tests for PostScanProductionPromptPresenter, which reacts to the model's MeasurementComplete
 * event. It checks IsInProductionMode, asks IsSwitchToProductionRequested only when not in
 * production, and calls SwitchToProduction only when the user agrees. Because the mocks are
 * strict, each test fails on any model call beyond the ones recorded.
 */
using NUnit.Framework;

using Rhino.Mocks;
using Rhino.Mocks.Constraints;
using Rhino.Mocks.Interfaces;

using AlraLio.Utility;
using AlraLio.Utility.Rhino;

namespace ATSII
{
    using Is = Rhino.Mocks.Constraints.Is;

    [TestFixture]
    public class TestPostScanProductionPromptPresenter : MockTestClass
    {
        #region Setup

        IPostScanProductionPromptModel m_model;

        PostScanProductionPromptPresenter m_target;

        IEventRaiser m_measurementCompleteRaiser;

        protected override void SetupImpl()
        {
            m_model = Mocks.CreateMock<IPostScanProductionPromptModel>();

            // expect to register for measurement completes event
            m_model.MeasurementComplete += null;
            m_measurementCompleteRaiser = LastCall.IgnoreArguments().GetEventRaiser();

            StoreConstructor(() => new PostScanProductionPromptPresenter(m_model));
        }

        #endregion

        [Test]
        public void MeasurementComplete_DoesNotSetToProductionIfInProduction()
        {
            // Only this call is expected, so the presenter must not prompt the user when already
            // in production.
            Expect.Call(m_model.IsInProductionMode()).Return(true);

            ReplayAndVerify(() => m_measurementCompleteRaiser.Raise());
        }

        [Test]
        public void MeasurementComplete_DoesNotSetToProductionIfUserSaysNoThankYou()
        {
            Expect.Call(m_model.IsInProductionMode()).Return(false);
            Expect.Call(m_model.IsSwitchToProductionRequested()).Return(false);

            ReplayAndVerify(() => m_measurementCompleteRaiser.Raise());
        }

        [Test]
        public void MeasurementComplete_SwitchesToProductionIfUserWantsUsTo()
        {
            Expect.Call(m_model.IsInProductionMode()).Return(false);
            Expect.Call(m_model.IsSwitchToProductionRequested()).Return(true);
            m_model.SwitchToProduction();

            ReplayAndVerify(() => m_measurementCompleteRaiser.Raise());
        }
    }
}
