/*
 * Job actions driven by a job definition: load new, open, run again, close, or close and delete.
 */
using ATSII.JobLoading;

namespace ATSII.PELTETIX
{
	public interface ISolrerexActions
	{
		void LoadNewJob(IJobDefinition jobDefinition, string path);
		void OpenJob(IJobDefinition jobDefinition);
		void LoadRunAgainJob(IJobDefinition jobDefinition);
		void CloseJob();
		void CloseAndDeleteJob();
	}
}
