/*
 * A long task that also carries the message shown in the wait dialog, while the work itself is the
 * delegate passed to the base class.
 */
using GenericGUI;

namespace ATSII.JobLoading
{
    public class JobLoadTask : GenericLongTask, IJobLoadTask
    {
        private readonly string m_strMessage;

        public JobLoadTask(string strMessage, GenericLongTask.GenericLongTaskDelegate longTaskBlock) : base(longTaskBlock)
        {
            m_strMessage = strMessage;
        }

        public string Message
        {
            get { return m_strMessage; }
        }
    }
}
