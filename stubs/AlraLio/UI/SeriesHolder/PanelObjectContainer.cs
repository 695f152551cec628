// Replacement for the maker's AlraLio.UI.SeriesHolder.PanelObjectContainer, written from this
// program's calls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlraLio.UI.SeriesHolder
{
    /// <summary>
    /// The control that shows one element of a series: its painter draws the weighted object, then
    /// the series' selector painter marks it while it is selected.
    /// </summary>
    public class PanelObjectContainer : Control
    {
        private readonly object m_weightedObject;
        private readonly int m_iIndex;
        private readonly APainter m_painter;
        private readonly Action<PanelObjectContainer, Graphics> m_paintSelection;

        /// <param name="weightedObject">the element shown</param>
        /// <param name="iIndex">its index in the series</param>
        /// <param name="painter">draws the element</param>
        /// <param name="paintSelection">marks the element when it is selected (the series' view asks
        /// its selection logic when the element is drawn)</param>
        internal PanelObjectContainer(object weightedObject, int iIndex, APainter painter,
            Action<PanelObjectContainer, Graphics> paintSelection)
        {
            m_weightedObject = weightedObject;
            m_iIndex = iIndex;
            m_painter = painter;
            m_paintSelection = paintSelection;
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                     ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public object GetWeightedObject()
        {
            return m_weightedObject;
        }

        /// <summary>Index of the element in its series.</summary>
        internal int Index
        {
            get { return m_iIndex; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(Parent != null ? Parent.BackColor : BackColor);
            if (m_painter != null)
            {
                m_painter.DrawImpl(this, e.Graphics);
            }
            if (m_paintSelection != null)
            {
                m_paintSelection(this, e.Graphics);
            }
        }
    }
}
