// P2: a replacement for the maker's type, written from this program's calls (skeleton; P2 fills it in).
namespace AlraLio.ColorEnumerations
{
    public class ColorStructs
    {
        public struct CIELABCOORD
        {
        }
        public struct CIELCHCOORD
        {
        }
        public struct DENSITYSTRUCT
        {
        }
        public struct DENSITYSTRUCT_NS
        {
        }
        public struct XYZCOORD
        {
        }
    }
}
