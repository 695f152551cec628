/*
 * Prepares logging for a scan of one sheet side of a job.
 */
namespace ATSII.Logger
{
	public interface ILogPreparer
	{
		void PrepareForScan(LogFileNamer logFileNamer, string strProjectName, string strJobName, int iSheetNumber, bool bSheetSide);
	}
}
