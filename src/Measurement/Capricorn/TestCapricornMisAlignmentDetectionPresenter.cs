/*
 * Unit tests for the presenter that connects the misalignment detection model to its dialog view.
 * SetupImpl records what the presenter constructor is expected to do: copy the model's two message
 * texts onto the view and subscribe to the view's delete, keep, disable-detection and close
 * events. It then hands the construction to StoreConstructor. Each test fires one captured event
 * and checks that the presenter writes the user's choice back to the model and closes the view.
 */
using NUnit.Framework;
using Rhino.Mocks;
using Rhino.Mocks.Interfaces;
using AlraLio.Utility.Rhino;

namespace ATSII.Measurement.Capricorn
{
    [TestFixture]
    public class TestCapricornMisAlignmentDetectionPresenter : MockTestClass
    {
        private ICapricornMisAlignmentDetectionModel modelMock;
        private ICapricornMisAlignmentDetectionView viewMock;
        /// <summary>
        /// Event raisers captured from the recorded subscriptions; raising one invokes whatever
        /// handler the presenter attached, simulating a user action on the view.
        /// </summary>
        private IEventRaiser deleteSheetEventRaiser;
        private IEventRaiser keepSheetEventRaiser;
        private IEventRaiser disableDetectionEventRaiser;
        private IEventRaiser closeEventRaiser;

        protected override void SetupImpl()
        {
            modelMock = Mocks.CreateMock<ICapricornMisAlignmentDetectionModel>();
            viewMock = Mocks.CreateMock<ICapricornMisAlignmentDetectionView>();            

            // The presenter is expected to fetch each message from the model and assign it to the
            // matching view property.
            Expect.Call(modelMock.GetDetailedErrorMessage()).Return("You Fool!");
            viewMock.DetailedErrorMessage = @"You Fool!";

            Expect.Call(modelMock.GetDisableMisAlignmentDetectionMessage()).Return(@"Please don't bug me again jerks!");
            viewMock.DisableMisAlignmentDetectionMessage = @"Please don't bug me again jerks!";

            // Subscribing with null records an expected subscription. IgnoreArguments lets any
            // handler match, and GetEventRaiser returns the object used later to fire that event.
            viewMock.DeleteSheetEvent += null;
            deleteSheetEventRaiser = LastCall.IgnoreArguments().GetEventRaiser();

            viewMock.KeepSheetEvent += null;
            keepSheetEventRaiser = LastCall.IgnoreArguments().GetEventRaiser();

            viewMock.DisableMisAlignmentDetectionEvent += null;
            disableDetectionEventRaiser = LastCall.IgnoreArguments().GetEventRaiser();

            viewMock.CloseEvent += null;
            closeEventRaiser = LastCall.IgnoreArguments().GetEventRaiser();

            StoreConstructor(() =>
                {
                    new CapricornMisAlignmentDetectionPresenter(modelMock, viewMock);
                });
        }

        [Test]
        public void test_constructor()
        {
            // Replaying with no actions checks only the expectations recorded in setup.
            ReplayAndVerify(() => { });
        }

        [Test]
        public void test_userDeletesSheetEventDisableDetection()
        {
            #region -------- expects -----------            
            // Deleting marks the sheet for deletion, then copies the view's checkbox into the
            // model's DisableDetection, then closes the view.
            modelMock.DeleteSheet = true;
            Expect.Call(viewMock.DisableMisAlignmentDetectionChecked).Return(true);
            modelMock.DisableDetection = true;
            viewMock.Close();
            #endregion -------------------------

            ReplayAndVerify(() =>
                {
                    deleteSheetEventRaiser.Raise();
                });
        }

        [Test]
        public void test_userDeletesSheetEventKeepDetection()
        {
            #region -------- expects -----------            
            modelMock.DeleteSheet = true;
            Expect.Call(viewMock.DisableMisAlignmentDetectionChecked).Return(false);
            // An unchecked box is passed through as false, so the model's detection setting is
            // written on every delete, not only when disabling.
            modelMock.DisableDetection = false;
            viewMock.Close();
            #endregion -------------------------

            ReplayAndVerify(() =>
                {
                    deleteSheetEventRaiser.Raise();
                });
        }       

        [Test]
        public void test_userKeepsSheetEventDisableDetection()
        {
            #region -------- expects -----------            
            // Keeping follows the same sequence as deleting, except that DeleteSheet is set to
            // false.
            modelMock.DeleteSheet = false;
            Expect.Call(viewMock.DisableMisAlignmentDetectionChecked).Return(true);
            modelMock.DisableDetection = true;
            viewMock.Close();
            #endregion -------------------------

            ReplayAndVerify(() =>
                {
                    keepSheetEventRaiser.Raise();
                });
        }

        [Test]
        public void test_userKeepsSheetEventKeepDetection()
        {
            #region -------- expects -----------            
            modelMock.DeleteSheet = false;
            Expect.Call(viewMock.DisableMisAlignmentDetectionChecked).Return(false);
            modelMock.DisableDetection = false;
            viewMock.Close();
            #endregion -------------------------

            ReplayAndVerify(() =>
                {
                    keepSheetEventRaiser.Raise();
                });
        }            

        [Test]
        public void test_userChecksDisableDetectionEvent()
        {
            #region -------- expects -----------
            // Each disable-detection event reads the checkbox and writes back its negation. With
            // the recorded values, three raises move it from false to true, back to false, and to
            // true again.
            Expect.Call(viewMock.DisableMisAlignmentDetectionChecked).Return(false);
            viewMock.DisableMisAlignmentDetectionChecked = true;

            Expect.Call(viewMock.DisableMisAlignmentDetectionChecked).Return(true);
            viewMock.DisableMisAlignmentDetectionChecked = false;

            Expect.Call(viewMock.DisableMisAlignmentDetectionChecked).Return(false);
            viewMock.DisableMisAlignmentDetectionChecked = true;
            #endregion -------------------------

            ReplayAndVerify(() =>
                {
                    disableDetectionEventRaiser.Raise();
                    disableDetectionEventRaiser.Raise();
                    disableDetectionEventRaiser.Raise();                    
                });
        }

        [Test]
        public void test_closeEvent()
        {
            #region -------- expects -----------                        
            // Closing the dialog keeps the sheet and closes the view without reading the checkbox
            // or changing DisableDetection.
            modelMock.DeleteSheet = false;
            viewMock.Close();
            #endregion -------------------------

            ReplayAndVerify(() =>
            {
                closeEventRaiser.Raise();
            });
        }   
    }
}
