/*
 * Tests for ScannedSheetInfoController, driven by Rhino Mocks strict mocks of the view, the model,
 * the OK-sheet model, the Shower and the press tool options. Each test first records expectations:
 * the constructor's event subscriptions and view setup come from expect_Constructor, and any calls
 * a test needs for its scenario are added after that. PrepareToPlay then switches every mock to
 * replay, and createInstance builds the controller, which must make exactly the recorded calls.
 * The test fires view or model events through the captured IEventRaiser fields, and TearDown
 * verifies that every expectation was met. Expectations recorded after PrepareToPlay, or a
 * controller built before it, would fail the test.
 */
using ATSII.BottomToolBar.Data;
using ATSIICore.Sheets;
using ATSIICore.Util;
using GenericGUI;
using NUnit.Framework;
using Rhino.Mocks;
using Rhino.Mocks.Interfaces;
using System;


namespace ATSII.ScannedSheetInfo
{
    [TestFixture]
    public class TestScannedSheetInfoController
    {
        /// <summary>
        /// Owns every mock; SetUp recreates it so expectations never carry over between tests.
        /// </summary>
        MockRepository mocks;
        /// <summary>
        /// Controller under test, built by createInstance only after the mocks are in replay mode.
        /// </summary>
        public ScannedSheetInfoController m_instance;
        IScannedSheetInfoModel modelMock;
        ISettableOKSheetModel settableOKSheetModelMock;
        Shower showerMock;
        IPressToolOptions pressToolOptionsMock;
        /// <summary>
        /// Barcode passed to the constructor; expect_initView expects the same value to be written
        /// to the view's Barcode.
        /// </summary>
        readonly string m_barcode = "";
        public IScannedSheetInfoUI viewMock;
        /// <summary>
        /// Sheet number and creation time are passed to the constructor, and expect_initView
        /// expects them to be copied to the view.
        /// </summary>
        public int m_iSheetNumber = 55;
        public DateTime m_creationTime = new DateTime(2000, 1, 1, 1, 1, 1, DateTimeKind.Unspecified);
        /// <summary>
        /// Original memo given to the constructor; the memo and status tests compare the view's
        /// memo against this value to decide whether Save is enabled.
        /// </summary>
        readonly string m_sheetMemo = "";
        /// <summary>
        /// Never assigned, so tests that use it run with the enum's default value.
        /// </summary>
        public ESheetState m_eSheetState;
        /// <summary>
        /// Raisers captured in expect_addListeners; they stay null unless expect_Constructor runs
        /// first, so any test that raises an event must call it.
        /// </summary>
        IEventRaiser modelCloseEventListener;
        IEventRaiser viewSaveResultsEventListener;
        IEventRaiser viewViewScannedColorBarEventListener;
        IEventRaiser viewSheetStatusSelectedEventListener;
        IEventRaiser viewMemoTextModifiedEventListener;

        /// <summary>
        /// Strict mocks throw on any call that was not recorded, so the constructor and handlers
        /// are checked for extra calls as well as missing ones.
        /// </summary>
        [SetUp]
        public void SetUp()
        {
            mocks = new MockRepository();
            settableOKSheetModelMock = mocks.CreateMock<ISettableOKSheetModel>();
            modelMock = mocks.CreateMock<IScannedSheetInfoModel>();
            showerMock = mocks.CreateMock<Shower>();
            viewMock = mocks.CreateMock<IScannedSheetInfoUI>();
            pressToolOptionsMock = mocks.CreateMock<IPressToolOptions>();
        }

        [Test]
        public void test_constructor()
        {
            // With canUserSetOKSheet false, the OK-sheet button is expected to be disabled unless
            // the state is eOKSheet.
            expect_Constructor(m_eSheetState, canUserSetOKSheet: false);
            PrepareToPlay();
            createInstance(m_eSheetState);
        }

        [Test]
        public void test_constructor_sheetIsOKSheet()
        {
            // For eOKSheet the settable model is never asked, and the button is enabled.
            expect_Constructor(ESheetState.eOKSheet, canUserSetOKSheet: false);
            PrepareToPlay();
            createInstance(ESheetState.eOKSheet);
        }

        [Test]
        public void test_constructor_sheetIsNotTheOKSheet_okSheetNotSettable()
        {
            expect_Constructor(ESheetState.eNeitherOKNorReprint, canUserSetOKSheet: false);
            PrepareToPlay();
            createInstance(ESheetState.eNeitherOKNorReprint);
        }

        [Test]
        public void test_constructor_sheetIsNotTheOKSheet_okSheetIsSettable()
        {
            // The settable model reports true, so the controller is expected to enable the
            // OK-sheet button for a sheet that is not the OK sheet.
            expect_Constructor(ESheetState.eNeitherOKNorReprint, canUserSetOKSheet: true);
            PrepareToPlay();
            createInstance(ESheetState.eNeitherOKNorReprint);
        }

        [Test]
        public void testConstructorGood_SpectralJob()
        {
            expect_Constructor(m_eSheetState, true);
            PrepareToPlay();
            createInstance(m_eSheetState);
        }

        [Test]
        [ExpectedException(typeof(ArgumentNullException))]
        public void testConstructor_NullUI()
        {
            // Nothing is recorded before replay, so any call the constructor made on a mock would
            // throw a different exception; the argument check must therefore come before any mock
            // use.
            PrepareToPlay();
            new ScannedSheetInfoController(null, modelMock, m_eSheetState, m_iSheetNumber, m_creationTime, m_sheetMemo, showerMock, settableOKSheetModelMock, pressToolOptionsMock, m_barcode);
        }

        [Test]
        [ExpectedException(typeof(ArgumentNullException))]
        public void testConstructor_NullModel()
        {
            PrepareToPlay();
            new ScannedSheetInfoController(viewMock, null, m_eSheetState, m_iSheetNumber, m_creationTime, m_sheetMemo, showerMock, settableOKSheetModelMock, pressToolOptionsMock, m_barcode);
        }

        [Test]
        [ExpectedException(typeof(ArgumentNullException))]
        public void testConstructor_NullShower()
        {
            PrepareToPlay();
            new ScannedSheetInfoController(viewMock, modelMock, m_eSheetState, m_iSheetNumber, m_creationTime, m_sheetMemo, null, settableOKSheetModelMock, pressToolOptionsMock, m_barcode);
        }

        [Test]
        public void test_OnSaveResultsFromUserInterface()
        {
            // setup
            expect_Constructor(m_eSheetState, canUserSetOKSheet: false);
            // Save is expected to read the view's state and memo once each and store them on the
            // controller.
            Expect.Call(viewMock.ESheetState).Return(ESheetState.eReprint);
            Expect.Call(viewMock.SheetMemo).Return("Some Sheet memo information");
            PrepareToPlay();
            createInstance(m_eSheetState);

            // action
            viewSaveResultsEventListener.Raise();

            // verify
            Assert.AreEqual(ESheetState.eReprint, m_instance.ESheetState);
            Assert.AreEqual("Some Sheet memo information", m_instance.SheetMemo);
        }

        [Test]
        public void test_OnSaveResultsFromUserInterface_exception()
        {
            // setup
            expect_Constructor(m_eSheetState, canUserSetOKSheet: false);
            Exception exception = new Exception("Boom");
            // The state getter throws, and the test expects that exact exception to be passed to
            // PopupErrorMessageBox and not rethrown.
            Expect.Call(viewMock.ESheetState).Throw(exception);
            showerMock.PopupErrorMessageBox(exception);
            PrepareToPlay();
            createInstance(m_eSheetState);

            // action
            viewSaveResultsEventListener.Raise();
        }

        [Test]
        public void test_onSheetStatusSelectedFromView_stateChanged()
        {
            // setup
            expect_Constructor(ESheetState.eNeitherOKNorReprint, canUserSetOKSheet: false);
            // Picking a state that differs from the initial one only enables Save; the memo is not
            // expected to be read.
            viewMock.SaveEnabled = true;
            PrepareToPlay();
            createInstance(ESheetState.eNeitherOKNorReprint);

            // action
            viewSheetStatusSelectedEventListener.Raise(ESheetState.eReprint);
        }

        [Test]
        public void test_onSheetStatusSelectedFromView_stateDoesNotChange()
        {
            // setup
            // Must put your mock into the state for no Constructor to be done, because that was already
            // handled in the Constructor
            expect_Constructor(ESheetState.eNeitherOKNorReprint, canUserSetOKSheet: false);

            // Regardless of whether the Sheet status control changes, these two methods are always called:
            Expect.Call(viewMock.SheetMemo).Return("");
            // When the initial state is picked again, the controller reads the memo, finds it
            // equal to m_sheetMemo, and disables Save.
            viewMock.SaveEnabled = false;
            // must set the memo (original one is "") and the save mode to false.
            // Now setup is complete
            PrepareToPlay();
            createInstance(ESheetState.eNeitherOKNorReprint);

            // action
            viewSheetStatusSelectedEventListener.Raise(ESheetState.eNeitherOKNorReprint);
        }

        [Test]
        public void test_onSheetStatusSelectedFromView_stateChangedSeveralTimes()
        {
            // setup
            // In the Constructor:
            expect_Constructor(ESheetState.eNeitherOKNorReprint, canUserSetOKSheet: false);

            // Four selections: eReprint enables Save, eNeitherOKNorReprint (the initial state)
            // reads the memo and disables Save, and then eReprint and eOKSheet each enable it
            // again.
            viewMock.SaveEnabled = true;
            // call set to true when user selects a new state radio button 
            Expect.Call(viewMock.SheetMemo).Return("");
            viewMock.SaveEnabled = false;
            // calls in on user selects the old sheet state (the initial state) to set SaveEnable back to false

            viewMock.SaveEnabled = true;
            // Recording the same setter twice means two calls are expected; without an ordered
            // block, Rhino Mocks matches on counts, not sequence.
            viewMock.SaveEnabled = true;

            PrepareToPlay();
            createInstance(ESheetState.eNeitherOKNorReprint);

            // action
            viewSheetStatusSelectedEventListener.Raise(ESheetState.eReprint);
            // Returning to the initial state is the only selection that causes a memo read, which
            // matches the single SheetMemo expectation.
            viewSheetStatusSelectedEventListener.Raise(ESheetState.eNeitherOKNorReprint);
            viewSheetStatusSelectedEventListener.Raise(ESheetState.eReprint);
            viewSheetStatusSelectedEventListener.Raise(ESheetState.eOKSheet);
        }

        [Test]
        public void test_onMemoTextModifiedEvent()
        {
            // setup
            expect_Constructor(ESheetState.eNeitherOKNorReprint, canUserSetOKSheet : false);

            // when pressing save, the current state of the view controls
            Expect.Call(viewMock.ESheetState).Return(ESheetState.eNeitherOKNorReprint);
            // The first state and memo pair is read by the memo-modified handler; the memo differs
            // from the original, so Save is enabled.
            Expect.Call(viewMock.SheetMemo).Return("This is a memo");
            // Change the memo text in the view, expect the save button to become enabled
            viewMock.SaveEnabled = true;

            // The second state and memo pair is read when Save is pressed.
            Expect.Call(viewMock.ESheetState).Return(ESheetState.eNeitherOKNorReprint);
            Expect.Call(viewMock.SheetMemo).Return("This is a memo");
            PrepareToPlay();
            createInstance(ESheetState.eNeitherOKNorReprint);

            // action
            viewMemoTextModifiedEventListener.Raise();

            // Editing the memo only changes the Save button; the controller keeps the original
            // memo until the save event runs.
            Assert.AreEqual("", m_instance.SheetMemo);

            viewSaveResultsEventListener.Raise();

            // After save, the controller holds the values read from the view.
            Assert.AreEqual(ESheetState.eNeitherOKNorReprint, m_instance.ESheetState);
            Assert.AreEqual("This is a memo", m_instance.SheetMemo);
        }

        [Test]
        public void test_onMemoTextModifiedEvent_memoTextSameAsOriginal()
        {
            // setup
            expect_Constructor(ESheetState.eNeitherOKNorReprint, canUserSetOKSheet: false);

            // Both the state and the memo match their initial values, so the handler is expected
            // to disable Save.
            Expect.Call(viewMock.ESheetState).Return(ESheetState.eNeitherOKNorReprint);
            // If the memo is the same as it originally was, the save button should be disabled
            Expect.Call(viewMock.SheetMemo).Return("");
            viewMock.SaveEnabled = false;

            PrepareToPlay();
            createInstance(ESheetState.eNeitherOKNorReprint);

            // action
            viewMemoTextModifiedEventListener.Raise();
        }

        [Test]
        public void test_onMemoTextModifiedEvent_onSheetStatusSelectedFromView_multipleEvents()
        {
            // Setup
            expect_Constructor(ESheetState.eNeitherOKNorReprint, canUserSetOKSheet: false);

            // onSheetStatusSelectedFromView :: state changed
            //  Save button enabled
            viewMock.SaveEnabled = true;
            // Each property read returns its recorded values in recording order, and the number of
            // recorded calls must equal what the six events below cause in total.
            Expect.Call(viewMock.ESheetState).Return(ESheetState.eOKSheet);
            viewMock.SaveEnabled = true;

            // onMemoTextModifiedEvent : Set memo text to empty text, memo the same as it originally was -- so save button should be disabled
            Expect.Call(viewMock.SheetMemo).Return("");
            viewMock.SaveEnabled = false;

            // onSheetStatusSelectedFromView :: re-select the original state
            Expect.Call(viewMock.ESheetState).Return(ESheetState.eNeitherOKNorReprint);

            // onMemoTextModifiedEvent : Set memo text to not empty
            Expect.Call(viewMock.SheetMemo).Return("Now there is content");
            viewMock.SaveEnabled = true;
            viewMock.SaveEnabled = true;

            // Even if user selects all these states in the onSheetStatusSelectedFromView method, when the user hits
            // save, only the state and memo in the model will be updated with the current controls
            Expect.Call(viewMock.ESheetState).Return(ESheetState.eReprint);
            Expect.Call(viewMock.SheetMemo).Return("Now there is content");

            PrepareToPlay();
            createInstance(ESheetState.eNeitherOKNorReprint);

            // action
            viewSheetStatusSelectedEventListener.Raise(ESheetState.eOKSheet);
            viewMemoTextModifiedEventListener.Raise();
            viewSheetStatusSelectedEventListener.Raise(ESheetState.eNeitherOKNorReprint);
            viewMemoTextModifiedEventListener.Raise();
            viewSheetStatusSelectedEventListener.Raise(ESheetState.eReprint);
            viewSaveResultsEventListener.Raise();

            // verify
            Assert.AreEqual("Now there is content", m_instance.SheetMemo);
            Assert.AreEqual(ESheetState.eReprint, m_instance.ESheetState);

        }
        [Test]
        public void test_ViewScannedSheetEvent()
        {
            expect_Constructor(m_eSheetState, canUserSetOKSheet: false);
            // Showing the scanned colour bar hands the view and the Shower to the model's
            // diagnostic view, then clears ViewSelected.
            modelMock.LaunchDiagnosticView(viewMock, showerMock);
            viewMock.ViewSelected = false;

            PrepareToPlay();
            createInstance(m_eSheetState);
            viewViewScannedColorBarEventListener.Raise();
        }
        [Test]
        public void test_ViewScannedSheetEvent_Exception()
        {
            expect_Constructor(m_eSheetState, canUserSetOKSheet: false);
            Exception exception = new Exception("Boom while diagnosing");
            // LastCall.Throw makes the recorded diagnostic call throw; the error is expected to be
            // shown, and ViewSelected is still reset.
            modelMock.LaunchDiagnosticView(viewMock, showerMock); LastCall.Throw(exception);
            showerMock.PopupErrorMessageBox(exception);
            viewMock.ViewSelected = false;

            PrepareToPlay();
            createInstance(m_eSheetState);
            viewViewScannedColorBarEventListener.Raise();
        }

        [Test]
        public void test_closeRequestFromModel()
        {
            expect_Constructor(m_eSheetState, canUserSetOKSheet: false);
            // A close request from the model is expected to be forwarded as a single RequestClose
            // on the view.
            viewMock.RequestClose();

            PrepareToPlay();
            createInstance(m_eSheetState);
            modelCloseEventListener.Raise();
        }

        private void createInstance(ESheetState sheetState)
        {
            // Must run after PrepareToPlay, because the constructor's subscriptions and view
            // writes count against the recorded expectations.
            m_instance = new ScannedSheetInfoController(viewMock, modelMock, sheetState,
                m_iSheetNumber, m_creationTime, m_sheetMemo, showerMock, settableOKSheetModelMock, pressToolOptionsMock, m_barcode);
        }

        private void PrepareToPlay()
        {
            // Moves every mock from record to replay; calls made before this point define
            // expectations instead of running them.
            mocks.ReplayAll();
        }

        /// <summary>
        /// Records everything the constructor is expected to do: subscribe to five events and
        /// initialise the view.
        /// </summary>
        private void expect_Constructor(ESheetState sheetState, bool canUserSetOKSheet)
        {
            expect_addListeners();
            expect_initView(sheetState, canUserSetOKSheet);
        }
        private void expect_addListeners()
        {
            // Subscribing null in record mode records the subscription; IgnoreArguments accepts
            // any handler the controller attaches, and GetEventRaiser keeps a way to fire it.
            viewMock.SaveResultsEvent += null;
            viewSaveResultsEventListener = LastCall.IgnoreArguments().GetEventRaiser();

            viewMock.ViewScannedColorBarEvent += null;
            viewViewScannedColorBarEventListener = LastCall.IgnoreArguments().GetEventRaiser();

            viewMock.SheetStatusSelectedEvent += null;
            viewSheetStatusSelectedEventListener = LastCall.IgnoreArguments().GetEventRaiser();

            viewMock.ViewMemoTextModifiedEvent += null;
            viewMemoTextModifiedEventListener = LastCall.IgnoreArguments().GetEventRaiser();

            // The only model event subscribed to; raising it drives test_closeRequestFromModel.
            modelMock.eCloseRequest += null;
            modelCloseEventListener = LastCall.IgnoreArguments().GetEventRaiser();
        }
        private void expect_initView(ESheetState sheetState, bool canUserSetOKSheet)
        {
            // Save starts disabled because nothing has been edited yet.
            viewMock.SaveEnabled = false;   // className::constructor
            viewMock.CreationTime = m_creationTime;
            viewMock.ESheetState = sheetState;
            viewMock.SheetNumber = m_iSheetNumber;

            // bug 15688
            if (sheetState == ESheetState.eOKSheet)
            {
                // An existing OK sheet keeps the button enabled without consulting the settable
                // OK-sheet model.
                viewMock.OKSheetButtonEnabled = true;
            }
            else
            {
                // For any other state, the button mirrors CanUserSetOKSheet; e.g. true gives
                // OKSheetButtonEnabled = true, which
                // test_constructor_sheetIsNotTheOKSheet_okSheetIsSettable relies on.
                Expect.Call(settableOKSheetModelMock.CanUserSetOKSheet()).Return(canUserSetOKSheet);

                viewMock.OKSheetButtonEnabled = canUserSetOKSheet;
            }

            viewMock.SheetMemo = m_sheetMemo;

            viewMock.Barcode = m_barcode;
            // The model denies make-ready mode, so the view's make-ready button is expected to be
            // disabled.
            Expect.Call(modelMock.CanUserSetMakeReadyMode()).Return(false);
            viewMock.MakeReadyButtonEnabled = false;
            // Neither delete option is disabled, so the sheet can be deleted.
            Expect.Call(pressToolOptionsMock.DisableDeleteBarcodedSheets).Return(false);
            Expect.Call(pressToolOptionsMock.DisableDeleteSheetButton).Return(false);
            viewMock.DeleteSheetVisible = true;
        }

        [TearDown]
        public void TearDown()
        {
            // Fails the test if any recorded call did not occur, which catches handlers that skip
            // an expected view update.
            mocks.VerifyAll();
        }
    }
}
