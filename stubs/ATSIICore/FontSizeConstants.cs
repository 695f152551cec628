// Replacement for the maker's ATSIICore.FontSizeConstants, written from this program's calls.
using AlraLio.UI;

namespace ATSIICore
{
    /// <summary>Font sizes the core library's screens use.</summary>
    public static class FontSizeConstants
    {
        public const EFontSize FONT_SIZE_ATS_MENU_3 = EFontSize.MENU_TEXT;
    }
}
