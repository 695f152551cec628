// Replacement for the maker's AlraLio.Library.GroupLib, written from this program's calls: the program imports
// it with 'using static' and uses none of its members.
namespace AlraLio.Library
{
    public static class GroupLib
    {
    }
}
