namespace ATSII.Profile.ProfileViewer
{
    using ATSIICore.Profiling;

    /// <summary>
    /// Summary description for ProfileViewChangeFilenameModel.
    /// </summary>
    public class ProfileViewChangeFilenameModel : IProfileViewChangeFilenameModel
    {
        #region Attributes

        private ProfilingEnvironmentItem m_item;
        private string m_profileFileName;
        private string m_profileMeasuredDataFileName;

        #endregion Attributes

        #region Constructor

        /// <summary>
        /// Default Constructor
        /// </summary>
        public ProfileViewChangeFilenameModel()
        { }

        #endregion Constructor

        #region IChangeFilenameModel Implementation
        /// <summary>
        /// Sets the actual configuration. Restores Filenames temporarily
        /// stored if file selection has been canceled so that on reopen
        /// the formerly selected filename is displayed.
        /// </summary>
        /// <param name="item"></param>
        public void Configure(ProfilingEnvironmentItem item)
        {
            // Reference equality. Configuring the same item again puts back the names stored on
            // the first call, which overwrites anything written to the item since then.
            if (item == m_item)
            {
                // this avoids loosing the edited but not applied filenames if 
                // item has not changed between openings of the filename view

                item.ProfileFileName = m_profileFileName;
                item.ProfileMeasuredDataFileName = m_profileMeasuredDataFileName;
            }
            else
            {// store current filenames to be able to restore them if UI is exited by cancel
                // A new item: its current names are captured as the baseline for any later
                // Configure with this same item.
                m_profileFileName = item.ProfileFileName;
                m_profileMeasuredDataFileName = item.ProfileMeasuredDataFileName;
            }
            // Every other member reads m_item, so Configure has to be called before any of them,
            // or they throw NullReferenceException.
            m_item = item; 
        }

        /// <summary>
        /// True when at least one of the two names can be edited.
        /// </summary>
        public bool IsEditable()
        {
            return (IsProfileFileNameEditable() || IsProfileMeasuredFileNameEditable());
        }

        public bool IsProfileFileNameEditable()
        {
            return m_item.SaveProfileFile;
        }

        public bool IsProfileMeasuredFileNameEditable()
        {
            return m_item.SaveProfileMeasuredData;
        }

        public string ProfileFileName
        {
            get
            {
                return m_item.ProfileFileName;
            }
            set
            {
                m_item.ProfileFileName = value;
            }
        }

        public string ProfileFolderName
        {
            get
            {
                return m_item.ProfileFolderName;
            }
        }

        public string ProfileMeasuredDataFileName
        {
            get
            {
                return m_item.ProfileMeasuredDataFileName;
            }
            set
            {
                m_item.ProfileMeasuredDataFileName = value;
            }
        }

        public string ProfileMeasuredDataFolderName
        {
            get
            {
                return m_item.MeasuredDataFolderName;
            }
        }

        /// <summary>
        /// The apply button copies the profile name into the measured-data name, so it needs both
        /// names to be editable. For example, false and true gives false.
        /// </summary>
        public bool IsApplyToMeasuredDataEditable()
        {
            return (IsProfileFileNameEditable() && IsProfileMeasuredFileNameEditable());
        }
        #endregion IChangeFilenameModel Implementation
    }
}
