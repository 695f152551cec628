// Replacement for the maker's LibraryUI.INameUserControl, written from this program's calls.
namespace LibraryUI
{
    /// <summary>
    /// The panel that asks for the name of an item to save to a library.
    /// </summary>
    public interface INameUserControl
    {
        /// <summary>The name the user entered.</summary>
        string ItemName { get; }
    }
}
