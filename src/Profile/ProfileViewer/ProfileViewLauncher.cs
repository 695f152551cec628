using ATSII.Instrument;
using ATSII.Profile.Data;
using System;
using System.Windows.Forms;
using GenericGUI;
using ATSIICore;
using ATSIICore.Connection.Handheld;
using ATSIICore.Profiling;
using ATSIICore.Util;
using ATSIICore.UI;
using Handheld;

namespace ATSII.Profile.ProfileViewer
{
    /// <summary>
    /// Summary description for ProfileViewerLauncher.
    /// </summary>
    public class ProfileViewLauncher
    {
        #region constructor

        public ProfileViewLauncher(ProfileViewBuilder builder, 
            InstrumentOptions instrumentOptions,
            ATS2IniFile ats2INIFile,
            ICurrentSystemCalSpaceType calSpaceType,
            ICurrentMeasurementConditionHolder measurementConditionHolder)
        {
            // Only the builder is checked for null; the remaining dependencies are stored as given
            // and only used when CreatePresenter runs.
            if (builder == null)
            {
                throw new ArgumentNullException("builder");
            }
            m_builder = builder;
            _instrumentOptions = instrumentOptions;
            _ats2INIFile = ats2INIFile;
            _calSpaceType = calSpaceType;
            _measurementConditionHolder = measurementConditionHolder;
        }

        /// <summary>
        /// Only for mocking! Yeah okay
        /// </summary>
        protected ProfileViewLauncher()
        {}

        #endregion constructor

        #region Virtual methods

        /// <summary>
        /// The Launch method connects the View and the Presenter and thereby responds to the request
        /// of the invoking class to create a Profile Viewer component.
        ///
        /// To enter a subclass here, you can use a ProfileViewBuilder that creates the appropriate view and presenter
        /// </summary>
        /// <param name="profileData"></param>
        /// <param name="expectedProfile"></param>
        /// <param name="parent"></param>
        public virtual MeasuredProfile LaunchProfileView(
            MeasuredProfile profileData,
            ProfileTarget expectedProfile,
            IWin32Window parent,
            IVacuumHotKeyHelper vacuumHotKeyHelper,
            HandheldConnectionLauncher hhConnectionLauncher,
            IHandheldConnectionStatus hhConnectionStatus,
            ProfilingEnvironmentItem profilingEnvironmentItem)
        {
            // The view has to exist before the presenter, since the presenter attaches itself to
            // it.
            IProfileViewView profileViewerView = m_builder.CreateView();
            // Only the reference is aliased, so the returned object is the same one that was
            // passed in, as changed by the presenter during the dialog.
            MeasuredProfile viewerResult = profileData;
            m_builder.CreatePresenter(profileViewerView, viewerResult, expectedProfile, vacuumHotKeyHelper,
                hhConnectionLauncher, hhConnectionStatus, profilingEnvironmentItem, _instrumentOptions, _ats2INIFile, _calSpaceType, _measurementConditionHolder);
            // Blocks until the dialog closes. Any result other than OK makes this return null,
            // even if the profile object was already changed.
            if (profileViewerView.ShowDialog(parent) == DialogResult.OK)
            {
                return viewerResult;
            }
            return null;
        }

        #endregion virtual methods

        #region Attributes

        private readonly ProfileViewBuilder m_builder;
        private readonly InstrumentOptions _instrumentOptions;
        private readonly ATS2IniFile _ats2INIFile;
        private readonly ICurrentSystemCalSpaceType _calSpaceType;
        private readonly ICurrentMeasurementConditionHolder _measurementConditionHolder;

        #endregion Attributes
    }
}
