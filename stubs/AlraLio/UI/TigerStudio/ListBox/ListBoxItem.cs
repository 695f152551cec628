// Replacement for the maker's AlraLio.UI.TigerStudio.ListBox.ListBoxItem, written from this
// program's calls.
using System;

namespace AlraLio.UI.TigerStudio.ListBox
{
    /// <summary>
    /// A row of a ScalableListBox: the object it stands for, the name it shows (the object's text)
    /// and whether it is selected.
    /// </summary>
    public class ListBoxItem
    {
        private readonly object m_item;
        private bool m_bSelected;

        /// <summary>Raised when Selected changes, so the list box redraws the row.</summary>
        internal event EventHandler SelectedChanged;

        public ListBoxItem(object item)
        {
            m_item = item;
        }

        /// <summary>The text shown: the object's own text.</summary>
        public string Name
        {
            get { return m_item == null ? string.Empty : (m_item as string ?? m_item.ToString()); }
        }

        public bool Selected
        {
            get { return m_bSelected; }
            set
            {
                if (m_bSelected == value)
                {
                    return;
                }
                m_bSelected = value;
                EventHandler handler = SelectedChanged;
                if (handler != null)
                {
                    handler(this, EventArgs.Empty);
                }
            }
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
