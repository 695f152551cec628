// P7: a replacement for the maker's type, written from this program's calls (skeleton; P7 fills it in).
namespace ColorBar
{
    public enum EColorbarType
    {
        Cbt_MultiColor,
        EJobColorBar,
        EPressCalibrationColorBar,
        NormalColorBar,
        Pressframe,
        Separation,
        Solid,
        Standard,
        TWO_COLORS,
        ePATCH,
        eSIGNATURE,
    }
}
