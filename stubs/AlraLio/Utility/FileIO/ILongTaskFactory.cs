// Replacement for the maker's AlraLio.Utility.FileIO.ILongTaskFactory, written from this program's calls.
using GenericGUI;

namespace AlraLio.Utility.FileIO
{
    public interface ILongTaskFactory
    {
        /// <summary>A long task (run with a progress dialog) that runs the processor.</summary>
        ILongTask CreateGenericLongTask(ILongTaskProcessor processor);
    }
}
