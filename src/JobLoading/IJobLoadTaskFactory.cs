/*
 * Wraps a message and a long task block into a job load task.
 */
using GenericGUI;

namespace ATSII.JobLoading
{
	public interface IJobLoadTaskFactory
	{
		IJobLoadTask Create(string strMessage, GenericLongTask.GenericLongTaskDelegate longTaskBlock);
	}
}
