// Replacement for the maker's AlraLio.XdsIII.MessageReceivedDelegate, written from this program's calls.
namespace AlraLio.XdsIII
{
    /// <summary>A listener for the connection's MessageReceivedEvents.</summary>
    public delegate void MessageReceivedDelegate(MessageReceivedEvent messageReceivedEvent);
}
