namespace ATSII.Profile.ProfileViewer
{
    /// <summary>
    /// Summary description for ProfileViewChangeFilenameLauncher.
    /// </summary>
    public class ProfileViewChangeFilenameLauncher
    {
        #region constructor

        public ProfileViewChangeFilenameLauncher(ProfileViewChangeFilenameBuilder builder)
        {
            m_builder = builder;
        }

        /// <summary>
        /// Only for mocking! Yeah okay
        /// </summary>
        protected ProfileViewChangeFilenameLauncher()
        {}
        #endregion constructor


        #region virtual methods

        /// <summary>
        /// The Launch method connects the View and the Presenter and thereby responds to the request
        /// of the invoking class to create a Profile Viewer Change Filename component.
        ///
        /// To enter a subclass here, you can use a ProfileViewChangeFilenameBuilder that creates the appropriate view and presenter
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="model"></param>
        public virtual void LaunchChangeFilenameView(System.Windows.Forms.IWin32Window parent, IProfileViewChangeFilenameModel model)
        {
            // A fresh view is created on every launch, so no control state carries over from an
            // earlier opening.
            IProfileViewChangeFilenameView profileViewerChangeFilenameView = m_builder.CreateView();

            // The returned presenter is discarded; it lives only through the handlers it
            // registered on the view.
            m_builder.CreatePresenter(profileViewerChangeFilenameView, model);
            // The dialog result is ignored. Whether the names were kept depends only on whether OK
            // wrote them back into the model.
            profileViewerChangeFilenameView.ShowDialog(parent);
        }

        #endregion virtual methods

        #region Attributes

        private ProfileViewChangeFilenameBuilder m_builder;

        #endregion Attributes
    }
}
