// Replacement for the maker's AlraLio.UI.EFontStyle, written from this program's calls.
namespace AlraLio.UI
{
    /// <summary>
    /// Names the style of a font (regular, bold, italic ...); ScalableFontFactory maps it to a
    /// FontStyle. The program's files spell one value several ways; each spelling is listed once.
    /// </summary>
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
