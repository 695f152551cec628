/*
 * Tests for PostScanProductionPromptModel, which works with an IMeasurementRequest, an
 * ISheetModeState and a GenericGUI.Shower. Its constructor must register a measurement-finished
 * listener, which the tests capture and call to check that MeasurementComplete is raised again.
 * The other tests check that the production-mode query, the yes/no prompt and the mode switch each
 * come down to one mock call.
 */
using System.Text;

using ATSII.Measurement;

using ATSIICore.Sheets;

using NUnit.Framework;

using Rhino.Mocks;
using Rhino.Mocks.Constraints;

using AlraLio.Utility;
using AlraLio.Utility.Rhino;

namespace ATSII
{
    using Is = Rhino.Mocks.Constraints.Is;

    [TestFixture]
    public class TestPostScanProductionPromptModel : MockTestClass
    {
        #region Setup

        PostScanProductionPromptModel m_target;

        IMeasurementRequest m_measurementRequest;
        ISheetModeState m_sheetModeState;
        GenericGUI.Shower m_shower;

        CaptureConstraint<MeasurementFinishedDelegate> m_capturedMeasurementFinishHandler;

        protected override void SetupImpl()
        {
            m_measurementRequest = Mocks.CreateMock<IMeasurementRequest>();
            m_sheetModeState = Mocks.CreateMock<ISheetModeState>();
            m_shower = Mocks.CreateMock<GenericGUI.Shower>();
            
            // expect the constructor to register for measurement completed events
            m_capturedMeasurementFinishHandler = new CaptureConstraint<MeasurementFinishedDelegate>();
            // Recorded in setup, before the constructor, because the constructor itself makes this
            // registration. Every test therefore inherits this expectation.
            m_measurementRequest.AddMeasurementFinishedListener(null);
            LastCall.Constraints(m_capturedMeasurementFinishHandler);
            

            // The constructor call is handed over as a lambda instead of being run during
            // recording. The tests rely on m_target being assigned by the time their replay
            // lambdas use it.
            StoreConstructor(() => m_target = new PostScanProductionPromptModel(m_measurementRequest,
                                                                                m_sheetModeState,
                                                                                m_shower));
        }

        #endregion

        [Test]
        public void MeasurementCompleteReFired()
        {
            // playback
            ReplayAndVerify(() =>
                {
                    // subscribe ourselves
                    EventCatcher eventCatcher = new EventCatcher();
                    m_target.MeasurementComplete += eventCatcher.Update;

                    // fire
                    m_capturedMeasurementFinishHandler.GetParameterObject()();

                    // we should get an event back (with no details)
                    TestHelper.AssertEventCount(eventCatcher, 1);
                });
        }

        [Test]
        public void IsInProductionMode_TrueWhenSheetModeIsProduction()
        {
            // ESheetState.Production reads as production here, while MakeRead in the next test
            // gives false.
            Expect.Call(m_sheetModeState.GetCurrentMode()).Return(ESheetState.Production); 

            ReplayAndVerify(() => Assert.IsTrue(m_target.IsInProductionMode()));
        }

        [Test]
        public void IsInProductionMode_FalseWhenSheetModeIsMakeRead()
        {
            Expect.Call(m_sheetModeState.GetCurrentMode()).Return(ESheetState.MakeRead);

            ReplayAndVerify(() => Assert.IsFalse(m_target.IsInProductionMode()));
        }

        [Test]
        public void IsSwitchToProductionRequested_AsksUserIfTheyWantToSwitchToProductionMode()
        {
            // Both strings come from ResourceBundlePressTool, so the expectation matches only if
            // the model passes the same two localized strings in this order. The user's answer is
            // returned unchanged.
            Expect.Call(
                m_shower.PopupYesNoMessageBox(
                    ResourceBundlePressTool.GetResourceBundlePressTool().GetString("You_are_currently_in_Make_ready_mode__Do_you_want_to_change_to_Production_mode_"),
                    ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Switch_to_Production_Mode"))).Return(true);

            ReplayAndVerify(() => Assert.IsTrue(m_target.IsSwitchToProductionRequested()));
        }

        [Test]
        public void SwitchToProduction_SwitchesToProduction()
        {
            // Expects exactly one call and nothing else on the sheet mode state.
            m_sheetModeState.SetCurrentModeAsProduction();

            ReplayAndVerify(() => m_target.SwitchToProduction());
        }
    }
}
