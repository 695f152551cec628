// Replacement for the maker's AlraLio.Utility.GenericEventHandler, written from this program's calls.
namespace AlraLio.Utility
{
    /// <summary>An event without arguments.</summary>
    public delegate void GenericEventHandler();
}
