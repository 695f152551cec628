/*
 * Unit tests that pin down how the Capricorn misalignment detection model answers from its two
 * mocked collaborators. The message given to the constructor must come back unchanged, and
 * DeleteSheet is a plain flag. DisableDetection and the disable message both depend on the current
 * sheet state read from the state-mode mock. The DisableDetection tests show that the property is
 * the inverse of a per-state verify-alignment job setting: make-ready has its own setting, and
 * every other state uses the production setting. Each test records expectations on strict
 * CreateMock mocks and then runs the calls under test inside ReplayAndVerify, so any call that was
 * not recorded fails.
 */
using ATSIICore.Sheets;
using NUnit.Framework;
using Rhino.Mocks;
using AlraLio.Utility.Rhino;

namespace ATSII.Measurement.Capricorn
{
    [TestFixture]
    public class TestCapricornMisAlignmentDetectionModel : MockTestClass
    {
        /// <summary>
        /// The real model under test; only its collaborators are mocked, so the property logic runs
        /// for real.
        /// </summary>
        private CapricornMisAlignmentDetectionModel instance;
        /// <summary>
        /// Holds two verify-alignment flags, one for production and one for make-ready, which
        /// DisableDetection reads and writes in negated form.
        /// </summary>
        private ATSIICore.Jobs.IMeasurementAlignmentDetectionSettings jobSettingsMock;
        /// <summary>
        /// Supplies the current sheet state; the tests expect exactly one read of it per
        /// DisableDetection get or set and per disable-message request.
        /// </summary>
        private IJobCurrentSheetStateMode currentSheetStateModeMock;        

        protected override void SetupImpl()
        {
            jobSettingsMock = Mocks.CreateMock<ATSIICore.Jobs.IMeasurementAlignmentDetectionSettings>();
            currentSheetStateModeMock = Mocks.CreateMock<IJobCurrentSheetStateMode>();
            // The message string passed here is what GetDetailedErrorMessage is expected to return
            // unchanged, without calling either mock.
            instance = new CapricornMisAlignmentDetectionModel(jobSettingsMock, currentSheetStateModeMock, @"Some Message");            
        }

        [Test]
        public void test_GetDetailedErrorMessage()
        {
            Assert.AreEqual(@"Some Message", instance.GetDetailedErrorMessage());
        }

        [Test]
        public void test_DeleteSheet()
        {
            // A new model starts with DeleteSheet false; the toggles check that the flag stores
            // exactly what was assigned, without consulting any mock.
            Assert.IsFalse(instance.DeleteSheet);
            instance.DeleteSheet = true;
            Assert.IsTrue(instance.DeleteSheet);
            instance.DeleteSheet = false;
            Assert.IsFalse(instance.DeleteSheet);            
        }         

        [Test]
        public void test_DisableDetectionProductionMode()
        {
            #region -------- expects -----------
            // Each DisableDetection get reads the sheet state once and then the production flag
            // once. A verify flag of false means detection is disabled, so the first get must
            // return true.
            Expect.Call(currentSheetStateModeMock.CurrentSheetStateMode).Return(ESheetState.PRODUCTION);  // first time - mock call
            Expect.Call(jobSettingsMock.VerifyAlignmentInProductionMode).Return(false);                   // inner mock call

            Expect.Call(currentSheetStateModeMock.CurrentSheetStateMode).Return(ESheetState.PRODUCTION);  // second time - mock call
            Expect.Call(jobSettingsMock.VerifyAlignmentInProductionMode).Return(true);                    // inner mock call

            Expect.Call(currentSheetStateModeMock.CurrentSheetStateMode).Return(ESheetState.PRODUCTION);  // third time - mock call
            // Setting DisableDetection to true is expected to store the negation, false, into the
            // production verify flag; setting it to false then stores true.
            jobSettingsMock.VerifyAlignmentInProductionMode = false;                                       // inner mock call

            Expect.Call(currentSheetStateModeMock.CurrentSheetStateMode).Return(ESheetState.PRODUCTION);  // fourth time - mock call
            jobSettingsMock.VerifyAlignmentInProductionMode = true;                                        // inner mock call
            #endregion -------------------------

            // The four calls must line up with the four recorded state reads and setting accesses;
            // an extra access to either mock, or one left out, fails the test.
            ReplayAndVerify(() =>
                {
                    Assert.IsTrue(instance.DisableDetection);                                            // main call 1
                    Assert.IsFalse(instance.DisableDetection);                                           // main call 2
                    instance.DisableDetection = true;                                                    // main call 3
                    instance.DisableDetection = false;                                                   // main call 4                
                });
        }

        [Test]
        public void test_DisableDetectionMakeReadyMode()
        {
            #region -------- expects -----------
            // Same pattern as production, but in MAKE_READY the model must use
            // VerifyAlignmentInMakeReadyMode and never touch the production flag.
            Expect.Call(currentSheetStateModeMock.CurrentSheetStateMode).Return(ESheetState.MAKE_READY);  // first time - mock call
            Expect.Call(jobSettingsMock.VerifyAlignmentInMakeReadyMode).Return(false);                    // inner mock call

            Expect.Call(currentSheetStateModeMock.CurrentSheetStateMode).Return(ESheetState.MAKE_READY);  // second time - mock call
            Expect.Call(jobSettingsMock.VerifyAlignmentInMakeReadyMode).Return(true);                     // inner mock call

            Expect.Call(currentSheetStateModeMock.CurrentSheetStateMode).Return(ESheetState.MAKE_READY);  // third time - mock call
            jobSettingsMock.VerifyAlignmentInMakeReadyMode = false;                                        // inner mock call

            Expect.Call(currentSheetStateModeMock.CurrentSheetStateMode).Return(ESheetState.MAKE_READY);  // fourth time - mock call
            jobSettingsMock.VerifyAlignmentInMakeReadyMode = true;                                         // inner mock call
            #endregion -------------------------

            ReplayAndVerify(() =>
                {
                    Assert.IsTrue(instance.DisableDetection);                                               // main call 1
                    Assert.IsFalse(instance.DisableDetection);                                              // main call 2
                    instance.DisableDetection = true;                                                       // main call 3
                    instance.DisableDetection = false;                                                      // main call 4                
                });
        }

        [Test]
        public void test_DisableDetectionOtherModes()
        {
            #region -------- expects -----------
            // UNKNOWN and PROOFING both fall back to the production verify flag; they are mixed
            // here to show that neither state has its own setting.
            Expect.Call(currentSheetStateModeMock.CurrentSheetStateMode).Return(ESheetState.UNKNOWN);  // first time - mock call
            Expect.Call(jobSettingsMock.VerifyAlignmentInProductionMode).Return(false);                // inner mock call

            Expect.Call(currentSheetStateModeMock.CurrentSheetStateMode).Return(ESheetState.PROOFING);// second time - mock call
            Expect.Call(jobSettingsMock.VerifyAlignmentInProductionMode).Return(true);                 // inner mock call

            Expect.Call(currentSheetStateModeMock.CurrentSheetStateMode).Return(ESheetState.UNKNOWN);  // third time - mock call
            jobSettingsMock.VerifyAlignmentInProductionMode = false;                                   // inner mock call

            Expect.Call(currentSheetStateModeMock.CurrentSheetStateMode).Return(ESheetState.PROOFING); // fourth time - mock call
            jobSettingsMock.VerifyAlignmentInProductionMode = true;                                    // inner mock call
            #endregion -------------------------

            ReplayAndVerify(() =>
                {
                    Assert.IsTrue(instance.DisableDetection);                                            // main call 1
                    Assert.IsFalse(instance.DisableDetection);                                           // main call 2
                    instance.DisableDetection = true;                                                    // main call 3
                    instance.DisableDetection = false;                                                   // main call 4                
                });
        }

        [Test]
        public void test_GetDisableMisAlignmentDetectionMessageProduction()
        {
            #region -------- expects -----------
            // Only the sheet state is read for the message and no job setting is consulted; in
            // PRODUCTION the generic job-wide text comes back.
            Expect.Call(currentSheetStateModeMock.CurrentSheetStateMode).Return(ESheetState.PRODUCTION);  // first time - mock call            
            #endregion -------------------------

            ReplayAndVerify(() =>
                {
                    Assert.AreEqual(@"Don't warn me again for this job.", instance.GetDisableMisAlignmentDetectionMessage());               // main call                 
                });

        }

        [Test]
        public void test_GetDisableMisAlignmentDetectionMessageMakeReady()
        {
            #region -------- expects -----------
            Expect.Call(currentSheetStateModeMock.CurrentSheetStateMode).Return(ESheetState.MAKE_READY);  // first time - mock call            
            #endregion -------------------------

            ReplayAndVerify(() =>
                {
                    // MAKE_READY is the one state whose text mentions MakeReady mode, matching the
                    // make-ready-specific setting that DisableDetection changes in that state.
                    Assert.AreEqual(@"Don't warn me again while in MakeReady mode for this job.", instance.GetDisableMisAlignmentDetectionMessage());               // main call                 
                });

        }

        [Test]
        public void test_GetDisableMisAlignmentDetectionMessageOthers()
        {
            #region -------- expects -----------
            // Any state other than MAKE_READY, here UNKNOWN and then PROOFING, gets the same
            // generic text as production, one state read per call.
            Expect.Call(currentSheetStateModeMock.CurrentSheetStateMode).Return(ESheetState.UNKNOWN);  // first time - mock call  
            Expect.Call(currentSheetStateModeMock.CurrentSheetStateMode).Return(ESheetState.PROOFING);  // second time - mock call               
            #endregion -------------------------

            ReplayAndVerify(() =>
                {
                    Assert.AreEqual(@"Don't warn me again for this job.", instance.GetDisableMisAlignmentDetectionMessage());               // main call 1
                    Assert.AreEqual(@"Don't warn me again for this job.", instance.GetDisableMisAlignmentDetectionMessage());               // main call 2 
                });
        }     
    }
}
