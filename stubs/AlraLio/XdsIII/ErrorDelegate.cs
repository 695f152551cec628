// Replacement for the maker's AlraLio.XdsIII.ErrorDelegate, written from this program's calls.
namespace AlraLio.XdsIII
{
    /// <summary>A listener for the connection's ErrorEvents.</summary>
    public delegate void ErrorDelegate(ErrorEvent errorEvent);
}
