// P1: a replacement for the maker's type, written from this program's calls (skeleton; P1 fills it in).
namespace AlraLio.UI
{
    public enum EFontStyle
    {
        AlraLioFontDefault,
        BOLD,
        Bold,
        BoldStyle,
        Condensed,
        ENormal,
        ESTANDARD,
        Italic,
        Italic_2,
        MediaSize,
        NONE,
        Normal,
        Normal_0,
        REGULAR,
        Regular,
        RegularStyle,
        TEXT_NORMAL,
        TEXT_NORMAL_BOLD,
        Underline,
        eBold,
        eFontStyleBoldItalic,
        eFontStyleRegular,
        eItalic,
        eRegular,
        etpPopupTitle,
    }
}
