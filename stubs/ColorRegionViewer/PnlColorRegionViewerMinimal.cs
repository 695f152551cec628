// Replacement for the maker's ColorRegionViewer.PnlColorRegionViewerMinimal, written from this program's calls.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AlraLio.UI.Scalable.Control;
using AlraLio.UI.Scalable.Control.ColorRegion;

namespace ColorRegionViewer
{
    /// <summary>
    /// A colour region view: the expected bar above the measured one, each shown whole in a thin
    /// strip with the detailed part framed, and in detail (NumberItemInDetailedView patches) between
    /// buttons that shift both bars. Clicking a strip shows that part in detail; clicking a patch
    /// in detail picks it. Shows no patch values (see PnlColorRegionViewer).
    /// </summary>
    public class PnlColorRegionViewerMinimal : ScalablePanel, IColorRegionViewerView
    {
        private const int BUTTON_WIDTH = 28;
        private const int STRIP_HEIGHT = 14;

        private readonly Button m_btnLeft;
        private readonly Button m_btnRight;
        private ArrayList m_expected = new ArrayList();
        private ArrayList m_measured = new ArrayList();
        private bool m_bAllowExpectedSelection = true;
        private int m_iFirstVisible;
        private int m_iSelectedExpected = -1;
        private int m_iSelectedMeasured = -1;
        private int m_iGlobalStart = -1;
        private int m_iGlobalEnd = -1;
        private string m_strMeasuredLabel = "Measured";

        public event Action ShiftLeftEvent;
        public event Action ShiftRightEvent;
        public event Action FindNextDudEvent;
        public event Action<int> GlobalRegionSelection;
        public event Action<int> MeasuredPatchSelectionEvent;
        public event Action<int> ExpectedPatchSelectionEvent;
        public event Action CloseViewEvent;

        public PnlColorRegionViewerMinimal()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            m_btnLeft = new Button { Text = "<", FlatStyle = FlatStyle.Flat };
            m_btnRight = new Button { Text = ">", FlatStyle = FlatStyle.Flat };
            m_btnLeft.Click += delegate { Raise(ShiftLeftEvent); };
            m_btnRight.Click += delegate { Raise(ShiftRightEvent); };
            Controls.Add(m_btnLeft);
            Controls.Add(m_btnRight);
            LayoutButtons();
        }

        #region Layout

        /// <summary>The area the bars are drawn in (the panel less what derived views add).</summary>
        protected virtual Rectangle BarArea
        {
            get { return ClientRectangle; }
        }

        private Rectangle DetailArea
        {
            get
            {
                Rectangle area = BarArea;
                int top = area.Top + 2 * STRIP_HEIGHT + 8;
                return new Rectangle(area.Left + BUTTON_WIDTH, top, Math.Max(0, area.Width - 2 * BUTTON_WIDTH), Math.Max(0, area.Bottom - top));
            }
        }

        private Rectangle StripArea(bool bMeasured)
        {
            Rectangle area = BarArea;
            return new Rectangle(area.Left + BUTTON_WIDTH, area.Top + (bMeasured ? STRIP_HEIGHT + 4 : 0),
                                 Math.Max(0, area.Width - 2 * BUTTON_WIDTH), STRIP_HEIGHT);
        }

        private Rectangle DetailRow(bool bMeasured)
        {
            Rectangle detail = DetailArea;
            int half = detail.Height / 2;
            return new Rectangle(detail.Left, detail.Top + (bMeasured ? half : 0), detail.Width, half);
        }

        private void LayoutButtons()
        {
            Rectangle detail = DetailArea;
            m_btnLeft.Bounds = new Rectangle(BarArea.Left, detail.Top, BUTTON_WIDTH, detail.Height);
            m_btnRight.Bounds = new Rectangle(detail.Right, detail.Top, BUTTON_WIDTH, detail.Height);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            LayoutButtons();
        }

        private static Rectangle Slot(Rectangle area, int iSlot, int iSlots)
        {
            float width = (float)area.Width / Math.Max(1, iSlots);
            int left = area.Left + (int)Math.Round(iSlot * width);
            int right = area.Left + (int)Math.Round((iSlot + 1) * width);
            return new Rectangle(left, area.Top, right - left, area.Height);
        }

        #endregion

        #region IColorRegionViewerView

        public void LoadColorBarExpected(ColorRegionWeightedObjectArrayList regions, bool bAllowSelection)
        {
            OnOwnThread(delegate
            {
                m_expected = regions.GetArrayList();
                m_bAllowExpectedSelection = bAllowSelection;
                Invalidate();
            });
        }

        public void LoadColorBarMeasured(ColorRegionWeightedObjectArrayList regions)
        {
            OnOwnThread(delegate
            {
                m_measured = regions.GetArrayList();
                Invalidate();
            });
        }

        public void SetMeasuredBarLabelTextToSimulated()
        {
            m_strMeasuredLabel = "Simulated";
            Invalidate();
        }

        public int NumberItemInDetailedView
        {
            get { return 15; }
        }

        private int Count
        {
            get { return Math.Max(m_expected.Count, m_measured.Count); }
        }

        public bool CanShiftLeft
        {
            get { return m_iFirstVisible > 0; }
        }

        public bool CanShiftRight
        {
            get { return m_iFirstVisible + NumberItemInDetailedView < Count; }
        }

        public bool ShiftLeftEnabled
        {
            set { OnOwnThread(delegate { m_btnLeft.Enabled = value; }); }
        }

        public bool ShiftRightEnabled
        {
            set { OnOwnThread(delegate { m_btnRight.Enabled = value; }); }
        }

        public virtual bool FindNextDudEnabled
        {
            set { }
        }

        public void ShiftLeft()
        {
            if (CanShiftLeft)
                FirstVisibleDetailedPatchViewed = m_iFirstVisible - 1;
        }

        public void ShiftRight()
        {
            if (CanShiftRight)
                FirstVisibleDetailedPatchViewed = m_iFirstVisible + 1;
        }

        [Browsable(false)]
        public int FirstVisibleDetailedPatchViewed
        {
            get { return m_iFirstVisible; }
            set
            {
                m_iFirstVisible = Math.Max(0, Math.Min(value, Math.Max(0, Count - NumberItemInDetailedView)));
                Invalidate();
            }
        }

        /// <summary>
        /// Shows the patch at iItemIndex first in detail and picks it in both bars.
        /// </summary>
        public void SetColorBarVisibleIndex(int iItemIndex)
        {
            OnOwnThread(delegate
            {
                FirstVisibleDetailedPatchViewed = iItemIndex;
                SelectedExpectedPatchIndex = iItemIndex;
                SelectedMeasuredPatchIndex = iItemIndex;
            });
        }

        public void SetGlobalBarSelection(int iSelectionBeginIndex, int iSelectionEndIndex)
        {
            OnOwnThread(delegate
            {
                m_iGlobalStart = iSelectionBeginIndex;
                m_iGlobalEnd = iSelectionEndIndex;
                Invalidate();
            });
        }

        public virtual bool ExpectedDensityPanelVisible { set { } }
        public virtual bool MeasuredDensityPanelVisible { set { } }
        public virtual bool ExpectedLABCHPanelVisible { set { } }
        public virtual bool MeasuredLABCHPanelVisible { set { } }
        public virtual int ExpectedPatchNumber { set { } }
        public virtual int MeasuredPatchNumber { set { } }
        public virtual void SetExpectedDensities(double v, double c, double m, double y) { }
        public virtual void SetMeasuredDensities(double v, double c, double m, double y) { }
        public virtual double ExpectedLval { set { } }
        public virtual double Expectedaval { set { } }
        public virtual double Expectedbval { set { } }
        public virtual double ExpectedCval { set { } }
        public virtual double ExpectedHval { set { } }
        public virtual double MeasuredLval { set { } }
        public virtual double Measuredaval { set { } }
        public virtual double Measuredbval { set { } }
        public virtual double MeasuredCval { set { } }
        public virtual double MeasuredHval { set { } }

        #endregion

        /// <summary>The measured patch picked (its index in the bar), or -1.</summary>
        [Browsable(false)]
        public int SelectedMeasuredPatchIndex
        {
            get { return m_iSelectedMeasured; }
            set
            {
                m_iSelectedMeasured = value;
                Invalidate();
                Action<int> handler = MeasuredPatchSelectionEvent;
                if (handler != null && value >= 0 && value < m_measured.Count)
                    handler(value);
            }
        }

        [Browsable(false)]
        protected int SelectedExpectedPatchIndex
        {
            get { return m_iSelectedExpected; }
            set
            {
                m_iSelectedExpected = value;
                Invalidate();
                Action<int> handler = ExpectedPatchSelectionEvent;
                if (handler != null && value >= 0 && value < m_expected.Count)
                    handler(value);
            }
        }

        /// <summary>Tells the presenter the view is closing.</summary>
        public void NotifyOfClose()
        {
            Raise(CloseViewEvent);
        }

        protected void RaiseFindNextDud()
        {
            Raise(FindNextDudEvent);
        }

        #region Drawing and mouse

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            DrawStrip(e.Graphics, m_expected, StripArea(false));
            DrawStrip(e.Graphics, m_measured, StripArea(true));
            DrawDetail(e.Graphics, m_expected, DetailRow(false), m_iSelectedExpected);
            DrawDetail(e.Graphics, m_measured, DetailRow(true), m_iSelectedMeasured);
            using (var brush = new SolidBrush(ForeColor))
                e.Graphics.DrawString(m_strMeasuredLabel, Font, brush, BarArea.Left + 2, DetailRow(true).Top);
        }

        private void DrawStrip(Graphics g, ArrayList regions, Rectangle area)
        {
            for (int i = 0; i < regions.Count; i++)
                FillRegion(g, (ColorRegionWeightedObject)regions[i], Slot(area, i, Count));
            if (m_iGlobalStart >= 0 && m_iGlobalEnd >= m_iGlobalStart && Count > 0)
            {
                Rectangle first = Slot(area, m_iGlobalStart, Count);
                Rectangle last = Slot(area, Math.Min(m_iGlobalEnd, Count - 1), Count);
                using (var pen = new Pen(Color.Red, 2))
                    g.DrawRectangle(pen, first.Left, area.Top, Math.Max(1, last.Right - first.Left - 1), area.Height - 1);
            }
        }

        private void DrawDetail(Graphics g, ArrayList regions, Rectangle area, int iSelected)
        {
            for (int slot = 0; slot < NumberItemInDetailedView; slot++)
            {
                int index = m_iFirstVisible + slot;
                if (index >= regions.Count)
                    break;
                Rectangle rect = Slot(area, slot, NumberItemInDetailedView);
                rect.Inflate(-2, -2);
                FillRegion(g, (ColorRegionWeightedObject)regions[index], rect);
                if (index == iSelected)
                {
                    using (var pen = new Pen(Color.Red, 3))
                        g.DrawRectangle(pen, rect.Left, rect.Top, rect.Width - 1, rect.Height - 1);
                }
            }
        }

        private static void FillRegion(Graphics g, ColorRegionWeightedObject region, Rectangle rect)
        {
            if (region == null || region.Color.IsEmpty || rect.Width <= 0 || rect.Height <= 0)
                return;
            using (var brush = new SolidBrush(region.Color))
                g.FillRectangle(brush, rect);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (Count == 0)
                return;
            foreach (bool bMeasured in new[] { false, true })
            {
                Rectangle strip = StripArea(bMeasured);
                if (strip.Contains(e.Location))
                {
                    int clicked = (int)((e.X - strip.Left) * (float)Count / Math.Max(1, strip.Width));
                    Action<int> handler = GlobalRegionSelection;
                    if (handler != null)
                        handler(Math.Max(0, Math.Min(clicked - NumberItemInDetailedView / 2, Count - NumberItemInDetailedView)));
                    return;
                }
                Rectangle row = DetailRow(bMeasured);
                if (row.Contains(e.Location))
                {
                    int index = m_iFirstVisible + (int)((e.X - row.Left) * (float)NumberItemInDetailedView / Math.Max(1, row.Width));
                    if (bMeasured)
                        SelectedMeasuredPatchIndex = index;
                    else if (m_bAllowExpectedSelection)
                        SelectedExpectedPatchIndex = index;
                    return;
                }
            }
        }

        #endregion

        private static void Raise(Action action)
        {
            if (action != null)
                action();
        }

        /// <summary>Runs the action on the panel's thread (the presenter may call from another).</summary>
        protected void OnOwnThread(MethodInvoker action)
        {
            if (IsHandleCreated && InvokeRequired)
                Invoke(action);
            else
                action();
        }
    }
}
