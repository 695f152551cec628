/*
 * Connects a save-target view to its model. A button click calls the model's save with the view's
 * parent window and selected library, and each AvailableUpdate from the model copies Available
 * into the view's SaveTargetAvailability.
 */
using AlraLio.Localization;
using AlraLio.Utility;

namespace ATSII.SaveToLibrary
{
    class SaveTargetToLibraryPresenter
    {
        private readonly ISaveTargetToLibraryModel m_model;
        private readonly ISaveTargetToLibraryView m_view;

        public SaveTargetToLibraryPresenter(ISaveTargetToLibraryModel model, ISaveTargetToLibraryView view)
        {
            m_model = model;
            m_view = view;
            m_view.SaveTargetToLibraryButtonClicked += SaveTargetToLibrary;
            m_model.AvailableUpdate += SetAvailabilityInView;
        }

        private void SetAvailabilityInView()
        {
            m_view.SaveTargetAvailability = m_model.Available;
        }

        private void SaveTargetToLibrary()
        {
            m_model.SaveTargetToLibrary(m_view.ParentWindow, m_view.SelectedLibrary);
        }
    }
}
