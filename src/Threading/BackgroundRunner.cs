/*
 * Runs a piece of work on a thread pool thread through a LongTaskWorker. The completion callback
 * is called when the worker raises its completion event. The culture is read from CultureManager
 * when Run is called and handed to the worker.
 */
using System;
using System.Threading;
using GenericGUI;
using AlraLio.Localization;

namespace ATSII.Threading
{
    public class BackgroundRunner : IBackgroundRunner
    {
        public void Run(Action work, Action completedCallback)
        {
            var longTask = new LongTaskWorker((ILongTask)new GenericLongTask(delegate
                                                                                {
                                                                                    work();
                                                                                }),
                                              CultureManager.Culture);

            longTask.eLongTaskCompleteDelegate += completedCallback.Invoke;

            ThreadPool.QueueUserWorkItem(longTask.DoTask);
        }
    }
}
