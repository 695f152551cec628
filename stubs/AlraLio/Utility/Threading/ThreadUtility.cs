// Replacement for the maker's AlraLio.Utility.Threading.ThreadUtility, written from this program's calls.
using System.Threading;

namespace AlraLio.Utility.Threading
{
    public static class ThreadUtility
    {
        /// <summary>Starts a named background thread on the method.</summary>
        public static Thread CreateAndStartThread(ThreadStart start, string name)
        {
            return CreateAndStartThread(start, name, ThreadPriority.Normal);
        }

        /// <summary>Starts a named background thread on the method at that priority.</summary>
        public static Thread CreateAndStartThread(ThreadStart start, string name, ThreadPriority priority)
        {
            Thread thread = new Thread(start);
            thread.Name = name;
            thread.IsBackground = true;
            thread.Priority = priority;
            thread.Start();
            return thread;
        }
    }
}
