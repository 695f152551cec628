/*
 * A long job loading task that also carries a message string.
 */
using GenericGUI;

namespace ATSII.JobLoading
{
	public interface IJobLoadTask : ILongTask
	{
		string Message { get; }
	}
}
