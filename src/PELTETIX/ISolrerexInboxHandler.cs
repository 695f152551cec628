/*
 * Handles an inbox file by path and exposes an event carrying a task provider and a message.
 */
using ATSII.JobLoading;
using AlraLio.Utility;

namespace ATSII.PELTETIX
{
	public interface ISolrerexInboxHandler
	{
		void HandleFile(string fullPath);
		event GenericEventWithTwoArgumentsHandler<JobLoadTaskProvider, string> JobLoadEvent;
	}
}
