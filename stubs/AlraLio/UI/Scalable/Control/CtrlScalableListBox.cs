// Replacement for the maker's AlraLio.UI.Scalable.Control.CtrlScalableListBox, written from this
// program's calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using AlraLio.UI.Enums;
using AlraLio.UI.VirtualKeyboard;

namespace AlraLio.UI.Scalable.Control
{
    /// <summary>
    /// A titled list that shows VisibleItems rows at a time, with page up and page down buttons at
    /// PageComponentsLocation and a find button (UseFindButton) at FindComponentsLocation that asks
    /// for a name on the on-screen keyboard and selects the first item that starts with it. A touch
    /// on a row selects its item and raises ListBoxItemSelected; selecting in code raises nothing.
    /// </summary>
    public class CtrlScalableListBox : ScalablePanel
    {
        public delegate void ListBoxItemSelectedDelegate(object sender, EventArgs e);

        private const int TITLE_HEIGHT = 32;
        private const int BUTTON_SIZE = 44;
        private const int BUTTON_GAP = 8;

        private readonly Label m_lblTitle;
        private readonly ItemListBox m_list;
        private readonly BtnPageUp m_btnPageUp;
        private readonly BtnPageDown m_btnPageDown;
        private readonly ScalableButton m_btnFind;
        private readonly List<EListBoxItemType> m_itemTypes = new List<EListBoxItemType>();
        private int m_iVisibleItems = 7;
        private Point m_ptPageComponents;
        private Point m_ptFindComponents;
        private bool m_bUseFindButton = true;
        private int m_iLastSelected = -1;

        /// <summary>Raised when the user selects an item.</summary>
        public event ListBoxItemSelectedDelegate ListBoxItemSelected;

        public CtrlScalableListBox()
        {
            m_lblTitle = new Label
            {
                TextAlign = ContentAlignment.MiddleLeft,
                Font = ScalableFontFactory.CreateFont(EFontType.Regular, EFontSize.Medium, EFontStyle.Bold),
            };
            m_list = new ItemListBox
            {
                Font = ScalableFontFactory.CreateFont(EFontType.Regular, EFontSize.Medium, EFontStyle.Regular),
            };
            m_list.IsTwoLine = index => m_itemTypes[index] == EListBoxItemType.TwoLineNoIcon;
            m_list.MouseClick += OnListMouseClick;
            m_btnPageUp = new BtnPageUp();
            m_btnPageDown = new BtnPageDown();
            m_btnFind = new FindButton();
            m_btnPageUp.Click += (sender, e) => Page(-1);
            m_btnPageDown.Click += (sender, e) => Page(1);
            m_btnFind.Click += OnFindClicked;
            Controls.Add(m_lblTitle);
            Controls.Add(m_list);
            Controls.Add(m_btnPageUp);
            Controls.Add(m_btnPageDown);
            Controls.Add(m_btnFind);
            LayoutParts();
        }

        #region Properties

        public string ListBoxTitle
        {
            get { return m_lblTitle.Text; }
            set { m_lblTitle.Text = value ?? string.Empty; }
        }

        /// <summary>Rows shown at a time; the rows share the height under the title.</summary>
        public int VisibleItems
        {
            get { return m_iVisibleItems; }
            set
            {
                m_iVisibleItems = Math.Max(1, value);
                LayoutParts();
            }
        }

        /// <summary>Where the page buttons go (design pixels; up above down).</summary>
        public Point PageComponentsLocation
        {
            get { return m_ptPageComponents; }
            set
            {
                m_ptPageComponents = value;
                LayoutParts();
            }
        }

        /// <summary>Where the find button goes (design pixels).</summary>
        public Point FindComponentsLocation
        {
            get { return m_ptFindComponents; }
            set
            {
                m_ptFindComponents = value;
                LayoutParts();
            }
        }

        public bool UseFindButton
        {
            get { return m_bUseFindButton; }
            set
            {
                m_bUseFindButton = value;
                m_btnFind.Visible = value;
            }
        }

        #endregion

        #region Items

        /// <summary>Adds an item, shown as its text on one line unless the type says otherwise.</summary>
        public void AddItem(object item, EListBoxItemType itemType = EListBoxItemType.SingleLine)
        {
            m_itemTypes.Add(itemType);
            m_list.Items.Add(item);
        }

        public void RemoveAllItems()
        {
            m_list.Items.Clear();
            m_itemTypes.Clear();
            m_iLastSelected = -1;
        }

        /// <summary>The selected item, or null.</summary>
        public object GetSelectedItem()
        {
            return m_list.SelectedItem;
        }

        public void SelectListBoxIndex(int index)
        {
            if (index >= 0 && index < m_list.Items.Count)
            {
                m_list.SelectedIndex = index;
                m_iLastSelected = index;
            }
        }

        /// <summary>Selects the first item equal to the object.</summary>
        public void SelectListBoxObject(object item)
        {
            SelectListBoxIndex(m_list.Items.IndexOf(item));
        }

        public void SetAllListBoxItemsAsUnSelected()
        {
            m_list.ClearSelected();
        }

        /// <summary>Deselects the item selected last.</summary>
        public void SetLastSelectedListBoxItemAsUnSelected()
        {
            if (m_iLastSelected >= 0 && m_iLastSelected < m_list.Items.Count)
            {
                m_list.SetSelected(m_iLastSelected, false);
            }
            m_iLastSelected = -1;
        }

        /// <summary>
        /// Looks for the first item whose text is the given text (or starts with it, bPartialMatch;
        /// in any case, bIgnoreCase), brings it into view and, with bSelect, selects it. True when
        /// there is one.
        /// </summary>
        public bool SearchAndDisplayBasedOn(string strSearch, bool bPartialMatch, bool bIgnoreCase, bool bSelect)
        {
            StringComparison comparison = bIgnoreCase ? StringComparison.CurrentCultureIgnoreCase : StringComparison.CurrentCulture;
            for (int i = 0; i < m_list.Items.Count; i++)
            {
                string text = m_list.GetItemText(m_list.Items[i]);
                bool match = bPartialMatch ? text.StartsWith(strSearch ?? string.Empty, comparison)
                                           : string.Equals(text, strSearch, comparison);
                if (!match)
                {
                    continue;
                }
                m_list.TopIndex = i;
                if (bSelect)
                {
                    SelectListBoxIndex(i);
                }
                return true;
            }
            return false;
        }

        /// <summary>Lets the user use the list and its buttons, or not.</summary>
        public void EnableUI(bool bEnable)
        {
            m_list.Enabled = bEnable;
            m_btnPageUp.Enabled = bEnable;
            m_btnPageDown.Enabled = bEnable;
            m_btnFind.Enabled = bEnable;
        }

        #endregion

        /// <summary>Sizes the list box from its design size; its parts are laid out again.</summary>
        public override void Scale()
        {
            ControlScaler.ScaleBounds(this);
            m_lblTitle.Font = ScalableFontFactory.CreateFont(EFontType.Regular, EFontSize.Medium, EFontStyle.Bold);
            m_list.Font = ScalableFontFactory.CreateFont(EFontType.Regular, EFontSize.Medium, EFontStyle.Regular);
            LayoutParts();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            LayoutParts();
        }

        private void LayoutParts()
        {
            if (m_btnFind == null)
            {
                return;
            }
            double fx = ScreenResolution.GetScaleFactorX();
            double fy = ScreenResolution.GetScaleFactorY();
            Size button = new Size((int)(BUTTON_SIZE * fx), (int)(BUTTON_SIZE * fy));
            int titleHeight = (int)(TITLE_HEIGHT * fy);
            Point page = new Point((int)(m_ptPageComponents.X * fx), (int)(m_ptPageComponents.Y * fy));
            int listWidth = page.X > 0 ? page.X - (int)(BUTTON_GAP * fx) : Width - button.Width - (int)(BUTTON_GAP * fx);
            if (page.X <= 0)
            {
                page = new Point(Width - button.Width, titleHeight);
            }
            m_lblTitle.Bounds = new Rectangle(0, 0, Math.Max(1, listWidth), titleHeight);
            int listHeight = Math.Max(1, Height - titleHeight);
            m_list.ItemHeight = Math.Max(16, Math.Min(255, listHeight / m_iVisibleItems));
            m_list.Bounds = new Rectangle(0, titleHeight, Math.Max(1, listWidth), listHeight);
            m_btnPageUp.Bounds = new Rectangle(page, button);
            m_btnPageDown.Bounds = new Rectangle(page.X, page.Y + button.Height + (int)(BUTTON_GAP * fy), button.Width, button.Height);
            Point find = m_ptFindComponents.IsEmpty ? new Point(page.X, titleHeight - button.Height / 2)
                : new Point((int)(m_ptFindComponents.X * fx), (int)(m_ptFindComponents.Y * fy));
            m_btnFind.Bounds = new Rectangle(find, button);
        }

        private void Page(int direction)
        {
            int rows = Math.Max(1, m_iVisibleItems);
            m_list.TopIndex = Math.Max(0, Math.Min(m_list.Items.Count - 1, m_list.TopIndex + direction * rows));
        }

        private void OnListMouseClick(object sender, MouseEventArgs e)
        {
            int index = m_list.IndexFromPoint(e.Location);
            if (index < 0 || index >= m_list.Items.Count)
            {
                return;
            }
            m_list.SelectedIndex = index;
            m_iLastSelected = index;
            ListBoxItemSelectedDelegate handler = ListBoxItemSelected;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        private void OnFindClicked(object sender, EventArgs e)
        {
            IDlgVirtualKeyboard keyboard = new VirtualKeyboardFactory().CreateVirtualKeyboard();
            keyboard.SetTitle(ListBoxTitle);
            keyboard.SetValue(string.Empty);
            if (keyboard.ShowDialog(FindForm()) == DialogResult.OK &&
                SearchAndDisplayBasedOn(keyboard.GetValue(), true, true, true))
            {
                ListBoxItemSelectedDelegate handler = ListBoxItemSelected;
                if (handler != null)
                {
                    handler(this, EventArgs.Empty);
                }
            }
            ((IDisposable)keyboard).Dispose();
        }

        /// <summary>The find button: a magnifier sign.</summary>
        private sealed class FindButton : ScalableButton
        {
            private protected override string Glyph
            {
                get { return "\u2315"; }
            }
        }
    }
}
