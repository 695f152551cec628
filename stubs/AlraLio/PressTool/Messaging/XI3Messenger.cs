// Replacement for the maker's AlraLio.PressTool.Messaging.XI3Messenger, written from this program's calls: the
// program imports it with 'using static' and uses none of its members.
namespace AlraLio.PressTool.Messaging
{
    public static class XI3Messenger
    {
    }
}
