// Replacement for the maker's ColorRegionViewer.ShiftToExpected.ShiftToExpectedPresenter, written from this program's calls.
using AlraLio.UI.Scalable.Control.ColorRegion;

namespace ColorRegionViewer.ShiftToExpected
{
    /// <summary>
    /// Joins a shift to expected model and its view: the shift button works once an expected patch
    /// is picked, the bar shows the shift, and Save keeps it.
    /// </summary>
    public class ShiftToExpectedPresenter
    {
        private readonly IShiftToExpectedModel m_model;
        private readonly IShiftToExpectedView m_view;

        public ShiftToExpectedPresenter(IShiftToExpectedModel model, IShiftToExpectedView view)
        {
            m_model = model;
            m_view = view;
            m_model.eAvailable += OnAvailable;
            m_model.eMeasuredShifted += OnMeasuredShifted;
            m_model.eSavable += OnSavable;
            m_view.ExpectedSelectionChanged += OnExpectedSelectionChanged;
            m_view.ShiftToExpectedRequest += OnShiftToExpectedRequest;
            m_view.SaveRequest += OnSaveRequest;
            m_view.ShiftToExpectedEnabled = false;
        }

        private void OnAvailable(bool bAvailable)
        {
            m_view.SetShiftToExpectedVisible(bAvailable);
        }

        private void OnMeasuredShifted(ColorRegionWeightedObjectArrayList regions)
        {
            m_view.LoadColorBarMeasured(regions);
        }

        private void OnSavable(bool bSavable)
        {
            m_view.SaveEnabled = bSavable;
        }

        private void OnExpectedSelectionChanged()
        {
            m_view.ShiftToExpectedEnabled = m_view.SelectedExpectedPatchIndex >= 0 && m_view.SelectedMeasuredPatchIndex >= 0;
        }

        private void OnShiftToExpectedRequest()
        {
            m_model.ShiftToExpected(m_view.SelectedMeasuredPatchIndex, m_view.SelectedExpectedPatchIndex);
        }

        private void OnSaveRequest()
        {
            m_model.Save();
        }
    }
}
