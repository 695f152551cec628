// Replacement for the maker's ATSIICore.UI.Keys.SelectorBusinessLogic, written from this program's
// calls: the base of the selection logics that a SeriesHolderUserControl shows
// (AlraLio.UI.SeriesHolder.OneStepSelectorBusinessLogic, the program's Multi- and
// TwoStepsSelectorBusinessLogic).
using System;

namespace ATSIICore.UI.Keys
{
    /// <summary>
    /// Which of NumberOfElements elements are selected; SelectionChanged tells the views that show
    /// it when that changes.
    /// </summary>
    public abstract class SelectorBusinessLogic
    {
        /// <summary>Raised after the selection changed.</summary>
        public event Action SelectionChanged;

        public abstract int NumberOfElements { get; }

        /// <summary>First selected index, -1 when nothing is selected.</summary>
        public abstract int GetStartSelection();

        /// <summary>Last selected index, -1 when nothing is selected.</summary>
        public abstract int GetEndSelection();

        /// <summary>What a touch on the element at the index selects.</summary>
        public abstract void Select(int index);

        /// <summary>True when the element at the index is selected.</summary>
        public virtual bool IsSelected(int index)
        {
            int start = GetStartSelection();
            return start >= 0 && index >= start && index <= GetEndSelection();
        }

        protected void FireSelectionChanged()
        {
            Action handler = SelectionChanged;
            if (handler != null)
            {
                handler();
            }
        }
    }
}
