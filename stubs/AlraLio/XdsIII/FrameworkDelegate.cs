// Replacement for the maker's AlraLio.XdsIII.FrameworkDelegate, written from this program's calls.
namespace AlraLio.XdsIII
{
    /// <summary>A listener for the connection's FrameworkEvents.</summary>
    public delegate void FrameworkDelegate(FrameworkEvent frameworkEvent);
}
