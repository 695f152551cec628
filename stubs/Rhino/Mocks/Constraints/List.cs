// P9: a replacement for the maker's type, written from this program's calls (skeleton; P9 fills it in).
namespace Rhino.Mocks.Constraints
{
    public static class List
    {
    }
}
