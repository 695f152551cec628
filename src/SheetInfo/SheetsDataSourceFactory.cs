using ATSIICore.Sheets;

namespace ATSII.SheetInfo
{
	/// <summary>
	/// Makes the data source the job's sheets are stored in.
	/// </summary>
	public class SheetsDataSourceFactory
	{
		public virtual ISheetsDataSource CreateSheetsDataSource()
		{
			return new SheetsDataSource();
		}
	}
}
