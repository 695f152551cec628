/*
 * Refreshes a sheet's zone averages and then reports a keys on/off change to the sheets data
 * source.
 */
using ATSIICore.Jobs;
using ATSIICore.Sheets;

namespace ATSII
{
    public class SheetKeyUpdater : ISheetKeyUpdater
    {
        public void UpdateSheet(IZoneAveragesUpdater zoneAveragesUpdater, ISheetsDataSource sheetsDataSource, Job job, Sheet sheet,
            int iSheetIndex)
        {
            //Important to call setSheet on the Updater before UpdateZoneAverages
            zoneAveragesUpdater.SetSheet(sheet);
            // Averages are recomputed only for the zone range from the sheet's minimum to its
            // maximum printed zone.
            zoneAveragesUpdater.UpdateZoneAverages(sheet.GetMinPrintedZone(), sheet.GetMaxPrintedZone());

            // The side ID is element 0 for the front and element 1 for the back. The index is sent
            // as iSheetIndex + 1, so an index of 0 arrives as 1.
            sheetsDataSource.UpdateSheetOnKeysOnOffStatusChange(job.GetJobID(),
                job.GetSheetSideIDs()[job.IsSheetFront() ? 0 : 1], sheet, iSheetIndex + 1, job.GetCalibrationSpaceType());
        }
    }
}
