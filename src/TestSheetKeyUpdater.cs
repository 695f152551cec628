/*
 * Tests for SheetKeyUpdater.UpdateSheet, which refreshes zone averages over the sheet's
 * printed-zone range and then writes the sheet through ISheetsDataSource. The two tests differ
 * only in IsSheetFront, which picks the side ID from GetSheetSideIDs, and in the values passed
 * through.
 */
using ATSIICore.Jobs;
using ATSIICore.Sheets;

using NUnit.Framework;

using Rhino.Mocks;

using AlraLio.ColorEnumerations;
using AlraLio.Utility.Rhino;

namespace ATSII
{
    [TestFixture]
    public class TestSheetKeyUpdater : MockTestClass
    {
        #region Setup
        private SheetKeyUpdater m_target;
        private IZoneAveragesUpdater m_zoneAveragesUpdater;
        private ISheetsDataSource m_sheetsDataSource;
        private Job m_job;
        private Sheet m_sheet;

        protected override void SetupImpl()
        {
            m_zoneAveragesUpdater = Mocks.CreateMock<IZoneAveragesUpdater>();
            m_sheetsDataSource = Mocks.CreateMock<ISheetsDataSource>();
            m_job = Mocks.CreateMock<Job>();
            m_sheet = Mocks.CreateMock<Sheet>();
            m_target = new SheetKeyUpdater();
        }
        #endregion
        
        [Test]
        public void UpdatesTheFrontSheet()
        {
            int[] sheetSideIDs = new[] { 99,45 };
            // The min and max printed zones go straight into UpdateZoneAverages after SetSheet,
            // here 100 and 250.
            Expect.Call(m_sheet.GetMinPrintedZone()).Return(100);
            Expect.Call(m_sheet.GetMaxPrintedZone()).Return(250);
            m_zoneAveragesUpdater.SetSheet(m_sheet);
            m_zoneAveragesUpdater.UpdateZoneAverages(100, 250);
            Expect.Call(m_job.GetJobID()).Return(20);
            Expect.Call(m_job.IsSheetFront()).Return(true);
            // The front side takes element 0 of { 99, 45 }, so side ID 99 is expected below.
            Expect.Call(m_job.GetSheetSideIDs()).Return(sheetSideIDs);
            Expect.Call(m_job.GetCalibrationSpaceType()).Return(ECalSpaceType.LabA);
            // The last int argument is one more than the value passed to UpdateSheet, so 186
            // becomes 187. The job ID and calibration space type are passed through unchanged.
            m_sheetsDataSource.UpdateSheetOnKeysOnOffStatusChange(20, 99, m_sheet, 187, ECalSpaceType.LabA);

            ReplayAndVerify(() => m_target.UpdateSheet(m_zoneAveragesUpdater, m_sheetsDataSource, m_job, m_sheet, 186));
        }

        [Test]
        public void UpdatesTheBackSheet()
        {
            int[] sheetSideIDs = new[] { 99, 45 };
            Expect.Call(m_sheet.GetMinPrintedZone()).Return(101);
            Expect.Call(m_sheet.GetMaxPrintedZone()).Return(251);
            m_zoneAveragesUpdater.SetSheet(m_sheet);
            m_zoneAveragesUpdater.UpdateZoneAverages(101, 251);
            Expect.Call(m_job.GetJobID()).Return(20);
            // The back side takes element 1, giving 45, and the 41 passed in becomes 42.
            Expect.Call(m_job.IsSheetFront()).Return(false);
            Expect.Call(m_job.GetSheetSideIDs()).Return(sheetSideIDs);
            Expect.Call(m_job.GetCalibrationSpaceType()).Return(ECalSpaceType.Cmyk);
            m_sheetsDataSource.UpdateSheetOnKeysOnOffStatusChange(20, 45, m_sheet, 42, ECalSpaceType.Cmyk);

            ReplayAndVerify(() => m_target.UpdateSheet(m_zoneAveragesUpdater, m_sheetsDataSource, m_job, m_sheet, 41));
        }
    }
}
