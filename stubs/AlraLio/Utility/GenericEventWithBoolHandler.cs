// Replacement for the maker's AlraLio.Utility.GenericEventWithBoolHandler, written from this program's calls.
namespace AlraLio.Utility
{
    /// <summary>An event that carries one flag (e.g. whether a measurement succeeded).</summary>
    public delegate void GenericEventWithBoolHandler(bool value);
}
