/*
 * Tests the target-and-tolerance controller with Rhino Mocks in record-and-replay style, and only
 * through the calls it makes on its collaborators. Setup builds fresh strict mocks for every test.
 * Each test records its expected calls through the expect_* helpers, always starting with
 * expect_Constructor because construction itself consumes those calls. It then switches to replay,
 * builds the controller with createInstance, and either raises one of the captured event raisers
 * or calls LoadFirstInkWell. Teardown verifies that every recorded call happened, so the tests
 * need no asserts of their own.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ATSII.TarTols.Data;
using ATSII.TarTols.UI;
using ATSIICore;
using ATSIICore.Inks;
using ATSIICore.OutputGenerator;
using ATSIICore.Targets;
using ATSIICore.UI;
using ATSIICore.WideTolerance;
using NUnit.Framework;
using Rhino.Mocks;
using Rhino.Mocks.Interfaces;
using AlraLio;
using AlraLio.ColorContainer;
using AlraLio.ColorEnumerations;
using AlraLio.Utility;

namespace ATSII.TarTols {
	/// <summary>
	/// Each test follows the same order: record expectations, call PrepareToPlay, create the
	/// controller, then act. An expectation recorded after PrepareToPlay would be executed as a
	/// real call instead of being recorded.
	/// </summary>
	[TestFixture]
	public class TestTarTolsController : TestHelper {
		/// <summary>
		/// Every mock comes from this one repository, so a single ReplayAll and a single VerifyAll
		/// cover all of them. Setup replaces it before each test, so no expectation carries over
		/// from one test to the next.
		/// </summary>
		private MockRepository mocks;

		/// <summary>
		/// These are the eleven constructor dependencies, passed in this order by createInstance.
		/// </summary>
		private ITarTolsView viewMock;
		private TarTolsModel tarTolsModelMock;
		private ITargetShower showerMock;
		private PnlPressInkWellsUtility inkWellsUtilityMock;
		private ITVFHandlerContainer tvfHandlerMock;
		private IJobContainerLoader jobContainerLoaderMock;
		private ATS2IniFileReader ats2IniReaderMock;
		private ITarTolDetailsControllerFactory tarTolDetailsControllerFactoryMock;
		private IEditableTargetDeterminer editableTarTolDeterminerMock;
		private IEditableTargetsRules editableTargetsRulesMock;
		private ICurrentMeasurementConditionHolder measurementConditionHolderMock;

		/// <summary>
		/// The controller obtains these indirectly rather than through its constructor: the details
		/// controller from the factory, the tabbed control and both wide tolerance views from the
		/// view mock.
		/// </summary>
		private ITarTolDetailsController tarTolDetailsControllerMock;
		private ITabbedControl tarTolDataTabbedControlMock;
		private IWideToleranceView wideToleranceViewFrontMock;
		private IWideToleranceView wideToleranceViewBackMock;

		/// <summary>
		/// These raisers are captured while expect_InitWideTolerances records the ValueUpdated
		/// subscriptions, so they are null until expect_Constructor has run.
		/// </summary>
		private IEventRaiser wideToleranceViewFrontValueUpdatedEvent;
		private IEventRaiser wideToleranceViewBackValueUpdatedEvent;

		/// <summary>
		/// The front and back ink well objects are what the model mock returns for
		/// GetInkWells(true) and GetInkWells(false). The two container arrays are the ones the
		/// inkwell utility returns and the view's LoadInkWells must receive.
		/// </summary>
		private InkWellsInterface inkWellsInterfaceFrontMock;
		private InkWellsInterface inkWellsInterfaceBackMock;
		private IColorContainer[] pressColorContainerTopMock;
		private IColorContainer[] pressColorContainerBottomMock;

		/// <summary>
		/// The determiner mock returns these same list instances, and the editor expectations are
		/// recorded with them. The controller must therefore hand the editors exactly what the
		/// determiner gave it.
		/// </summary>
		private readonly List<EAttributeType> editableTargets = new List<EAttributeType>();
		private readonly List<EAttributeType> editableActionTolerances = new List<EAttributeType>();
		private readonly List<EAttributeType> editableControlTolerances = new List<EAttributeType>();
		// The job is measured colorimetrically under M1 and densitometrically under M0: the
		// editors get both conditions.
		private readonly List<DeviceMeasurementCondition> measurementConditions =
			new List<DeviceMeasurementCondition> { DeviceMeasurementCondition.M1, DeviceMeasurementCondition.M0 };

		/// <summary>
		/// These raisers are filled by expect_InitializeEvents. Raising one runs the handler that
		/// the controller attached during construction.
		/// </summary>
		private IEventRaiser tarTolDetailsModifyTargetEvent;
		private IEventRaiser tarTolDetailsModifiedSelectedTargetEvent;
		private IEventRaiser inkWellClickedEvent;
		private IEventRaiser patchSelectedEvent;
		private IEventRaiser closeButtonClickedEvent;
		/// <summary>
		/// Only the first container is ever queried for its color name and group. The other two
		/// just make the array non-empty for the LoadFirstInkWell tests.
		/// </summary>
		private IColorContainer colorContainerMock1;
		private IColorContainer colorContainerMock2;
		private IColorContainer colorContainerMock3;
		private ColorBar.ColorBarSegment colorBarSegmentMock;
		private InkWellsInterface inkWellsInterfaceMock;
		private TargetColor paperTargetColorMock;
		private ColorData paperColorDataMock;
		private IValidPrintContrast validPrintContrastMock;
		private TargetInk targetInkMock;
		private TargetGrayBalance targetGrayBalanceMock;
		private TargetOverprint targetOverprintMock;
		private Target3ColorOverprint target3ColorOverprintMock;
		private TargetPaper targetPaperMock;
		private Target targetMock;
		private IEventRaiser saveButtonClickedEvent;
		private TVFFileHandler tvfFileHandlerMock;
		private TargetColor targetColorMock;
		private Ink inkMock;

		/// <summary>
		/// CreateMock makes strict mocks, so any call that was not recorded makes the test fail
		/// during replay.
		/// </summary>
		[SetUp]
		public void Setup() {
			mocks = new MockRepository();
			viewMock = mocks.CreateMock<ITarTolsView>();
			tarTolsModelMock = mocks.CreateMock<TarTolsModel>();
			showerMock = mocks.CreateMock<ITargetShower>();
			inkWellsUtilityMock = mocks.CreateMock<PnlPressInkWellsUtility>();
			tvfHandlerMock = mocks.CreateMock<ITVFHandlerContainer>();
			jobContainerLoaderMock = mocks.CreateMock<IJobContainerLoader>();
			ats2IniReaderMock = mocks.CreateMock<ATS2IniFileReader>();
			tarTolDetailsControllerFactoryMock = mocks.CreateMock<ITarTolDetailsControllerFactory>();
			editableTarTolDeterminerMock = mocks.CreateMock<IEditableTargetDeterminer>();
			editableTargetsRulesMock = mocks.CreateMock<IEditableTargetsRules>();
			measurementConditionHolderMock = mocks.CreateMock<ICurrentMeasurementConditionHolder>();

			tarTolDetailsControllerMock = mocks.CreateMock<ITarTolDetailsController>();
			tarTolDataTabbedControlMock = mocks.CreateMock<ITabbedControl>();
			wideToleranceViewFrontMock = mocks.CreateMock<IWideToleranceView>();
			wideToleranceViewBackMock = mocks.CreateMock<IWideToleranceView>();
			inkWellsInterfaceFrontMock = mocks.CreateMock<InkWellsInterface>();
			inkWellsInterfaceBackMock = mocks.CreateMock<InkWellsInterface>();
			colorContainerMock1 = mocks.CreateMock<IColorContainer>();
			colorContainerMock2 = mocks.CreateMock<IColorContainer>();
			colorContainerMock3 = mocks.CreateMock<IColorContainer>();
			colorBarSegmentMock = mocks.CreateMock<ColorBar.ColorBarSegment>();
			inkWellsInterfaceMock = mocks.CreateMock<InkWellsInterface>();
			paperTargetColorMock = mocks.CreateMock<TargetColor>();
			paperColorDataMock = mocks.CreateMock<ColorData>();
			validPrintContrastMock = mocks.CreateMock<IValidPrintContrast>();
			targetInkMock = mocks.CreateMock<TargetInk>();
			targetGrayBalanceMock = mocks.CreateMock<TargetGrayBalance>();
			targetOverprintMock = mocks.CreateMock<TargetOverprint>();
			target3ColorOverprintMock = mocks.CreateMock<Target3ColorOverprint>();
			targetPaperMock = mocks.CreateMock<TargetPaper>();
			targetMock = mocks.CreateMock<Target>();
			tvfFileHandlerMock = mocks.CreateMock<TVFFileHandler>();
			// These are plain empty arrays, not mocks. The ink well expectations pass them through
			// unchanged, so the view must receive these exact objects.
			pressColorContainerTopMock = new IColorContainer[0];
			pressColorContainerBottomMock = new IColorContainer[0];
			targetColorMock = mocks.CreateMock<TargetColor>();
			inkMock = mocks.CreateMock<Ink>();
		}



		/// <summary>
		/// Constructing the controller for a single-sided job must make only the calls in
		/// expect_Constructor(false). Teardown does the checking.
		/// </summary>
		[Test]
		public void test_constructor() {
			expect_Constructor(false);
			PrepareToPlay();
			createInstance();
		}

		[Test]
		public void test_constructor_perfectingJob() {
			expect_Constructor(true);
			PrepareToPlay();
			createInstance();
			mocks.VerifyAll();
		}

		/// <summary>
		/// Raising the front view's ValueUpdated event must call WideToleranceFactorModified on the
		/// model exactly once.
		/// </summary>
		[Test]
		public void test_wideToleranceViewFrontValueUpdatedEvent() {
			expect_Constructor(false);
			tarTolsModelMock.WideToleranceFactorModified();
			PrepareToPlay();

			createInstance();
			wideToleranceViewFrontValueUpdatedEvent.Raise();
		}

		/// <summary>
		/// The back view's event is wired the same way as the front's. It is raised here on a
		/// perfecting job.
		/// </summary>
		[Test]
		public void test_wideToleranceViewBackValueUpdatedEvent() {
			expect_Constructor(true);
			tarTolsModelMock.WideToleranceFactorModified();
			PrepareToPlay();

			createInstance();
			wideToleranceViewBackValueUpdatedEvent.Raise();
		}

		/// <summary>
		/// LastCall.Throw makes the recorded model call throw. The handler must catch the exception
		/// and pass that same object to PopupErrorMessageBox. If the exception escaped Raise, the
		/// test would fail.
		/// </summary>
		[Test]
		public void test_wideToleranceViewBackValueUpdatedEvent_UpdateWideToleranceFactors_throws() {
			expect_Constructor(true);
			tarTolsModelMock.WideToleranceFactorModified();
			Exception e = new Exception("Kaboom");
			LastCall.Throw(e);
			showerMock.PopupErrorMessageBox(e);
			PrepareToPlay();

			createInstance();
			wideToleranceViewBackValueUpdatedEvent.Raise();
		}

		/// <summary>
		/// The close button only closes the view and stores nothing.
		/// </summary>
		[Test]
		public void test_closeButtonClickedEvent() {
			expect_Constructor(true);
			viewMock.Close();
			PrepareToPlay();

			createInstance();
			closeButtonClickedEvent.Raise();
		}

		/// <summary>
		/// This event carries the changed target, which is stored on the model. Unlike the editor
		/// path, no refresh of the detail view follows.
		/// </summary>
		[Test]
		public void test_tarTolDetailsModifiedTargetEvent() {
			expect_Constructor(true);
			expect_UpdateTarget(targetInkMock);

			PrepareToPlay();

			createInstance();
			tarTolDetailsModifiedSelectedTargetEvent.Raise(targetInkMock);
		}

		/// <summary>
		/// The modify flow reads the selected target and its TargetColor, gathers the editable
		/// lists, and lets TargetType choose the editor. For INK the editor gets two false flags
		/// and the seven arguments shown. DialogResult.OK leads to storing the target and then
		/// refreshing the details.
		/// </summary>
		[Test]
		public void test_tarTolDetailsModifyTargetEvent_targetType_INK() {
			expect_Constructor(true);
			Expect.Call(tarTolsModelMock.GetSelectedTarget()).Return(targetInkMock);
			Expect.Call(targetInkMock.TargetColor).Return(targetColorMock);
			expect_GetEditableTarTols(EStandardType.TECH);
			Expect.Call(targetInkMock.TargetType).Return(ETargetType.INK);
			Expect.Call(showerMock.PopupTargetInkEditor(targetInkMock, false, false, editableTargets, editableActionTolerances, editableControlTolerances, measurementConditions)).Return(DialogResult.OK);
			expect_UpdateTarget(targetInkMock);
			expect_UpdateDetailedView();
			PrepareToPlay();

			createInstance();
			tarTolDetailsModifyTargetEvent.Raise();
		}

		/// <summary>
		/// Modification is allowed. The colorimetric condition is read once and the densitometric
		/// condition twice, which yields the list {M1, M0} the editors receive. StandardType is
		/// read before each of the three determiner calls, and every call receives the given
		/// standard type.
		/// </summary>
		private void expect_GetEditableTarTols(EStandardType standardType) {
			// Modifying targets is allowed, and the editors get the job's measurement conditions.
			Expect.Call(editableTargetsRulesMock.AllowModifyTargets()).Return(true);
			Expect.Call(measurementConditionHolderMock.ColorimetricMeasurementCondition).Return(DeviceMeasurementCondition.M1);
			Expect.Call(measurementConditionHolderMock.DensitometricMeasurementCondition).Return(DeviceMeasurementCondition.M0).Repeat.Twice();
			Expect.Call(targetColorMock.StandardType).Return(standardType);
			Expect.Call(editableTarTolDeterminerMock.GetEditableTargets(standardType)).Return(editableTargets);
			Expect.Call(targetColorMock.StandardType).Return(standardType);
			Expect.Call(editableTarTolDeterminerMock.GetEditableActionTolerances(standardType)).Return(editableActionTolerances);
			Expect.Call(targetColorMock.StandardType).Return(standardType);
			Expect.Call(editableTarTolDeterminerMock.GetEditableControlTolerances(standardType)).Return(editableControlTolerances);
		}

		/// <summary>
		/// When storing the edited target throws, the error is shown and the detail view is still
		/// refreshed afterwards.
		/// </summary>
		[Test]
		public void test_tarTolDetailsModifyTargetEvent_StoreModifiedTarget_throws() {
			expect_Constructor(true);
			Expect.Call(tarTolsModelMock.GetSelectedTarget()).Return(targetInkMock);
			Expect.Call(targetInkMock.TargetColor).Return(targetColorMock);
			expect_GetEditableTarTols(EStandardType.G2_3);
			Expect.Call(targetInkMock.TargetType).Return(ETargetType.INK);
			Expect.Call(showerMock.PopupTargetInkEditor(targetInkMock, false, false, editableTargets, editableActionTolerances, editableControlTolerances, measurementConditions)).Return(DialogResult.OK);
			Exception e = new Exception("Blammo");
			tarTolsModelMock.StoreModifiedTarget(targetInkMock);
			LastCall.Throw(e);
			showerMock.PopupErrorMessageBox(e);
			expect_UpdateDetailedView();
			PrepareToPlay();

			createInstance();
			tarTolDetailsModifyTargetEvent.Raise();
		}

		/// <summary>
		/// When the editor itself throws, the error is shown, and nothing is stored or refreshed.
		/// </summary>
		[Test]
		public void test_tarTolDetailsModifyTargetEvent_PopupTargetInkEditor_throws() {
			expect_Constructor(true);
			Exception e = new Exception("Blammo");
			Expect.Call(tarTolsModelMock.GetSelectedTarget()).Return(targetInkMock);
			Expect.Call(targetInkMock.TargetColor).Return(targetColorMock);
			expect_GetEditableTarTols(EStandardType.OTHER);
			Expect.Call(targetInkMock.TargetType).Return(ETargetType.INK);
			Expect.Call(showerMock.PopupTargetInkEditor(targetInkMock, false, false, editableTargets, editableActionTolerances, editableControlTolerances, measurementConditions)).Throw(e);
			showerMock.PopupErrorMessageBox(e);

			PrepareToPlay();

			createInstance();
			tarTolDetailsModifyTargetEvent.Raise();
		}

		/// <summary>
		/// The gray balance editor takes no boolean flags, only the target, the three editable
		/// lists and the measurement conditions.
		/// </summary>
		[Test]
		public void test_tarTolDetailsModifyTargetEvent_targetType_GRAY_BALANCE() {
			expect_Constructor(true);
			Expect.Call(tarTolsModelMock.GetSelectedTarget()).Return(targetGrayBalanceMock);
			Expect.Call(targetGrayBalanceMock.TargetColor).Return(targetColorMock);
			expect_GetEditableTarTols(EStandardType.OTHER);
			Expect.Call(targetGrayBalanceMock.TargetType).Return(ETargetType.GRAY_BALANCE);
			Expect.Call(showerMock.PopupTargetGrayBalanceEditor(targetGrayBalanceMock, editableTargets, editableActionTolerances, editableControlTolerances, measurementConditions)).Return(DialogResult.OK);
			expect_UpdateTarget(targetGrayBalanceMock);
			expect_UpdateDetailedView();
			PrepareToPlay();

			createInstance();
			tarTolDetailsModifyTargetEvent.Raise();
		}

		/// <summary>
		/// The paper editor takes the same two false flags as the ink editor.
		/// </summary>
		[Test]
		public void test_tarTolDetailsModifyTargetEvent_targetType_PAPER() {
			expect_Constructor(true);
			Expect.Call(tarTolsModelMock.GetSelectedTarget()).Return(targetPaperMock);
			Expect.Call(targetPaperMock.TargetColor).Return(targetColorMock);
			expect_GetEditableTarTols(EStandardType.OTHER);
			Expect.Call(targetPaperMock.TargetType).Return(ETargetType.PAPER);
			Expect.Call(showerMock.PopupTargetPaperEditor(targetPaperMock, false, false, editableTargets, editableActionTolerances, editableControlTolerances, measurementConditions)).Return(DialogResult.OK);
			expect_UpdateTarget(targetPaperMock);
			expect_UpdateDetailedView();
			PrepareToPlay();

			createInstance();
			tarTolDetailsModifyTargetEvent.Raise();
		}

		/// <summary>
		/// A THREE_COLOR_OVERPRINT target goes to its own editor. That editor has no boolean flags,
		/// like the gray balance editor.
		/// </summary>
		[Test]
		public void test_tarTolDetailsModifyTargetEvent_targetType_THREE_COLOR_OVERPRINT() {
			expect_Constructor(true);
			Expect.Call(tarTolsModelMock.GetSelectedTarget()).Return(target3ColorOverprintMock);
			Expect.Call(target3ColorOverprintMock.TargetColor).Return(targetColorMock);
			expect_GetEditableTarTols(EStandardType.OTHER);
			Expect.Call(target3ColorOverprintMock.TargetType).Return(ETargetType.THREE_COLOR_OVERPRINT);
			Expect.Call(showerMock.PopupTarget3ColorOverprintEditor(target3ColorOverprintMock, editableTargets, editableActionTolerances, editableControlTolerances, measurementConditions)).Return(DialogResult.OK);
			expect_UpdateTarget(target3ColorOverprintMock);
			expect_UpdateDetailedView();
			PrepareToPlay();

			createInstance();
			tarTolDetailsModifyTargetEvent.Raise();
		}

		/// <summary>
		/// ETargetType.OVERPRINT is the two-color case and opens PopupTargetOverprintEditor.
		/// </summary>
		[Test]
		public void test_tarTolDetailsModifyTargetEvent_targetType_TWO_COLOR_OVERPRINT() {
			expect_Constructor(true);
			Expect.Call(tarTolsModelMock.GetSelectedTarget()).Return(targetOverprintMock);
			Expect.Call(targetOverprintMock.TargetColor).Return(targetColorMock);
			expect_GetEditableTarTols(EStandardType.OTHER);
			Expect.Call(targetOverprintMock.TargetType).Return(ETargetType.OVERPRINT);
			Expect.Call(showerMock.PopupTargetOverprintEditor(targetOverprintMock, editableTargets, editableActionTolerances, editableControlTolerances, measurementConditions)).Return(DialogResult.OK);
			expect_UpdateTarget(targetOverprintMock);
			expect_UpdateDetailedView();
			PrepareToPlay();

			createInstance();
			tarTolDetailsModifyTargetEvent.Raise();
		}

		/// <summary>
		/// DialogResult.Cancel ends the flow after the editor closes, without storing or
		/// refreshing.
		/// </summary>
		[Test]
		public void test_tarTolDetailsModifyTargetEvent_userCancelsModification() {
			expect_Constructor(true);
			Expect.Call(tarTolsModelMock.GetSelectedTarget()).Return(targetInkMock);
			Expect.Call(targetInkMock.TargetColor).Return(targetColorMock);
			expect_GetEditableTarTols(EStandardType.OTHER);
			Expect.Call(targetInkMock.TargetType).Return(ETargetType.INK);
			Expect.Call(showerMock.PopupTargetInkEditor(targetInkMock, false, false, editableTargets, editableActionTolerances, editableControlTolerances, measurementConditions)).Return(DialogResult.Cancel);
			PrepareToPlay();

			createInstance();
			tarTolDetailsModifyTargetEvent.Raise();
		}


		/// <summary>
		/// Ink well 4 on the bottom row, with 30 patches. With an offset of 0 the color bar segment
		/// starts at patch 4 - 0 + 1 = 5. Since there are patches, patch 0 is selected.
		/// </summary>
		[Test]
		public void test_inkWellClickedEvent() {
			expect_Constructor(false);
			String colorName = "Red";
			String colorGroupName = "My Colors";

			expect_onInkWellSelectedEvent(colorName, colorGroupName, 4, false, 30);

			PrepareToPlay();

			createInstance();
			inkWellClickedEvent.Raise(4, colorName, colorGroupName, false);
		}

		/// <summary>
		/// LastCall here refers to SetColorNameAndColorGroupName, the final call recorded by the
		/// helper. So the failure happens at the last step of the selection, and the error box must
		/// show that exception.
		/// </summary>
		[Test]
		public void test_test_inkWellClickedEvent_error() {
			expect_Constructor(false);
			String colorName = "Bad Color";
			String colorGroupName = "My Colors";

			expect_onInkWellSelectedEvent(colorName, colorGroupName, 4, false, 30);
			Exception e = new Exception("something bad happened");
			LastCall.Throw(e);

			showerMock.PopupErrorMessageBox(e);
			PrepareToPlay();

			createInstance();
			inkWellClickedEvent.Raise(4, colorName, colorGroupName, false);
		}

		/// <summary>
		/// Selecting patch 23 sets the model's selected index to 23, enables the target details and
		/// reloads the details controller.
		/// </summary>
		[Test]
		public void test_patchSelectedEvent() {
			expect_Constructor(false);
			expect_onPatchSelectedEvent(23);
			PrepareToPlay();

			createInstance();
			patchSelectedEvent.Raise(23);
		}

		/// <summary>
		/// LastCall is LoadTarTolDetails, the final call of expect_UpdateDetailedView. Its
		/// exception must be caught and shown.
		/// </summary>
		[Test]
		public void test_patchSelectedEvent_error() {
			expect_Constructor(false);
			expect_onPatchSelectedEvent(23);
			Exception e = new Exception("Oh No");
			LastCall.Throw(e);

			showerMock.PopupErrorMessageBox(e);
			PrepareToPlay();

			createInstance();
			patchSelectedEvent.Raise(23);
		}

		/// <summary>
		/// With no top containers, LoadFirstInkWell stops after asking for them: no name, start
		/// number or selection is requested. This expectation is separate from the constructor's
		/// call to the same method.
		/// </summary>
		[Test]
		public void test_LoadFirstInkwell_noInkwells() {
			expect_Constructor(true);

			Expect.Call(inkWellsUtilityMock.GetPressIColorContainerTop()).Return(new IColorContainer[0]);
			PrepareToPlay();

			TarTolsController controller = createInstance();
			controller.LoadFirstInkWell();
		}

		/// <summary>
		/// The start ink well number 2 and the first container's name and group drive a top-row
		/// selection. A count of 0 patches means no patch is selected and the details stay
		/// disabled.
		/// </summary>
		[Test]
		public void test_LoadFirstInkwell_hasInkWells_noPatchesInColorBar() {
			expect_Constructor(true);

			Expect.Call(inkWellsUtilityMock.GetPressIColorContainerTop()).Return(new IColorContainer[] { colorContainerMock1, colorContainerMock2, colorContainerMock3 });

			String colorName = "some color Name";
			String colorGroupName = "some color group";

			Expect.Call(colorContainerMock1.GetColorName()).Return(colorName);
			Expect.Call(colorContainerMock1.GetColorGroupName()).Return(colorGroupName);
			Expect.Call(inkWellsUtilityMock.GetPressStartInkWellNumTop()).Return(2);
			expect_onInkWellSelectedEvent(colorName, colorGroupName, 2,true, 0);

			PrepareToPlay();

			TarTolsController controller = createInstance();
			controller.LoadFirstInkWell();
		}

		/// <summary>
		/// Same as above, but with 30 patches, so patch 0 is selected and the details are loaded.
		/// </summary>
		[Test]
		public void test_LoadFirstInkwell_hasInkWells() {
			expect_Constructor(true);
			Expect.Call(inkWellsUtilityMock.GetPressIColorContainerTop()).Return(new IColorContainer[] { colorContainerMock1, colorContainerMock2, colorContainerMock3 });
			
			String colorName = "some color Name";
			String colorGroupName = "some color group";

			Expect.Call(colorContainerMock1.GetColorName()).Return(colorName);
			Expect.Call(colorContainerMock1.GetColorGroupName()).Return(colorGroupName);
			Expect.Call(inkWellsUtilityMock.GetPressStartInkWellNumTop()).Return(2);
			expect_onInkWellSelectedEvent(colorName, colorGroupName, 2, true, 30);

			PrepareToPlay();

			TarTolsController controller = createInstance();
			controller.LoadFirstInkWell();
		}

		/// <summary>
		/// Saving always stores all modified targets and wide tolerances, then checks the TVF
		/// setting, then closes. When TVF is off no side flags are read.
		/// </summary>
		[Test]
		public void test_saveButtonClickedEvent_tvf_disabled() {
			expect_Constructor(true);
			tarTolsModelMock.StoreAllModifiedTargetsAndModifiedWideTolerances();
			expect_HandleTVF(false, true, true, true);
			viewMock.Close();
			PrepareToPlay();

			createInstance();
			saveButtonClickedEvent.Raise();
		}

		/// <summary>
		/// The front side was modified and is the current side, so the front is handled directly
		/// without reloading any side.
		/// </summary>
		[Test]
		public void test_saveButtonClickedEvent_tvf_enabled_frontModified_jobIsFront() {
			expect_Constructor(true);
			tarTolsModelMock.StoreAllModifiedTargetsAndModifiedWideTolerances();
			expect_HandleTVF(true, true, false, true);
			viewMock.Close();
			PrepareToPlay();

			createInstance();
			saveButtonClickedEvent.Raise();
		}

		/// <summary>
		/// The front was modified while the back is loaded, so the front is loaded, handled, and
		/// the back is loaded again.
		/// </summary>
		[Test]
		public void test_saveButtonClickedEvent_tvf_enabled_frontModified_jobIsBack() {
			expect_Constructor(true);
			tarTolsModelMock.StoreAllModifiedTargetsAndModifiedWideTolerances();
			expect_HandleTVF(true, true, false, false);
			viewMock.Close();
			PrepareToPlay();

			createInstance();
			saveButtonClickedEvent.Raise();
		}

		/// <summary>
		/// The back was modified and is current, so Handle is called with false and no side is
		/// reloaded.
		/// </summary>
		[Test]
		public void test_saveButtonClickedEvent_tvf_enabled_backModified_jobIsBack() {
			expect_Constructor(true);
			tarTolsModelMock.StoreAllModifiedTargetsAndModifiedWideTolerances();
			expect_HandleTVF(true, false, true, false);
			viewMock.Close();
			PrepareToPlay();

			createInstance();
			saveButtonClickedEvent.Raise();
		}

		/// <summary>
		/// The back was modified while the front is current, so the back is loaded temporarily and
		/// the front is restored afterwards.
		/// </summary>
		[Test]
		public void test_saveButtonClickedEvent_tvf_enabled_backModified_jobIsFront() {
			expect_Constructor(true);
			tarTolsModelMock.StoreAllModifiedTargetsAndModifiedWideTolerances();
			expect_HandleTVF(true, false, true, true);
			viewMock.Close();
			PrepareToPlay();

			createInstance();
			saveButtonClickedEvent.Raise();
		}

		/// <summary>
		/// Both sides were modified. Each side gets its own GetTVFFileHandler and Handle call, and
		/// only the back needs a side switch.
		/// </summary>
		[Test]
		public void test_saveButtonClickedEvent_tvf_enabled_frontModified_backModified_jobIsFront() {
			expect_Constructor(true);
			tarTolsModelMock.StoreAllModifiedTargetsAndModifiedWideTolerances();
			expect_HandleTVF(true, true, true, true);
			viewMock.Close();
			PrepareToPlay();

			createInstance();
			saveButtonClickedEvent.Raise();
		}

		/// <summary>
		/// Both sides were modified with the back current, so only the front handling switches
		/// sides.
		/// </summary>
		[Test]
		public void test_saveButtonClickedEvent_tvf_enabled_frontModified_backModified_jobIsBack() {
			expect_Constructor(true);
			tarTolsModelMock.StoreAllModifiedTargetsAndModifiedWideTolerances();
			expect_HandleTVF(true, true, true, false);
			viewMock.Close();
			PrepareToPlay();

			createInstance();
			saveButtonClickedEvent.Raise();
		}

		/// <summary>
		/// When storing throws, the error is shown, the TVF setting is never read, and the view
		/// still closes.
		/// </summary>
		[Test]
		public void test_saveButtonClickedEvent_storeAll_throws() {
			expect_Constructor(true);
			Exception expectedException = new Exception("database problem");
			tarTolsModelMock.StoreAllModifiedTargetsAndModifiedWideTolerances();
			LastCall.Throw(expectedException);
			showerMock.PopupErrorMessageBox(expectedException);
			viewMock.Close();
			PrepareToPlay();

			createInstance();
			saveButtonClickedEvent.Raise();
		}

		/// <summary>
		/// The recorded expectations are identical to the storeAll_throws test.
		/// </summary>
		[Test]
		public void test_saveButtonClickedEvent_storeAll_throws_updateToolbar_throws() {
			expect_Constructor(true);
			Exception expectedException = new Exception("database problem");
			tarTolsModelMock.StoreAllModifiedTargetsAndModifiedWideTolerances();
			LastCall.Throw(expectedException);
			showerMock.PopupErrorMessageBox(expectedException);
			viewMock.Close();
			PrepareToPlay();

			createInstance();
			saveButtonClickedEvent.Raise();
		}

		/// <summary>
		/// When reading the TVF setting throws, nothing else is read from the model, the error is
		/// shown, and the view still closes.
		/// </summary>
		[Test]
		public void test_saveButtonClickedEvent_handleTVF_throws() {
			expect_Constructor(true);
			Exception expectedException = new Exception("boom");
			tarTolsModelMock.StoreAllModifiedTargetsAndModifiedWideTolerances();
			Expect.Call(ats2IniReaderMock.GetIsTVFOnAfterScan()).Throw(expectedException);
			showerMock.PopupErrorMessageBox(expectedException);
			viewMock.Close();
			PrepareToPlay();

			createInstance();
			saveButtonClickedEvent.Raise();
		}

		/// <summary>
		/// The argument order must match the controller's constructor. Every dependency is a mock
		/// from the shared repository.
		/// </summary>
		private TarTolsController createInstance() {
			return new TarTolsController(viewMock, tarTolsModelMock, showerMock, inkWellsUtilityMock, tvfHandlerMock, jobContainerLoaderMock, ats2IniReaderMock, tarTolDetailsControllerFactoryMock, editableTarTolDeterminerMock,
				editableTargetsRulesMock, measurementConditionHolderMock);
		}

		/// <summary>
		/// When TVF is enabled, the model's front and back modified flags and SheetFront are each
		/// read once. Each modified side gets a handler, and Handle's second argument says whether
		/// it is the front. If that side is not the loaded one, it is loaded first with false and
		/// the original side is reloaded with true. For example, front modified with the back
		/// loaded gives LoadSideOfPerfectingPress(true,false), then Handle(SaveTarTols,true), then
		/// LoadSideOfPerfectingPress(false,true).
		/// </summary>
		private void expect_HandleTVF(bool tvfEnabled, bool frontModified, bool backModified, bool currentSheetSideIsFront) {
			Expect.Call(ats2IniReaderMock.GetIsTVFOnAfterScan()).Return(tvfEnabled);
			if (tvfEnabled) {
				Expect.Call(tarTolsModelMock.HasFrontSideTarTolsBeenModified).Return(frontModified);
				Expect.Call(tarTolsModelMock.HasBackSideTarTolsBeenModified).Return(backModified);
				Expect.Call(tarTolsModelMock.SheetFront).Return(currentSheetSideIsFront);
				if (frontModified) {
					Expect.Call(tvfHandlerMock.GetTVFFileHandler()).Return(tvfFileHandlerMock);
					if (currentSheetSideIsFront) {
						Expect.Call(tvfFileHandlerMock.Handle(ETVFStartActivity.SaveTarTols, true)).Return(true);
					} else {
						jobContainerLoaderMock.LoadSideOfPerfectingPress(true, false);
						Expect.Call(tvfFileHandlerMock.Handle(ETVFStartActivity.SaveTarTols, true)).Return(true);
						jobContainerLoaderMock.LoadSideOfPerfectingPress(false, true);
					}
				}
				if (backModified) {
					Expect.Call(tvfHandlerMock.GetTVFFileHandler()).Return(tvfFileHandlerMock);
					if (!currentSheetSideIsFront) {
						Expect.Call(tvfFileHandlerMock.Handle(ETVFStartActivity.SaveTarTols, false)).Return(true);
					} else {
						jobContainerLoaderMock.LoadSideOfPerfectingPress(false, false);
						Expect.Call(tvfFileHandlerMock.Handle(ETVFStartActivity.SaveTarTols, false)).Return(true);
						jobContainerLoaderMock.LoadSideOfPerfectingPress(true, true);
					}
				}
			}
		}

		/// <summary>
		/// Records a full ink well selection. The model's start location is subtracted from the
		/// well number and 1 is added to get the first patch of the segment. The wells are
		/// unselected and the clicked one selected. Details are disabled, and the color bar is
		/// loaded with the paper's first ColorData and the model's illuminant, density status and
		/// calibration space. A patch count above zero also selects patch 0.
		/// </summary>
		private void expect_onInkWellSelectedEvent(string colorName, string colorGroupName, int inkWellNumber, bool isTop, int patchesInColorBar) {
			// Because the model returns 0 here, the segment's first patch is simply inkWellNumber
			// + 1.
			int CHARTER_INK_WELL_OFFSET = 0;

			Expect.Call(tarTolsModelMock.GetStartInkWellLocation(isTop)).Return(CHARTER_INK_WELL_OFFSET);
			// For example, well 4 gives 4 - 0 + 1 = 5, and well 2 gives 3.
			int colorBarStartPatchNumber = inkWellNumber - CHARTER_INK_WELL_OFFSET + 1;
			tarTolsModelMock.SetTargetSelectionSegment(colorBarStartPatchNumber, isTop);
			viewMock.UnSelectAllInkWells();
			viewMock.SelectInkWell(inkWellNumber, isTop);
			viewMock.TargetDetailsEnabled = false;
			Expect.Call(tarTolsModelMock.GetColorBarSegment()).Return(colorBarSegmentMock);
			Expect.Call(tarTolsModelMock.GetInkWells(isTop)).Return(inkWellsInterfaceMock);
			Expect.Call(tarTolsModelMock.GetPaperColor(isTop)).Return(paperTargetColorMock);
			Expect.Call(paperTargetColorMock.ColorDataList).Return(new List<ColorData> { paperColorDataMock });
			Expect.Call(tarTolsModelMock.GetEIllumOBS()).Return(EIllumObs.D50_2);
			Expect.Call(tarTolsModelMock.GetEDensityStatus()).Return(EDensityStatus.StatusE);
			Expect.Call(tarTolsModelMock.GetCalSpaceType()).Return(ECalSpaceType.XRGA);
			viewMock.LoadColorBar(colorBarSegmentMock, inkWellsInterfaceMock, paperColorDataMock, EIllumObs.D50_2, EDensityStatus.StatusE, ECalSpaceType.XRGA);
			Expect.Call(colorBarSegmentMock.Count).Return(patchesInColorBar);
			// With zero patches there is nothing to select, so the details stay disabled from the
			// step above.
			if (patchesInColorBar > 0) {
				expect_onPatchSelectedEvent(0);
				viewMock.SelectPatchInColorBar(0);
			}
			// Last, the well holds an ink (the top row is asked), so the tab gets its name and group.
			Expect.Call(inkWellsUtilityMock.InkWellInterfaceTop).Return(inkWellsInterfaceFrontMock);
			Expect.Call(inkWellsInterfaceFrontMock.GetInk(inkWellNumber)).Return(inkMock);
			viewMock.SetColorNameAndColorGroupName(colorName + " - " + colorGroupName);
		}

		/// <summary>
		/// A target update needs only a single store on the model, with no return value.
		/// </summary>
		private void expect_UpdateTarget(Target target) {
			tarTolsModelMock.StoreModifiedTarget(target);
		}

		/// <summary>
		/// Selecting a patch stores the index on the model, enables the details, and then reloads
		/// them through expect_UpdateDetailedView.
		/// </summary>
		private void expect_onPatchSelectedEvent(int patchIndex) {
			tarTolsModelMock.SetSelectedIndex(patchIndex);
			viewMock.TargetDetailsEnabled = true;
			expect_UpdateDetailedView();
		}

		/// <summary>
		/// The detail refresh always reads the currently selected target from the model, not the
		/// one just edited. It passes that target, the print contrast and the model's M1/M0
		/// conditions to the details controller.
		/// </summary>
		private void expect_UpdateDetailedView() {
			Expect.Call(tarTolsModelMock.GetSelectedTarget()).Return(targetMock);
			Expect.Call(tarTolsModelMock.GetValidPrintContrast()).Return(validPrintContrastMock);
			Expect.Call(tarTolsModelMock.ColorimetricMeasurementCondition).Return(DeviceMeasurementCondition.M1);
			Expect.Call(tarTolsModelMock.DensitometricMeasurementCondition).Return(DeviceMeasurementCondition.M0);
			tarTolDetailsControllerMock.LoadTarTolDetails(targetMock, validPrintContrastMock, DeviceMeasurementCondition.M1, DeviceMeasurementCondition.M0);
		}

		/// <summary>
		/// Construction order: the tabbed control from the view, then the details controller from
		/// the factory, then the wide tolerances, the ink wells, and finally the event wiring.
		/// </summary>
		private void expect_Constructor(bool isPerfectingJob) {
			Expect.Call(viewMock.PnlTarTolData).Return(tarTolDataTabbedControlMock);
			Expect.Call(tarTolDetailsControllerFactoryMock.createTarTolDetailsController(tarTolDataTabbedControlMock)).Return(tarTolDetailsControllerMock);

			expect_InitWideTolerances(isPerfectingJob);

			expect_LoadInkWells(isPerfectingJob);

			expect_InitializeEvents();
		}

		/// <summary>
		/// Each "+= null" records a subscription, and IgnoreArguments accepts whatever handler the
		/// controller attaches. eImportG7Tolerances must be subscribed, but no raiser is kept for
		/// it, so no test raises it.
		/// </summary>
		private void expect_InitializeEvents() {
			tarTolDetailsControllerMock.eModifyTarget += null;
			tarTolDetailsModifyTargetEvent = LastCall.IgnoreArguments().GetEventRaiser();

			tarTolDetailsControllerMock.eImportG7Tolerances += null;
			LastCall.IgnoreArguments();

			tarTolDetailsControllerMock.eModifiedSelectedTarget += null;
			tarTolDetailsModifiedSelectedTargetEvent = LastCall.IgnoreArguments().GetEventRaiser();

			viewMock.eInkWellClicked += null;
			inkWellClickedEvent = LastCall.IgnoreArguments().GetEventRaiser();

			viewMock.ePatchSelected += null;
			patchSelectedEvent = LastCall.IgnoreArguments().GetEventRaiser();

			viewMock.CloseButtonClicked += null;
			closeButtonClickedEvent = LastCall.IgnoreArguments().GetEventRaiser();

			viewMock.SaveButtonClicked += null;
			saveButtonClickedEvent = LastCall.IgnoreArguments().GetEventRaiser();
		}

		/// <summary>
		/// The front wells are always fetched. The back wells are fetched and parsed only on a
		/// perfecting job; otherwise null is passed in their place. The start numbers 5 and 4 and
		/// the two arrays must reach the view's LoadInkWells unchanged.
		/// </summary>
		private void expect_LoadInkWells(bool perfectingJob) {
			Expect.Call(tarTolsModelMock.GetInkWells(true)).Return(inkWellsInterfaceFrontMock);
			Expect.Call(tarTolsModelMock.IsPerfectingJob()).Return(perfectingJob);

			if (perfectingJob) {
				Expect.Call(tarTolsModelMock.GetInkWells(false)).Return(inkWellsInterfaceBackMock);
				inkWellsUtilityMock.ParsePressAndInkWells(inkWellsInterfaceFrontMock, 
					inkWellsInterfaceBackMock);
			} else {
				inkWellsUtilityMock.ParsePressAndInkWells(inkWellsInterfaceFrontMock, null);
			}
			viewMock.TargetDetailsEnabled = false;
			Expect.Call(inkWellsUtilityMock.GetPressStartInkWellNumTop()).Return(5);
			Expect.Call(inkWellsUtilityMock.GetPressIColorContainerTop()).Return(pressColorContainerTopMock);
			Expect.Call(inkWellsUtilityMock.GetPressStartInkWellNumBottom()).Return(4);
			Expect.Call(inkWellsUtilityMock.GetPressIColorContainerBottom()).Return(pressColorContainerBottomMock);
			viewMock.LoadInkWells(5, pressColorContainerTopMock, 4, pressColorContainerBottomMock);
		}

		/// <summary>
		/// Both views are always fetched and labelled "front" and "back", even on a single-sided
		/// job. IsPerfectingJob is asked twice here and once in expect_LoadInkWells, so three times
		/// during construction.
		/// </summary>
		private void expect_InitWideTolerances(bool perfectingJob) {
			Expect.Call(tarTolsModelMock.IsPerfectingJob()).Return(perfectingJob);
			viewMock.SetBackWideToleranceVisible(perfectingJob);
			Expect.Call(viewMock.GetWideToleranceViewFront()).Return(wideToleranceViewFrontMock);
			wideToleranceViewFrontMock.SetWideToleranceLabelBasedOnBackAndFront("front");
			Expect.Call(viewMock.GetWideToleranceViewBack()).Return(wideToleranceViewBackMock);
			wideToleranceViewBackMock.SetWideToleranceLabelBasedOnBackAndFront("back");
			tarTolsModelMock.InitWideTolerances(wideToleranceViewFrontMock, wideToleranceViewBackMock);

			wideToleranceViewFrontMock.ValueUpdated += null;
			wideToleranceViewFrontValueUpdatedEvent = LastCall.IgnoreArguments().GetEventRaiser();

			wideToleranceViewBackMock.ValueUpdated += null;
			wideToleranceViewBackValueUpdatedEvent = LastCall.IgnoreArguments().GetEventRaiser();

			// Wide tolerances are displayed; the back one only on a perfecting job.
			Expect.Call(tarTolsModelMock.DisplayWideTolerances).Return(true);
			wideToleranceViewFrontMock.Visible = true;
			Expect.Call(tarTolsModelMock.IsPerfectingJob()).Return(perfectingJob);
			wideToleranceViewBackMock.Visible = perfectingJob;
		}

		/// <summary>
		/// After ReplayAll, calls on the mocks are checked against the recorded expectations
		/// instead of being recorded themselves.
		/// </summary>
		private void PrepareToPlay() {
			mocks.ReplayAll();
		}

		/// <summary>
		/// VerifyAll fails the test if any recorded call was never made. Most tests rely on this as
		/// their only check.
		/// </summary>
		[TearDown]
		public void Teardown() {
			mocks.VerifyAll();
		}
	}
}
