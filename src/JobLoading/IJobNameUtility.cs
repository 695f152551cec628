/*
 * Returns a formatted version of the given job name.
 */
namespace ATSII.JobLoading
{
	public interface IJobNameUtility
	{
		string FormatJobName(string jobName);
	}
}
