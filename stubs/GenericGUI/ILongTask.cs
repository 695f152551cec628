// Replacement for the maker's GenericGUI.ILongTask, written from this program's calls.
namespace GenericGUI
{
    /// <summary>
    /// Work that takes long enough to be run off the user interface thread (behind a wait dialog
    /// or by a LongTaskWorker). The argument is whatever the caller hands the runner.
    /// </summary>
    public interface ILongTask
    {
        void DoTask(object obj);
    }
}
