// Replacement for the maker's AlraLio.ColorContainer.ScalableListBoxItem, written from this program's calls.
using AlraLio.UI.Enums;

namespace AlraLio.ColorContainer
{
    /// <summary>An entry of a scalable list box: its text and the kind of line it is drawn as.
    /// Its string is its text.</summary>
    public class ScalableListBoxItem
    {
        private readonly string m_text;

        public ScalableListBoxItem(string text, EListBoxItemType itemType)
        {
            m_text = text;
            ItemType = itemType;
        }

        public EListBoxItemType ItemType { get; private set; }

        public override string ToString()
        {
            return m_text;
        }
    }
}
