// Replacement for the maker's AlraLio.UI.TigerStudio.TabbedControl.ScalableTabControl, written
// from this program's calls.
using System;
using System.Drawing;
using System.Windows.Forms;
using AlraLio.UI.Scalable.Control;

namespace AlraLio.UI.TigerStudio.TabbedControl
{
    /// <summary>
    /// Pages under a row of tabs in ActiveTabColor (the chosen one) and InactiveTabColor:
    /// AddTabPage adds a page (scaled to the screen), a click on a tab or SelectTabPage shows its
    /// page and raises TabPageSelected with its index; SelectedTabIndex shows a page quietly.
    /// </summary>
    public class ScalableTabControl : ScalablePanel
    {
        private readonly TabStrip m_tabs;

        /// <summary>Raised with the index of the tab chosen.</summary>
        public event Action<int> TabPageSelected;

        public ScalableTabControl()
        {
            m_tabs = new TabStrip(this);
            Font = ScalableFontFactory.CreateFont(EFontType.Regular, EFontSize.Medium, EFontStyle.Bold);
        }

        public Color ActiveTabColor
        {
            get { return m_tabs.ActiveColor; }
            set
            {
                m_tabs.ActiveColor = value;
                Invalidate();
            }
        }

        public Color InactiveTabColor
        {
            get { return m_tabs.InactiveColor; }
            set
            {
                m_tabs.InactiveColor = value;
                Invalidate();
            }
        }

        /// <summary>Number of pages; setting a smaller number removes the pages past it.</summary>
        public int NumberTabPages
        {
            get { return m_tabs.Count; }
            set { m_tabs.Clear(value); }
        }

        /// <summary>Index of the page shown (-1 when there is none); setting it raises nothing.</summary>
        public int SelectedTabIndex
        {
            get { return m_tabs.Selected; }
            set { m_tabs.Select(value); }
        }

        public void AddTabPage(string tabName, System.Windows.Forms.Control page)
        {
            m_tabs.Add(tabName, page);
        }

        public void ClearAllTabPages()
        {
            m_tabs.Clear(0);
        }

        /// <summary>Shows the page and raises TabPageSelected.</summary>
        public void SelectTabPage(int index)
        {
            if (m_tabs.Select(index))
            {
                FireTabPageSelected(index);
            }
        }

        public int GetIndexOfFirstSelectedTab()
        {
            return m_tabs.Selected;
        }

        /// <summary>Gives the panel and its pages this background.</summary>
        public void UpdateBackColor(Color color)
        {
            BackColor = color;
            m_tabs.SetPageBackColor(color);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            m_tabs.Paint(e.Graphics, Font, ForeColor);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            int index = m_tabs.HitTest(e.Location);
            if (index >= 0)
            {
                SelectTabPage(index);
            }
        }

        private void FireTabPageSelected(int index)
        {
            Action<int> handler = TabPageSelected;
            if (handler != null)
            {
                handler(index);
            }
        }
    }
}
