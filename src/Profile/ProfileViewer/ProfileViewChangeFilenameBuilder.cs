namespace ATSII.Profile.ProfileViewer
{
    /// <summary>
    /// This class encapsulates the creation of the Profile Viewer Change filename view and presenter.
    /// It is provided to the ProfileViewChangeFilenameLauncher and replaces the Launcher's previously
    /// hard-wired responsibility of creating the view and presenter.
    /// 
    /// A Prudent Designer could encapsulate all the constructor parameters of the view and presenter and
    /// could thereby support IoC with considerable less development effort.
    /// </summary>
    public class ProfileViewChangeFilenameBuilder
    {
        /// <summary>
        /// Empty Constructor
        /// </summary>
        public ProfileViewChangeFilenameBuilder()
        { }

        /// <summary>
        /// Simply creates a view according to the constructors of the view. 
        /// To create a different type of view, create a subclass of ProfileViewChangeFilenameBuilder
        /// and re-implement this method
        /// </summary>
        /// <returns></returns>
        public virtual IProfileViewChangeFilenameView  CreateView()
        {
            // Override this in a subclass to supply another view, for example a test double.
            return new DlgProfileViewChangeFilenameView();
        }
        /// <summary>
        /// Simply creates a presenter according to the constructors of the presenter. 
        /// To create a different type of presenter, create a subclass of ProfileViewChangeFilenameBuilder
        /// and re-implement this method
        /// </summary>
        /// <param name="view"></param>
        /// <returns></returns>
        public virtual ProfileViewChangeFilenamePresenter CreatePresenter(IProfileViewChangeFilenameView view, IProfileViewChangeFilenameModel model)
        {
            return new ProfileViewChangeFilenamePresenter(view, model);
        }
    }
}
