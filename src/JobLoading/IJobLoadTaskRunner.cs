/*
 * Receives a job load event as a task provider plus a message for when loading is blocked.
 */
namespace ATSII.JobLoading
{
	public interface IJobLoadTaskRunner
	{
		void OnJobLoadEvent(JobLoadTaskProvider jobLoadTaskProvider, string strBlockedMessage);
	}
}
