// Replacement for the maker's AlraLio.Utility.GenericEventWithArgumentHandler<T>, written from this program's calls.
namespace AlraLio.Utility
{
    /// <summary>An event that carries one argument.</summary>
    public delegate void GenericEventWithArgumentHandler<T>(T argument);
}
