// Replacement for the maker's AlraLio.XdsIII.UserDelegate, written from this program's calls.
namespace AlraLio.XdsIII
{
    /// <summary>A listener for the connection's UserEvents.</summary>
    public delegate void UserDelegate(UserEvent userEvent);
}
