// Replacement for the maker's AlraLio.UI.Scalable.Control.ScalableTabbedPanel, written from this
// program's calls.
using System.Drawing;
using System.Windows.Forms;
using WinControl = System.Windows.Forms.Control;

namespace AlraLio.UI.Scalable.Control
{
    /// <summary>
    /// A panel of pages under a row of tabs: AddTabPage adds a page (scaled to the screen) behind a
    /// named tab, a click on a tab shows its page and raises eTabPageSelected with its index.
    /// </summary>
    public class ScalableTabbedPanel : ScalablePanel
    {
        public delegate void TabPageSelected(int iSelected);

        private readonly TabStrip m_tabs;

        /// <summary>Raised with the index of the tab the user chose.</summary>
        public event TabPageSelected eTabPageSelected;

        public ScalableTabbedPanel()
        {
            m_tabs = new TabStrip(this);
            Font = ScalableFontFactory.CreateFont(EFontType.Regular, EFontSize.Medium, EFontStyle.Bold);
        }

        /// <summary>Background given to the pages.</summary>
        public Color PanelBackColor
        {
            get { return m_tabs.PageBackColor; }
            set { m_tabs.SetPageBackColor(value); }
        }

        public void AddTabPage(WinControl control, string strTabName)
        {
            m_tabs.Add(strTabName, control);
        }

        public void RemoveAllTabs()
        {
            m_tabs.Clear(0);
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
            if (index >= 0 && m_tabs.Select(index))
            {
                TabPageSelected handler = eTabPageSelected;
                if (handler != null)
                {
                    handler(index);
                }
            }
        }
    }
}
