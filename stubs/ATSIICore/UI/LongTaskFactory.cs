// Replacement for the maker's ATSIICore.UI.LongTaskFactory, written from this program's calls: makes the long task that
// a wait dialog runs from a processor.
using AlraLio.Utility.FileIO;
using GenericGUI;

namespace ATSIICore.UI
{
    public class LongTaskFactory : ILongTaskFactory
    {
        public ILongTask CreateGenericLongTask(ILongTaskProcessor processor)
        {
            return new ProcessorTask(processor);
        }

        /// <summary>Runs the processor with the argument the runner hands it.</summary>
        private sealed class ProcessorTask : ILongTask
        {
            private readonly ILongTaskProcessor _processor;

            public ProcessorTask(ILongTaskProcessor processor)
            {
                _processor = processor;
            }

            public void DoTask(object obj)
            {
                _processor.ProcessLongTask(obj);
            }
        }
    }
}
