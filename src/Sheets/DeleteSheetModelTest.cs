/*
 * NUnit tests for DeleteSheetModel that drive it through hand-written subclasses of SheetsTracker
 * and IteratorLoaderController plus a listener stub. The tracker and controller mocks both write a
 * tag into one shared Queue, so each test can dequeue the tags and check the order in which the
 * model called the two collaborators. Other mocks record flags, counts and sheet numbers for the
 * assertions. SetUp builds a fresh queue, mocks and model for each test and registers begin and
 * end listeners, and every test checks that each of them fired exactly once.
 */
using ATSIICore;
using ATSIICore.Jobs;
using ATSIICore.Sheets;
using NUnit.Framework;
using System;
using System.Collections;
using System.Collections.Generic;
using AlraLio.Utility;
using Rhino.Mocks;

namespace ATSII.Sheets
{
    [TestFixture]
    public class DeleteSheetModelTest
    {
        /// <summary>
        /// Shared by the tracker and controller mocks; the order of its tags is the order of the
        /// model's calls across both.
        /// </summary>
        Queue _theQueue;
        SheetsTrackerMock m_sheetsTrackerMock;
        IteratorLoaderControllerMock m_sheetsController;
        SheetDeletedListenerMock recognitionHolderMock;
        DeleteSheetModel m_model;
        /// <summary>
        /// Returned by the controller mock's GetCurrentElement; its IsEmptyResult decides whether
        /// the model sees the current sheet as empty.
        /// </summary>
        IsEmptyObjectMock isEmptyObjectMock;

        /// <summary>
        /// Counts of begin and end notifications, reset in SetUp so each test starts from zero.
        /// </summary>
        private int m_beginCalled;
        private int m_endCalled;

        [SetUp]
        public void SetUp()
        {
            _theQueue = new Queue();
            m_sheetsTrackerMock = new SheetsTrackerMock(_theQueue);
            m_sheetsController = new IteratorLoaderControllerMock(_theQueue);
            recognitionHolderMock = new SheetDeletedListenerMock();
            isEmptyObjectMock = new IsEmptyObjectMock();
            // Non-empty by default, so only the test that sets it to true exercises the
            // empty-sheet path.
            isEmptyObjectMock.IsEmptyResult = false;
            m_sheetsController.GetCurrentElementResult = isEmptyObjectMock;
            // No ZoneControl measurement processor here, which the model allows.
            m_model = new DeleteSheetModel(m_sheetsController, m_sheetsTrackerMock, recognitionHolderMock, null);

            m_beginCalled = 0;
            m_endCalled = 0;
            m_model.AddDeleteSheetBeginListener(new GenericEventHandler(Model_DeleteSheetBegin));
            m_model.AddDeleteSheetEndListener(new GenericEventHandler(Model_DeleteSheetEnd));
        }

        [TearDown]
        public void TearDown()
        {
            // New delegates built from the same method and target compare equal, so these removals
            // detach the listeners added in SetUp.
            m_model.RemoveDeleteSheetBeginListener(new GenericEventHandler(Model_DeleteSheetBegin));
            m_model.RemoveDeleteSheetEndListener(new GenericEventHandler(Model_DeleteSheetEnd));
        }

        [Test]
        public void TestDeleteSheetDeleteSuccess()
        {
            m_sheetsController.DeleteCurrentElementSuccess = true;
            m_sheetsController.NumberOfElements = 10;
            m_sheetsController.StartIndex = 0;

            // Sheet 5 of 10 from start index 0: the first two tags must show the tracker update
            // before the controller delete.
            m_model.DeleteSheet(5);

            Assert.AreEqual("UpdateTarTolsWrapperForSheetDeletedCalled", _theQueue.Dequeue());
            Assert.AreEqual("SheetsControllerDeleteCurrentElementCalled", _theQueue.Dequeue());

            // A successful delete of a non-empty sheet removes the number from the tracker and
            // tells the listener once, with the number passed in.
            Assert.IsTrue(m_sheetsTrackerMock.DeleteSheetNumberCalled);            
            Assert.AreEqual(1, recognitionHolderMock.OnSheetDeletedCalled);
            Assert.AreEqual(1, recognitionHolderMock.SheetDeletedNumber.Count);
            Assert.AreEqual(5, recognitionHolderMock.SheetDeletedNumber[0]);

            AssertBeginAndEndFired();
        }

        [Test]
        public void TestDeleteSheetDeleteSuccessSheetEmpty()
        {
            m_sheetsController.DeleteCurrentElementSuccess = true;
            m_sheetsController.NumberOfElements = 10;
            m_sheetsController.StartIndex = 0;
            // The current element now reports empty.
            isEmptyObjectMock.IsEmptyResult = true;            

            m_model.DeleteSheet(5);
            Assert.AreEqual("UpdateTarTolsWrapperForSheetDeletedCalled", _theQueue.Dequeue());
            Assert.AreEqual("SheetsControllerDeleteCurrentElementCalled", _theQueue.Dequeue());

            // For an empty sheet the tracker's DeleteSheetNumber is skipped, yet the listener
            // still hears of sheet 5.
            Assert.IsFalse(m_sheetsTrackerMock.DeleteSheetNumberCalled);
            Assert.AreEqual(1, recognitionHolderMock.OnSheetDeletedCalled);
            Assert.AreEqual(1, recognitionHolderMock.SheetDeletedNumber.Count);
            Assert.AreEqual(5, recognitionHolderMock.SheetDeletedNumber[0]);

            AssertBeginAndEndFired();
        }

        [Test]
        public void TestDeleteSheetDeleteFailed()
        {
            m_sheetsController.DeleteCurrentElementSuccess = false;
            m_sheetsController.NumberOfElements = 10;
            m_sheetsController.StartIndex = 0;

            m_model.DeleteSheet(5);

            Assert.AreEqual("UpdateTarTolsWrapperForSheetDeletedCalled", _theQueue.Dequeue());
            Assert.AreEqual("SheetsControllerDeleteCurrentElementCalled", _theQueue.Dequeue());

            // When the controller delete fails, neither the tracker removal nor the listener runs,
            // but begin and end still fire once each.
            Assert.IsFalse(m_sheetsTrackerMock.DeleteSheetNumberCalled);
            Assert.AreEqual(0, recognitionHolderMock.OnSheetDeletedCalled);

            AssertBeginAndEndFired();
        }

        [Test]
        public void TestDeleteLastSheet()
        {
            m_sheetsController.DeleteCurrentElementSuccess = true;
            m_sheetsController.NumberOfElements = 10;
            m_sheetsController.StartIndex = 0;
            // This value is overwritten when the model calls LoadLast, which sets it to
            // NumberOfElements - 1 = 9.
            m_sheetsController.GetCurrentIndexRet = 5;
            m_model.DeleteLastSheet();

            Assert.AreEqual("LoadLast", _theQueue.Dequeue());
            Assert.AreEqual("UpdateTarTolsWrapperForSheetDeletedCalled", _theQueue.Dequeue());
            Assert.AreEqual("SheetsControllerDeleteCurrentElementCalled", _theQueue.Dequeue());

            Assert.IsTrue(m_sheetsTrackerMock.DeleteSheetNumberCalled);
            Assert.AreEqual(1, recognitionHolderMock.OnSheetDeletedCalled);
            Assert.AreEqual(1, recognitionHolderMock.SheetDeletedNumber.Count);
            // With start index 0 and current index 9 after LoadLast, the reported sheet number is
            // 10, one more than the index.
            Assert.AreEqual(10, recognitionHolderMock.SheetDeletedNumber[0]);

            AssertBeginAndEndFired();
        }

        private void Model_DeleteSheetBegin()
        {
            m_beginCalled++;
        }

        private void Model_DeleteSheetEnd()
        {
            m_endCalled++;
        }

        private void AssertBeginAndEndFired()
        {
            Assert.AreEqual(1, m_beginCalled);
            Assert.AreEqual(1, m_endCalled);
        }

        [Test]
        public void TestDeleteAllSheets()
        {
            m_sheetsController.DeleteCurrentElementSuccess = true;
            m_sheetsController.NumberOfElements = 5;
            // StartIndex keeps its default of 0, and the mock's element count stays at 5
            // throughout, since deletes never lower it.
            m_model.DeleteAllSheets();

            Assert.AreEqual("LoadLast", _theQueue.Dequeue());
            // After a single LoadLast, each of the five deletes must queue the tracker update
            // before the controller delete.
            for (int i = 0; i < 5; ++i)
            {
                Assert.AreEqual("UpdateTarTolsWrapperForSheetDeletedCalled", _theQueue.Dequeue());
                Assert.AreEqual("SheetsControllerDeleteCurrentElementCalled", _theQueue.Dequeue());
            }
            Assert.IsTrue(m_sheetsTrackerMock.DeleteSheetNumberCalled);
            Assert.AreEqual(5, recognitionHolderMock.OnSheetDeletedCalled);
            Assert.AreEqual(5, recognitionHolderMock.SheetDeletedNumber.Count);
            // Numbers arrive from the last sheet to the first: 5, 4, 3, 2, 1.
            Assert.AreEqual(5, recognitionHolderMock.SheetDeletedNumber[0]);
            Assert.AreEqual(4, recognitionHolderMock.SheetDeletedNumber[1]);
            Assert.AreEqual(3, recognitionHolderMock.SheetDeletedNumber[2]);
            Assert.AreEqual(2, recognitionHolderMock.SheetDeletedNumber[3]);
            Assert.AreEqual(1, recognitionHolderMock.SheetDeletedNumber[4]);
            AssertBeginAndEndFired();
        }

        #region Stub classes

        /// <summary>
        /// Records a call count and every notified sheet number in call order.
        /// </summary>
        private class SheetDeletedListenerMock : ISheetDeletedListener
        {
            public List<int> SheetDeletedNumber;
            public int OnSheetDeletedCalled;

            public SheetDeletedListenerMock()           
            {
                SheetDeletedNumber = new List<int>();
            }

            public void OnSheetDeleted(int sheetNumber)
            {
                OnSheetDeletedCalled++;
                SheetDeletedNumber.Add(sheetNumber);
            }
        }

        public class SheetsTrackerMock : SheetsTracker
        {
            private readonly Queue m_queue;
            public bool DeleteSheetNumberCalled;

            public SheetsTrackerMock(Queue queue)
            {
                m_queue = queue;
            }

            /// <summary>
            /// Only queues a tag; the base class's work is not run.
            /// </summary>
            public override void UpdateTarTolsWrapperForSheetDeleted(int iSheetNumber)
            {
                m_queue.Enqueue("UpdateTarTolsWrapperForSheetDeletedCalled");
            }

            /// <summary>
            /// Sets a flag only; neither argument is recorded or checked.
            /// </summary>
            public override void DeleteSheetNumber(int iSheetNumber, bool bUpdateSheetNumbers)
            {
                DeleteSheetNumberCalled = true;
            }
        }

        public class IteratorLoaderControllerMock : IteratorLoaderController
        {
            private readonly Queue m_queue;
            public int GetCurrentIndexRet;
            public int NumberOfElements;
            public int StartIndex;
            public bool DeleteCurrentElementSuccess;
            public IIsEmptyObject GetCurrentElementResult;

            public IteratorLoaderControllerMock(Queue queue)
            {
                m_queue = queue;
            }

            public override int GetCurrentIndex()
            {
                return GetCurrentIndexRet;
            }

            public override int GetNumberOfElement()
            {
                return NumberOfElements;
            }

            public override int GetStartIndex()
            {
                return StartIndex;
            }

            /// <summary>
            /// Mimics moving to the last element by setting the current index to NumberOfElements -
            /// 1, so 10 gives 9, then queues a tag.
            /// </summary>
            public override bool LoadLast()
            {
                GetCurrentIndexRet = NumberOfElements - 1;
                m_queue.Enqueue("LoadLast");
                return true;
            }

            /// <summary>
            /// Queues a tag and returns the configured outcome; the element count and current index
            /// are left unchanged.
            /// </summary>
            public override bool DeleteCurrentElement()
            {
                m_queue.Enqueue("SheetsControllerDeleteCurrentElementCalled");
                return DeleteCurrentElementSuccess;
            }

            public override IIsEmptyObject GetCurrentElement()
            {
                return GetCurrentElementResult;
            }
        }
        
        /// <summary>
        /// Stub whose emptiness is fixed by the test through IsEmptyResult.
        /// </summary>
        public class IsEmptyObjectMock : IIsEmptyObject
        {
            public bool IsEmptyResult;
            public bool IsEmpty()
            {
                return IsEmptyResult;
            }
        }

        #endregion
    }
}
