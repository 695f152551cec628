// Replacement for the maker's AlraLio.XdsIII.IShowerHolder, written from this program's calls.
namespace AlraLio.XdsIII
{
    /// <summary>Holds the Shower that puts up the program's message boxes.</summary>
    public interface IShowerHolder
    {
        GenericGUI.Shower Shower { get; }
    }
}
