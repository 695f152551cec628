// Replacement for the maker's GenericGUI.LongTaskWorker, written from this program's calls.
using System;
using System.Diagnostics;
using System.Globalization;
using System.Threading;

namespace GenericGUI
{
    /// <summary>
    /// Runs a long task on whatever thread calls DoTask (a new thread or the thread pool) under
    /// the user interface culture it was given, then raises eLongTaskCompleteDelegate, whether the
    /// task finished or failed. A failure is kept in Error instead of ending the process.
    /// </summary>
    public class LongTaskWorker
    {
        public delegate void LongTaskCompleteDelegate();

        private readonly ILongTask m_task;
        private readonly CultureInfo m_culture;

        public event LongTaskCompleteDelegate eLongTaskCompleteDelegate;

        public LongTaskWorker(ILongTask task, CultureInfo culture)
        {
            if (task == null)
                throw new ArgumentNullException("task");
            m_task = task;
            m_culture = culture;
        }

        /// <summary>
        /// What the task threw, or null.
        /// </summary>
        internal Exception Error { get; private set; }

        public void DoTask()
        {
            DoTask(null);
        }

        public void DoTask(object obj)
        {
            if (m_culture != null)
            {
                Thread.CurrentThread.CurrentUICulture = m_culture;
            }

            try
            {
                m_task.DoTask(obj);
            }
            catch (Exception e)
            {
                Error = e;
                Trace.WriteLine("Long task failed: " + e);
            }
            finally
            {
                LongTaskCompleteDelegate complete = eLongTaskCompleteDelegate;
                if (complete != null)
                    complete();
            }
        }
    }
}
