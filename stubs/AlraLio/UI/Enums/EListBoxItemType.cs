// Replacement for the maker's AlraLio.UI.Enums.EListBoxItemType, written from this program's calls.
namespace AlraLio.UI.Enums
{
    /// <summary>
    /// How a list box draws an item: one line of text, two lines of text, or a control given as
    /// the item itself.
    /// </summary>
    public enum EListBoxItemType
    {
        SingleLine,
        TEXT = SingleLine,
        Text = SingleLine,
        TwoLineNoIcon,
        eCONTROLLERITEM,
    }
}
