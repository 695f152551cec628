// Replacement for the maker's GenericGUI.ILongTaskProcessor, written from this program's calls.
namespace GenericGUI
{
    /// <summary>
    /// An object that does the work of a long task itself; a GenericLongTask built on its
    /// ProcessLongTask runs it.
    /// </summary>
    public interface ILongTaskProcessor
    {
        void ProcessLongTask(object obj);
    }
}
