// Replacement for the maker's AlraLio.UI.TigerStudio.ListBox.ScalableListBox, written from this
// program's calls.
using System;
using System.Drawing;
using System.Windows.Forms;
using AlraLio.UI.Scalable;
using AlraLio.UI.Scalable.Control;

namespace AlraLio.UI.TigerStudio.ListBox
{
    /// <summary>
    /// A titled, scrolling list of ListBoxItems. A touch on a row selects its item (and deselects
    /// the others) and raises ListBoxItemClicked; code may set the items' Selected itself, and
    /// ScrollToFirstSelected brings the first selected item into view.
    /// </summary>
    public class ScalableListBox : ScalablePanel
    {
        private const int TITLE_HEIGHT = 32;

        private readonly Label m_lblTitle;
        private readonly ItemListBox m_list;

        /// <summary>Raised with the item the user touched.</summary>
        public event Action<ListBoxItem> ListBoxItemClicked;

        public ScalableListBox()
        {
            m_lblTitle = new Label
            {
                Dock = DockStyle.Top,
                TextAlign = ContentAlignment.MiddleLeft,
                Visible = false,
                Font = ScalableFontFactory.CreateFont(EFontType.Regular, EFontSize.Medium, EFontStyle.Bold),
            };
            m_list = new ItemListBox
            {
                Dock = DockStyle.Fill,
                SelectionMode = SelectionMode.None,
                Font = ScalableFontFactory.CreateFont(EFontType.Regular, EFontSize.Medium, EFontStyle.Regular),
            };
            m_list.IsItemSelected = index => ((ListBoxItem)m_list.Items[index]).Selected;
            m_list.MouseClick += OnListMouseClick;
            Controls.Add(m_list);
            Controls.Add(m_lblTitle);
        }

        /// <summary>Title over the list; none when empty.</summary>
        public string ListBoxTitle
        {
            get { return m_lblTitle.Text; }
            set
            {
                m_lblTitle.Text = value ?? string.Empty;
                m_lblTitle.Visible = m_lblTitle.Text.Length > 0;
                m_lblTitle.Height = (int)(TITLE_HEIGHT * ScreenResolution.GetScaleFactorY());
            }
        }

        public void AddItem(ListBoxItem item)
        {
            item.SelectedChanged += OnItemSelectedChanged;
            m_list.Items.Add(item);
        }

        public void ClearItems()
        {
            foreach (ListBoxItem item in m_list.Items)
            {
                item.SelectedChanged -= OnItemSelectedChanged;
            }
            m_list.Items.Clear();
        }

        public void ScrollToFirstSelected()
        {
            for (int i = 0; i < m_list.Items.Count; i++)
            {
                if (((ListBoxItem)m_list.Items[i]).Selected)
                {
                    m_list.TopIndex = i;
                    return;
                }
            }
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            m_list.Invalidate();
        }

        private void OnListMouseClick(object sender, MouseEventArgs e)
        {
            int index = m_list.IndexFromPoint(e.Location);
            if (index < 0 || index >= m_list.Items.Count || !Enabled)
            {
                return;
            }
            ListBoxItem clicked = (ListBoxItem)m_list.Items[index];
            foreach (ListBoxItem item in m_list.Items)
            {
                item.Selected = ReferenceEquals(item, clicked);
            }
            Action<ListBoxItem> handler = ListBoxItemClicked;
            if (handler != null)
            {
                handler(clicked);
            }
        }

        private void OnItemSelectedChanged(object sender, EventArgs e)
        {
            m_list.Invalidate();
        }
    }
}
