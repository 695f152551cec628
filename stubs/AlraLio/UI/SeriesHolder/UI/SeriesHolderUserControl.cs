// Replacement for the maker's AlraLio.UI.SeriesHolder.UI.SeriesHolderUserControl, written from this
// program's calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AlraLio.UI.Scalable;
using AlraLio.UI.Scalable.Control;
using ATSIICore.UI.Keys;

namespace AlraLio.UI.SeriesHolder.UI
{
    /// <summary>
    /// Shows a window of the elements of a series side by side (a colour bar's patches, a press's
    /// keys), each drawn by the series' painter, with marks under them from the tick painter. The
    /// selection comes from a selection logic: a touch on an element selects it there and raises
    /// eElementSelected, and the selector painter marks the selected elements whenever the logic's
    /// selection changes. The window follows the selection when it moves out of sight.
    /// </summary>
    public class SeriesHolderUserControl : ScalablePanel
    {
        public delegate void ElementSelected();

        private readonly List<object> m_elements = new List<object>();
        private readonly List<PanelObjectContainer> m_containers = new List<PanelObjectContainer>();
        private APainter m_painter;
        private ASelectorPainter m_selectorPainter;
        private ATickPainter m_tickPainter;
        private SelectorBusinessLogic m_selector;
        private int m_iFirstVisible;
        private int m_iVisibleCount;
        private bool m_bShowSelection = true;
        private bool m_bAllowSelection = true;
        private bool m_bSmallColorBar;

        /// <summary>Raised when the user touched an element and so selected it.</summary>
        public event ElementSelected eElementSelected;

        /// <summary>
        /// A short bar: its elements keep a narrow width instead of sharing the whole width.
        /// </summary>
        public bool IsASmallColorBar
        {
            get { return m_bSmallColorBar; }
            set
            {
                m_bSmallColorBar = value;
                LayoutContainers();
            }
        }

        /// <summary>
        /// Shows a series: its elements (in the order the collection gives them; a colour bar
        /// segment gives its patches), drawn by the painter, marked by the selector and tick
        /// painters, selected through the selection logic, the elements from iStartIndex to
        /// iEndIndex in view.
        /// </summary>
        public void InitializeMembers(ICollection weightedObjects, APainter painter, ASelectorPainter selectorPainter,
            ATickPainter tickPainter, SelectorBusinessLogic selector, int iStartIndex, int iEndIndex)
        {
            if (m_selector != null)
            {
                m_selector.SelectionChanged -= OnSelectionChanged;
            }
            m_elements.Clear();
            foreach (object element in weightedObjects)
            {
                m_elements.Add(element);
            }
            m_painter = painter;
            m_selectorPainter = selectorPainter;
            m_tickPainter = tickPainter;
            m_selector = selector;
            if (m_selector != null)
            {
                m_selector.SelectionChanged += OnSelectionChanged;
            }
            m_bShowSelection = true;
            SetWindow(iStartIndex, iEndIndex - iStartIndex + 1);
        }

        /// <summary>Brings the elements from iStartIndex to iEndIndex into view.</summary>
        public void ShowSelection(int iStartIndex, int iEndIndex)
        {
            SetWindow(iStartIndex, iEndIndex - iStartIndex + 1);
        }

        /// <summary>Selects the element at the index through the selection logic (no event).</summary>
        public void Select(int index)
        {
            m_bShowSelection = true;
            if (m_selector != null)
            {
                m_selector.Select(index);
            }
            InvalidateContainers();
        }

        /// <summary>Hides the selection marks until the next selection.</summary>
        public void Deselect()
        {
            m_bShowSelection = false;
            InvalidateContainers();
        }

        public void SetDoubleBufferingOn(bool bOn)
        {
            DoubleBuffered = bOn;
        }

        /// <summary>Sizes the control from its design size; the elements are laid out again.</summary>
        public override void Scale()
        {
            ControlScaler.ScaleBounds(this);
            LayoutContainers();
        }

        #region For the colour region views

        /// <summary>Index of the first element in view.</summary>
        private protected int FirstVisible
        {
            get { return m_iFirstVisible; }
        }

        /// <summary>Number of elements in view.</summary>
        private protected int VisibleCount
        {
            get { return m_iVisibleCount; }
        }

        private protected int ElementCount
        {
            get { return m_elements.Count; }
        }

        /// <summary>Whether a touch selects an element.</summary>
        private protected bool AllowSelection
        {
            get { return m_bAllowSelection; }
            set { m_bAllowSelection = value; }
        }

        /// <summary>Puts count elements in view from first, kept within the series.</summary>
        private protected void SetWindow(int first, int count)
        {
            m_iVisibleCount = Math.Max(1, count);
            m_iFirstVisible = Math.Max(0, Math.Min(first, m_elements.Count - m_iVisibleCount));
            RebuildContainers();
        }

        #endregion

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            LayoutContainers();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (m_tickPainter == null || m_tickPainter.Height <= 0)
            {
                return;
            }
            int tickHeight = TickAreaHeight;
            foreach (PanelObjectContainer container in m_containers)
            {
                Rectangle area = new Rectangle(container.Left, Height - tickHeight, container.Width, tickHeight);
                m_tickPainter.Draw(e.Graphics, area, container.Index);
            }
        }

        private int TickAreaHeight
        {
            get
            {
                return m_tickPainter == null ? 0 : (int)(m_tickPainter.Height * ScreenResolution.GetScaleFactorY());
            }
        }

        private void RebuildContainers()
        {
            SuspendLayout();
            foreach (PanelObjectContainer container in m_containers)
            {
                Controls.Remove(container);
                container.Dispose();
            }
            m_containers.Clear();
            int last = Math.Min(m_elements.Count, m_iFirstVisible + m_iVisibleCount);
            for (int i = m_iFirstVisible; i < last; i++)
            {
                PanelObjectContainer container = new PanelObjectContainer(m_elements[i], i, m_painter, PaintSelection);
                container.MouseClick += OnContainerClicked;
                m_containers.Add(container);
                Controls.Add(container);
            }
            LayoutContainers();
            ResumeLayout(true);
            Invalidate();
        }

        private void LayoutContainers()
        {
            if (m_containers.Count == 0)
            {
                return;
            }
            int height = Math.Max(1, Height - TickAreaHeight);
            int slots = Math.Max(1, m_iVisibleCount);
            int width = Math.Max(1, Width / slots);
            if (m_bSmallColorBar)
            {
                width = Math.Max(1, Math.Min(width, height / 2));
            }
            for (int i = 0; i < m_containers.Count; i++)
            {
                m_containers[i].Bounds = new Rectangle(i * width, 0, width, height);
            }
        }

        private void PaintSelection(PanelObjectContainer container, Graphics g)
        {
            if (!m_bShowSelection || m_selector == null || m_selectorPainter == null)
            {
                return;
            }
            int index = container.Index;
            if (!m_selector.IsSelected(index))
            {
                return;
            }
            bool isFirst = index == m_iFirstVisible || !m_selector.IsSelected(index - 1);
            bool isLast = index == m_iFirstVisible + m_iVisibleCount - 1 || !m_selector.IsSelected(index + 1);
            m_selectorPainter.Draw(g, new Rectangle(Point.Empty, container.ClientSize), isFirst, isLast);
        }

        private void OnContainerClicked(object sender, MouseEventArgs e)
        {
            if (!m_bAllowSelection || m_selector == null)
            {
                return;
            }
            m_bShowSelection = true;
            m_selector.Select(((PanelObjectContainer)sender).Index);
            InvalidateContainers();
            ElementSelected handler = eElementSelected;
            if (handler != null)
            {
                handler();
            }
        }

        private void OnSelectionChanged()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action(OnSelectionChanged));
                return;
            }
            int start = m_selector.GetStartSelection();
            if (start >= 0 && m_iVisibleCount < m_elements.Count &&
                (start < m_iFirstVisible || start >= m_iFirstVisible + m_iVisibleCount))
            {
                SetWindow(start < m_iFirstVisible ? start : start - m_iVisibleCount + 1, m_iVisibleCount);
                return;
            }
            InvalidateContainers();
        }

        private void InvalidateContainers()
        {
            foreach (PanelObjectContainer container in m_containers)
            {
                container.Invalidate();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && m_selector != null)
            {
                m_selector.SelectionChanged -= OnSelectionChanged;
            }
            base.Dispose(disposing);
        }
    }
}
