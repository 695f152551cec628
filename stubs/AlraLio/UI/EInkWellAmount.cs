// P1: a replacement for the maker's type, written from this program's calls (skeleton; P1 fills it in).
namespace AlraLio.UI
{
    public enum EInkWellAmount
    {
        EIWA_12_InkWells,
        EIWA_16_InkWells,
        EIWA_8_InkWells,
        LARGE,
        MED,
        SMALL,
    }
}
