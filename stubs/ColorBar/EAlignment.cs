// P7: a replacement for the maker's type, written from this program's calls (skeleton; P7 fills it in).
namespace ColorBar
{
    public enum EAlignment
    {
        ALIGNMENT_VERTICAL,
        Auto,
        Center,
        Left,
        Right,
        ePressRegistrationAlignmentCenter,
        ePressRegistrationAlignmentLeft,
    }
}
