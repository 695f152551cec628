namespace ATSII.Profile.ProfileViewer
{
    using ATSII.Instrument;
    using ATSII.Profile.Data;
    using ATSIICore;
    using ATSIICore.Connection.Handheld;
    using ATSIICore.Profiling;
    using ATSIICore.UI;
    using ATSIICore.Util;
    using ColorRegionViewer;
    using global::Handheld;
    using GenericGUI;
    using System.Windows.Forms;

    /// <summary>
    /// This class encapsulates the creation of the Profile Viewer view and presenter.
    /// It is provided to the ProfileViewLauncher and replaces the Launcher's previously
    /// hard-wired responsibility of creating the view and presenter.
    /// 
    /// A Prudent Designer could encapsulate all the constructor parameters of the view and presenter and
    /// thereby support IoC with considerable less development effort.
    /// </summary>
    public class ProfileViewBuilder
    {
        #region Constructor

        /// <summary>
        /// The simple constructor that just creates the actual builder
        /// </summary>
        public ProfileViewBuilder(
            IDudFinderModel dudFinderModel,
            ColorRegionWeightedObjectArrayListHelper colorRegionHelper,
        IProfileViewChangeFilenameModel profileViewChangeFilenameModel)
        {
            _dudFinderModel = dudFinderModel;
            _colorRegionHelper = colorRegionHelper;
            _profileViewChangeFilenameModel = profileViewChangeFilenameModel;
        }

        /// <summary>
        /// Only for mocking! Yeah, I know, can't help that because
        /// Rhino Mocks, the mocking framework I'm using, can't handle anonymous constructors
        /// of mocked SUTs
        /// </summary>
        protected ProfileViewBuilder()
        { }

        #endregion Constructor

        #region Virtual methods

        /// <summary>
        /// Simply creates a view according to the constructors of the view. 
        /// To create a different type of view, create a subclass of ProfileViewBuilder
        /// and re-implement this method
        /// </summary>
        /// <returns></returns>
        public virtual IProfileViewView CreateView()
        {
            return new DlgProfileView();
        }
        /// <summary>
        /// Simply creates a presenter according to the constructors of the presenter. 
        /// To create a different type of presenter, create a subclass of ProfileViewBuilder
        /// and re - implement this method
        /// </summary>
        /// <param name="view"></param>
        public virtual void CreatePresenter(
            IProfileViewView view,
            MeasuredProfile measuredProfile,
            ProfileTarget expectedProfile,
            IVacuumHotKeyHelper vacuumHotKeyHelper,
            HandheldConnectionLauncher hhConnectionLauncher,
            IHandheldConnectionStatus hhConnectionStatus,
            ProfilingEnvironmentItem profilingEnvironmentItem,
            InstrumentOptions instrumentOptions,
            ATS2IniFile ats2INIFile,
            ICurrentSystemCalSpaceType currentSystemCalSpaceType,
            ICurrentMeasurementConditionHolder currentMeasurementConditionHolder)
        {
            // The viewer presenter and the colour-region presenter share one model instance, so
            // both work on the same expected and measured profile.
            ProfileViewModel profileModel = new ProfileViewModel(expectedProfile, measuredProfile);

            // A single Shower wraps the view and is passed to both presenters.
            var shower = new Shower(view);

            // The presenter is not stored; it is kept alive only by the event wiring it sets up
            // with the view and model.
            new ColorRegionViewerPresenter(
                profileModel, this._dudFinderModel, view.ColorRegionViewer, this._colorRegionHelper, false, true, false, false, shower);

            // Each call creates a new launcher, but the filename model is the one held by this
            // builder and is shared across every presenter it creates.
            ProfileViewChangeFilenameLauncher changeFilenameLauncher =
                new ProfileViewChangeFilenameLauncher(new ProfileViewChangeFilenameBuilder());

            // This must happen before the presenter is built. Configure stores the current
            // filenames, or restores them when the same item is configured again.
            _profileViewChangeFilenameModel.Configure(profilingEnvironmentItem);

            // As with the colour-region presenter, the instance is not kept; the view holds it
            // through its handlers.
            new ProfileViewPresenter(profileModel,
                                     view, shower,
                                     vacuumHotKeyHelper,
                                     hhConnectionLauncher,
                                     hhConnectionStatus,
                                     changeFilenameLauncher,
                                     _profileViewChangeFilenameModel,
                                     new HandheldEventHelper(new HandheldDeviceManagerInstanceGetter(), new VirtualHandheldHelperFactory()),
                                     instrumentOptions,
                                     ats2INIFile,
                                     currentSystemCalSpaceType,
                                     currentMeasurementConditionHolder);
        }

        #endregion Virtual methods

        #region private variables

        private readonly IDudFinderModel _dudFinderModel;
        private readonly ColorRegionWeightedObjectArrayListHelper _colorRegionHelper;
        private readonly IProfileViewChangeFilenameModel _profileViewChangeFilenameModel;

        #endregion private variables
    }
}
