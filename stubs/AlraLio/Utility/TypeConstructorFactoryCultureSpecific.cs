// P2: a replacement for the maker's type, written from this program's calls (skeleton; P2 fills it in).
namespace AlraLio.Utility
{
    public class TypeConstructorFactoryCultureSpecific
    {
    }
}
