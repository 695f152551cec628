using ATSIICore.Sheets;

namespace ATSII.SheetInfo
{
    /// <summary>
    /// Makes the sheets tracker, on a data source of its own from the factory given.
    /// </summary>
    public class SheetsTrackerFactory
    {
        public virtual SheetsTracker CreateSheetsTracker(SheetsDataSourceFactory sheetsDataSourceFactory)
        {
            return new SheetsTracker(sheetsDataSourceFactory.CreateSheetsDataSource());
        }
    }
}
