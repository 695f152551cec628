// P7: a replacement for the maker's type, written from this program's calls (skeleton; P7 fills it in).
namespace PressInterface
{
    public class PressPerfected
    {
    }
}
