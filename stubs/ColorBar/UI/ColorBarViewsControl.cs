// Replacement for the maker's ColorBar.UI.ColorBarViewsControl, written from this program's calls.
using System;
using System.Drawing;
using System.Windows.Forms;
using ATSIICore;
using ATSIICore.Inks;
using AlraLio.ColorEnumerations;
using AlraLio.UI.Scalable.Control;

namespace ColorBar.UI
{
    /// <summary>
    /// Two views of one colour bar: above, the whole bar with a frame over the part shown below
    /// (when ViewSelectionVisible); below, NumberOfVisibleItems patches large enough to pick one,
    /// between buttons that shift the bar left and right. Picking a patch raises
    /// ePatchSelectedEventHandler with its index in the bar; clicking the whole bar raises
    /// eFullViewSelectedEventHandler with the part to show; the buttons raise
    /// eBarShiftedEventHandler.
    /// </summary>
    public class ColorBarViewsControl : ScalablePanel
    {
        public enum EBarDirection
        {
            EDir_Left,
            EDir_Right,
        }

        public delegate void BarShiftedEventHandheld(EBarDirection direction);
        public delegate void FullViewSelectedEventHandler(int iStartIndex, int iEndIndex);
        public delegate void PatchSelectedEventHandler(int iPatchIndex);

        public event BarShiftedEventHandheld eBarShiftedEventHandler;
        public event FullViewSelectedEventHandler eFullViewSelectedEventHandler;
        public event PatchSelectedEventHandler ePatchSelectedEventHandler;

        private const int BUTTON_WIDTH = 28;

        private readonly Button m_btnLeft;
        private readonly Button m_btnRight;
        private ColorBarSegment m_segment;
        private PatchColors m_colors;
        private ColorData m_paperColor;
        private EIllumObs m_eIllumObs = EIllumObs.DEFAULT;
        private int m_iNumberOfVisibleItems = 10;
        private bool m_bViewSelectionVisible = true;
        private int m_iFirstVisible;
        private int m_iSelectedPatch = -1;
        private int m_iFrameStart = -1;
        private int m_iFrameEnd = -1;

        public ColorBarViewsControl()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            m_btnLeft = new Button { Text = "<", Width = BUTTON_WIDTH, Dock = DockStyle.Left, FlatStyle = FlatStyle.Flat };
            m_btnRight = new Button { Text = ">", Width = BUTTON_WIDTH, Dock = DockStyle.Right, FlatStyle = FlatStyle.Flat };
            m_btnLeft.Click += delegate { RaiseBarShifted(EBarDirection.EDir_Left); };
            m_btnRight.Click += delegate { RaiseBarShifted(EBarDirection.EDir_Right); };
            Controls.Add(m_btnLeft);
            Controls.Add(m_btnRight);
        }

        /// <summary>
        /// How many patches the lower view shows.
        /// </summary>
        public int NumberOfVisibleItems
        {
            get { return m_iNumberOfVisibleItems; }
            set
            {
                m_iNumberOfVisibleItems = Math.Max(1, value);
                Invalidate();
            }
        }

        /// <summary>
        /// Whether the whole bar is shown above the patches.
        /// </summary>
        public bool ViewSelectionVisible
        {
            get { return m_bViewSelectionVisible; }
            set
            {
                m_bViewSelectionVisible = value;
                Invalidate();
            }
        }

        public void SetPaperColor(ColorData paperColor)
        {
            m_paperColor = paperColor;
        }

        public void SetEIllumOBS(EIllumObs eIllumObs)
        {
            m_eIllumObs = eIllumObs;
        }

        /// <summary>
        /// Shows the segment with its patches from iStartIndex on in the lower view, none picked.
        /// </summary>
        public void UnSelect(ColorBarSegment segment, InkWellsInterface inkWells, int iStartIndex, int iEndIndex)
        {
            m_segment = segment;
            m_colors = new PatchColors(segment, inkWells, m_paperColor, m_eIllumObs);
            m_iFirstVisible = Math.Max(0, iStartIndex);
            m_iSelectedPatch = -1;
            Invalidate();
        }

        /// <summary>
        /// Frames the patches iStartIndex to iEndIndex in the whole-bar view and shows them from
        /// iStartIndex on in the lower view (the control knows its bar: iNumberOfPatches is not needed).
        /// </summary>
        public void ShowSelection(int iNumberOfPatches, int iStartIndex, int iEndIndex)
        {
            m_iFrameStart = iStartIndex;
            m_iFrameEnd = iEndIndex;
            m_iFirstVisible = Math.Max(0, iStartIndex);
            Invalidate();
        }

        private int PatchCount
        {
            get { return m_segment == null ? 0 : m_segment.Count; }
        }

        private Rectangle FullViewBounds
        {
            get
            {
                int height = m_bViewSelectionVisible ? ClientSize.Height / 3 : 0;
                return new Rectangle(BUTTON_WIDTH, 0, ClientSize.Width - 2 * BUTTON_WIDTH, height);
            }
        }

        private Rectangle DetailBounds
        {
            get
            {
                Rectangle full = FullViewBounds;
                int top = full.Height == 0 ? 0 : full.Bottom + 4;
                return new Rectangle(BUTTON_WIDTH, top, ClientSize.Width - 2 * BUTTON_WIDTH, ClientSize.Height - top);
            }
        }

        private static Rectangle Slot(Rectangle area, int iSlot, int iSlots)
        {
            float width = (float)area.Width / Math.Max(1, iSlots);
            int left = area.Left + (int)Math.Round(iSlot * width);
            int right = area.Left + (int)Math.Round((iSlot + 1) * width);
            return new Rectangle(left, area.Top, right - left, area.Height);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (m_colors == null)
                return;

            Rectangle full = FullViewBounds;
            if (full.Height > 0)
            {
                for (int i = 0; i < PatchCount; i++)
                {
                    if (m_segment.GetPatch(i) != null)
                        m_colors.Draw(e.Graphics, Slot(full, i, PatchCount), i);
                }
                if (m_iFrameStart >= 0 && m_iFrameEnd >= m_iFrameStart)
                {
                    Rectangle first = Slot(full, m_iFrameStart, PatchCount);
                    Rectangle last = Slot(full, Math.Min(m_iFrameEnd, PatchCount - 1), PatchCount);
                    using (var pen = new Pen(Color.Red, 2))
                        e.Graphics.DrawRectangle(pen, first.Left, first.Top, last.Right - first.Left - 1, full.Height - 1);
                }
            }

            Rectangle detail = DetailBounds;
            for (int slot = 0; slot < m_iNumberOfVisibleItems; slot++)
            {
                int index = m_iFirstVisible + slot;
                if (index >= PatchCount)
                    break;
                Rectangle rect = Slot(detail, slot, m_iNumberOfVisibleItems);
                rect.Inflate(-2, -2);
                if (m_segment.GetPatch(index) != null)
                    m_colors.Draw(e.Graphics, rect, index);
                if (index == m_iSelectedPatch)
                {
                    using (var pen = new Pen(Color.Red, 3))
                        e.Graphics.DrawRectangle(pen, rect.Left, rect.Top, rect.Width - 1, rect.Height - 1);
                }
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (m_segment == null || PatchCount == 0)
                return;

            Rectangle full = FullViewBounds;
            if (full.Height > 0 && full.Contains(e.Location))
            {
                int clicked = (int)((e.X - full.Left) * (float)PatchCount / Math.Max(1, full.Width));
                int start = Math.Max(0, Math.Min(clicked - m_iNumberOfVisibleItems / 2, PatchCount - m_iNumberOfVisibleItems));
                FullViewSelectedEventHandler handler = eFullViewSelectedEventHandler;
                if (handler != null)
                    handler(start, Math.Min(PatchCount - 1, start + m_iNumberOfVisibleItems - 1));
                return;
            }

            Rectangle detail = DetailBounds;
            if (detail.Contains(e.Location))
            {
                int slot = (int)((e.X - detail.Left) * (float)m_iNumberOfVisibleItems / Math.Max(1, detail.Width));
                int index = m_iFirstVisible + slot;
                if (index < PatchCount && m_segment.GetPatch(index) != null)
                {
                    m_iSelectedPatch = index;
                    Invalidate();
                    PatchSelectedEventHandler handler = ePatchSelectedEventHandler;
                    if (handler != null)
                        handler(index);
                }
            }
        }

        private void RaiseBarShifted(EBarDirection direction)
        {
            BarShiftedEventHandheld handler = eBarShiftedEventHandler;
            if (handler != null)
                handler(direction);
        }
    }
}
