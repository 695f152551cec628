// Part of the replacement for the maker's tabbed panels (ScalableTabbedPanel, ScalableTabControl),
// written from this program's calls: the row of tabs and the pages they show.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WinControl = System.Windows.Forms.Control;

namespace AlraLio.UI.Scalable.Control
{
    /// <summary>
    /// Keeps the pages of a tabbed panel: a row of equal tabs at the top of the owner and, below
    /// it, the page of the selected tab (the others are hidden). A page is scaled to the current
    /// screen factors when it is added.
    /// </summary>
    internal sealed class TabStrip
    {
        private const int HEADER_HEIGHT = 40;
        private const int MAX_TAB_WIDTH = 220;

        private readonly ScalablePanel m_owner;
        private readonly List<string> m_names = new List<string>();
        private readonly List<WinControl> m_pages = new List<WinControl>();
        private int m_iSelected = -1;

        public TabStrip(ScalablePanel owner)
        {
            m_owner = owner;
            ActiveColor = Color.FromArgb(196, 204, 210);
            InactiveColor = Color.FromArgb(242, 242, 242);
        }

        public Color ActiveColor { get; set; }

        public Color InactiveColor { get; set; }

        /// <summary>Background of the pages; Color.Empty leaves their own.</summary>
        public Color PageBackColor { get; set; }

        public int Count
        {
            get { return m_pages.Count; }
        }

        public int Selected
        {
            get { return m_iSelected; }
        }

        private int HeaderHeight
        {
            get { return Math.Max(16, (int)(HEADER_HEIGHT * ScreenResolution.GetScaleFactorY())); }
        }

        public void Add(string name, WinControl page)
        {
            // The page's design place is under the tabs; scaling (now and with the owner later)
            // starts from there.
            page.Location = new Point(0, HEADER_HEIGHT);
            ControlScaler.SaveLocationAsOriginal(page);
            IScalable scalable = page as IScalable;
            if (scalable != null)
            {
                scalable.Scale();
            }
            else
            {
                ControlScaler.ScaleBounds(page);
                ControlScaler.ScaleChildren(page);
            }
            page.Visible = false;
            if (!PageBackColor.IsEmpty)
            {
                page.BackColor = PageBackColor;
            }
            m_names.Add(name ?? string.Empty);
            m_pages.Add(page);
            m_owner.Controls.Add(page);
            if (m_iSelected < 0)
            {
                Select(0);
            }
            m_owner.Invalidate();
        }

        /// <summary>Removes the pages from the owner; leaves only the first count pages when count is given.</summary>
        public void Clear(int keep)
        {
            for (int i = m_pages.Count - 1; i >= Math.Max(0, keep); i--)
            {
                m_owner.Controls.Remove(m_pages[i]);
                m_pages.RemoveAt(i);
                m_names.RemoveAt(i);
            }
            if (m_iSelected >= m_pages.Count)
            {
                m_iSelected = -1;
                if (m_pages.Count > 0)
                {
                    Select(0);
                }
            }
            m_owner.Invalidate();
        }

        public void SetPageBackColor(Color color)
        {
            PageBackColor = color;
            foreach (WinControl page in m_pages)
            {
                page.BackColor = color;
            }
        }

        /// <summary>Shows the page at the index; false when there is none.</summary>
        public bool Select(int index)
        {
            if (index < 0 || index >= m_pages.Count)
            {
                return false;
            }
            m_iSelected = index;
            for (int i = 0; i < m_pages.Count; i++)
            {
                m_pages[i].Visible = i == index;
            }
            m_pages[index].BringToFront();
            m_owner.Invalidate();
            return true;
        }

        /// <summary>Index of the tab at the point, -1 when the point is on none.</summary>
        public int HitTest(Point point)
        {
            for (int i = 0; i < m_pages.Count; i++)
            {
                if (GetTabRectangle(i).Contains(point))
                {
                    return i;
                }
            }
            return -1;
        }

        public void Paint(Graphics g, Font font, Color textColor)
        {
            for (int i = 0; i < m_pages.Count; i++)
            {
                Rectangle tab = GetTabRectangle(i);
                bool active = i == m_iSelected;
                using (Brush brush = new SolidBrush(active ? ActiveColor : InactiveColor))
                using (Pen pen = new Pen(Color.FromArgb(170, 170, 170)))
                {
                    g.FillRectangle(brush, tab);
                    g.DrawRectangle(pen, tab.X, tab.Y, tab.Width - 1, tab.Height - 1);
                }
                TextRenderer.DrawText(g, m_names[i], font, tab, textColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
        }

        private Rectangle GetTabRectangle(int index)
        {
            int width = Math.Min((int)(MAX_TAB_WIDTH * ScreenResolution.GetScaleFactorX()),
                                 m_owner.Width / Math.Max(1, m_pages.Count));
            return new Rectangle(index * width, 0, width, HeaderHeight);
        }
    }
}
