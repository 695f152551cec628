// Replacement for the maker's AlraLio.ColorContainer.ITabbedControl, written from this program's calls.
namespace AlraLio.ColorContainer
{
    /// <summary>A control of tab pages.</summary>
    public interface ITabbedControl
    {
        void RemoveAllTabs();
    }
}
