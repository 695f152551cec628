/*
 * Wraps a message and a task delegate in a new JobLoadTask, returned as IJobLoadTask.
 */
using GenericGUI;

namespace ATSII.JobLoading
{
    public class JobLoadTaskFactory : IJobLoadTaskFactory
    {
        public IJobLoadTask Create(string strMessage, GenericLongTask.GenericLongTaskDelegate longTaskBlock)
        {
            return new JobLoadTask(strMessage, longTaskBlock);
        }
    }
}
