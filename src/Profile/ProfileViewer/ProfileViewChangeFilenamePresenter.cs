/*
 * Binds the change-filename dialog to its model. The constructor registers the OK and apply
 * handlers on the view, then copies both names and the three editable flags from the model into
 * the view. OK writes both names from the view back into the model and then closes the view. Apply
 * only copies the profile name into the view's measured-data box. Because the presenter writes to
 * the model only on OK, closing the dialog any other way leaves the model's names as they were
 * loaded.
 */
namespace ATSII.Profile.ProfileViewer
{
    /// <summary>
    /// Provides the functionality to present the States of SUT (ProfileViewerView).
    /// </summary>
    public class ProfileViewChangeFilenamePresenter
    {
        private IProfileViewChangeFilenameView m_view;
        private IProfileViewChangeFilenameModel m_model;

        #region constructor
        public ProfileViewChangeFilenamePresenter(IProfileViewChangeFilenameView view, IProfileViewChangeFilenameModel model)
        {
            m_view = view;
            m_model = model;

            AddListeners();
            UpdateUI();
        }
        #endregion constructor

        #region private methodes
        private void AddListeners()
        {
            m_view.AddOkEventHandler(this.OnOkEventHandler);
            m_view.AddApplyToMeasuredDataEventHandler(this.OnApplyToMeasuredDataEventHandler);
        }

        private void UpdateUI()
        {
            m_view.ProfileFileName = m_model.ProfileFileName;
            m_view.ProfileMeasuredDataFileName = m_model.ProfileMeasuredDataFileName;

            m_view.ProfileFileNameEditable = m_model.IsProfileFileNameEditable();
            m_view.ProfileMeasuredFileNameEditable = m_model.IsProfileMeasuredFileNameEditable();

            // Apply is enabled only when the model reports both names as editable.
            m_view.ApplyToMeasuredDataEditable = m_model.IsApplyToMeasuredDataEditable();
        }

        private void OnOkEventHandler()
        {
            // Both names are written back before Close, so the model already holds the edited
            // values when the dialog ends.
            m_model.ProfileFileName = m_view.ProfileFileName;
            m_model.ProfileMeasuredDataFileName = m_view.ProfileMeasuredDataFileName;

            m_view.Close();
        }

        private void OnApplyToMeasuredDataEventHandler()
        {
            // This changes only the view's text and reaches the model only if OK is pressed
            // afterwards. The view's setter skips its name check, so the apply caption and the
            // remembered measured-data name are left unchanged.
            m_view.ProfileMeasuredDataFileName = m_view.ProfileFileName;
        }

        #endregion Private Methods
    }
}
