// Replacement for the maker's AlraLio.UI.SeriesHolder.OneStepSelectorBusinessLogic, written from
// this program's calls.
using System;
using ATSIICore.UI.Keys;

namespace AlraLio.UI.SeriesHolder
{
    /// <summary>
    /// Selects a window of NumberOfElementsInSelection consecutive elements out of
    /// NumberOfElements: Select(index) puts the window at the index (moved back so it fits at the
    /// end), Select(start, end) takes any range, and ShiftLeft/ShiftRight move the window by one.
    /// Nothing is selected (start and end -1) until the first Select.
    /// </summary>
    public class OneStepSelectorBusinessLogic : SelectorBusinessLogic
    {
        private readonly int m_iNumberOfElements;
        private readonly int m_iNumberOfElementsInSelection;
        private int m_iStart = -1;
        private int m_iEnd = -1;

        public OneStepSelectorBusinessLogic(int iNumberOfElements, int iNumberOfElementsInSelection)
        {
            m_iNumberOfElements = Math.Max(0, iNumberOfElements);
            m_iNumberOfElementsInSelection = Math.Max(1, iNumberOfElementsInSelection);
        }

        public override int NumberOfElements
        {
            get { return m_iNumberOfElements; }
        }

        public int NumberOfElementsInSelection
        {
            get { return m_iNumberOfElementsInSelection; }
        }

        public override int GetStartSelection()
        {
            return m_iStart;
        }

        public override int GetEndSelection()
        {
            return m_iEnd;
        }

        public override void Select(int index)
        {
            if (m_iNumberOfElements == 0)
            {
                return;
            }
            int start = Math.Max(0, Math.Min(index, m_iNumberOfElements - m_iNumberOfElementsInSelection));
            int end = Math.Min(m_iNumberOfElements - 1, start + m_iNumberOfElementsInSelection - 1);
            SetSelection(start, end);
        }

        /// <summary>Selects from iStart to iEnd, kept within the elements.</summary>
        public void Select(int iStart, int iEnd)
        {
            if (m_iNumberOfElements == 0)
            {
                return;
            }
            int start = Math.Max(0, Math.Min(iStart, m_iNumberOfElements - 1));
            SetSelection(start, Math.Max(start, Math.Min(iEnd, m_iNumberOfElements - 1)));
        }

        public bool CanShiftLeft()
        {
            return m_iStart > 0;
        }

        public bool CanShiftRight()
        {
            return m_iEnd >= 0 && m_iEnd < m_iNumberOfElements - 1;
        }

        public void ShiftLeft()
        {
            if (CanShiftLeft())
            {
                SetSelection(m_iStart - 1, m_iEnd - 1);
            }
        }

        public void ShiftRight()
        {
            if (CanShiftRight())
            {
                SetSelection(m_iStart + 1, m_iEnd + 1);
            }
        }

        private void SetSelection(int start, int end)
        {
            if (start == m_iStart && end == m_iEnd)
            {
                return;
            }
            m_iStart = start;
            m_iEnd = end;
            FireSelectionChanged();
        }
    }
}
