using ATSIICore.Sheets;

namespace ATSII.SheetInfo
{
    /// <summary>
    /// Makes the data source of the jobs' measured sheets (the data store's sheets).
    /// </summary>
    public class SheetsDataSourceFactory
    {
        public virtual ISheetsDataSource CreateSheetsDataSource()
        {
            return new SheetsDataSource();
        }
    }
}
