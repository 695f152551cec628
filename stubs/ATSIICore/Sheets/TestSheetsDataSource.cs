using System;
using System.IO;
using System.Linq;
using ATSIICore.Database;
using ATSIICore.Jobs;
using NUnit.Framework;
using Rhino.Mocks;

namespace ATSIICore.Sheets
{
    /// <summary>
    /// A job side's measured sheets are kept apart from the other side's and other jobs', come
    /// back in number order, and close up when one is deleted.
    /// </summary>
    [TestFixture]
    public class TestSheetsDataSource
    {
        private DataStore m_savedStore;
        private string m_folder;

        [SetUp]
        public void SetUp()
        {
            m_savedStore = DataStore.Current;
            m_folder = Path.Combine(Path.GetTempPath(), "TestSheets" + Guid.NewGuid().ToString("N"));
            DataStore.Current = new DataStore(m_folder);
        }

        [TearDown]
        public void TearDown()
        {
            DataStore.Current = m_savedStore;
            if (Directory.Exists(m_folder))
            {
                Directory.Delete(m_folder, true);
            }
        }

        [Test]
        public void DeletingASheetRenumbersTheLaterOnesOfItsSideOnly()
        {
            MockRepository mocks = new MockRepository();
            IJobInfo job = mocks.DynamicMock<IJobInfo>();
            IJobSheetSide front = mocks.DynamicMock<IJobSheetSide>();
            IJobSheetSide back = mocks.DynamicMock<IJobSheetSide>();
            SetupResult.For(job.GetJobID()).Return(7);
            SetupResult.For(front.IsSheetFront()).Return(true);
            SetupResult.For(back.IsSheetFront()).Return(false);
            mocks.ReplayAll();

            SheetsDataSource sheets = new SheetsDataSource();
            foreach (int number in new[] { 3, 1, 2 })
            {
                sheets.AddSheet(job, front, new Sheet { SheetMemo = "front " + number }, number);
            }
            sheets.AddSheet(job, back, new Sheet { SheetMemo = "back 3" }, 3);

            sheets.DeleteSheet(job, front, 2, true);
            // Read from the file, as a restarted program would; the sides of a job that gives no
            // side ids are 2 x its id and the next.
            DataStore.Current = new DataStore(m_folder);
            CollectionAssert.AreEqual(new[] { "front 1", "front 3" }, sheets.LoadSheets(7, 14).Select(s => s.SheetMemo).ToArray());
            CollectionAssert.AreEqual(new[] { "back 3" }, sheets.LoadSheets(7, 15).Select(s => s.SheetMemo).ToArray());
            Assert.AreEqual(3, DataStore.Current.GetTable(SheetsDataSource.SHEETS_TABLE).FindBy("Memo", "back 3").GetInt("Number"));
        }
    }
}
