using ATSIICore.Sheets;

namespace ATSII.SheetInfo
{
	/// <summary>
	/// Makes the sheets tracker over a data source of the given factory.
	/// </summary>
	public class SheetsTrackerFactory
	{
		public virtual SheetsTracker CreateSheetsTracker(SheetsDataSourceFactory sheetsDataSourceFactory)
		{
			return new SheetsTracker(sheetsDataSourceFactory.CreateSheetsDataSource());
		}
	}
}
