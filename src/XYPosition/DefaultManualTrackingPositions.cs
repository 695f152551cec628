using ATSIICore.Util;
using ColorBar;

namespace ATSII.XYPosition
{
    /// <summary>
    /// Data class for containing Default values used in this feature.
    /// </summary>
    public class DefaultManualTrackingPositions
    {
        private bool m_bIsManualTrackingDefault;
        private IManualTrackingPositions m_frontDefaults;
        private IManualTrackingPositions m_backDefaults;

        public DefaultManualTrackingPositions(bool bIsManualTrackingDefault, IManualTrackingPositions frontDefaults, IManualTrackingPositions backDefaults)
        {
            this.m_bIsManualTrackingDefault = bIsManualTrackingDefault;
            this.m_frontDefaults = frontDefaults;
            this.m_backDefaults = backDefaults;
        }

        /// <summary>
        /// Returns flag indicating if manual tracking is default.
        /// </summary>
        /// <returns>Returns flag indicating if manual tracking is default.</returns>
        public bool GetIsManualTrackingDefault()
        {
            return this.m_bIsManualTrackingDefault;
        }

        /// <summary>
        /// Returns the front side manual tracking defaults.
        /// </summary>
        /// <returns>Returns the front side manual tracking defaults.</returns>
        public IManualTrackingPositions GetFrontManualTrackingPositions()
        {
            return this.m_frontDefaults;
        }
        /// <summary>
        /// Returns the back side manual tracking defaults.
        /// </summary>
        /// <returns>Returns the back side manual tracking defaults.</returns>
        public IManualTrackingPositions GetBackManualTrackingPositions()
        {
            return this.m_backDefaults;
        }

    }

    /// <summary>
    /// Positions backed by the INI options, so every read and write goes straight through to that
    /// store instead of being cached.
    /// </summary>
    public class IniBasedManualTrackingPositions : IManualTrackingPositions
    {
        private readonly PressToolOptionsFromIniFile _pressToolOptionsFromINIFile;

        public IniBasedManualTrackingPositions(PressToolOptionsFromIniFile pressToolOptionsFromINIFile)
        {
            _pressToolOptionsFromINIFile = pressToolOptionsFromINIFile;
        }

        /// <summary>
        /// Setting a value here writes the persisted default.
        /// </summary>
        public double X1Position {
            get { return _pressToolOptionsFromINIFile.GetDefaultX1Position(); }
            set { _pressToolOptionsFromINIFile.SetDefaultX1Position(value); }
        }

        public double X2Position {
            get { return _pressToolOptionsFromINIFile.GetDefaultX2Position(); }
            set { _pressToolOptionsFromINIFile.SetDefaultX2Position(value); }
        }

        public double Y1Position {
            get { return _pressToolOptionsFromINIFile.GetDefaultY1Position(); }
            set { _pressToolOptionsFromINIFile.SetDefaultY1Position(value); }
        }

        public double Y2Position {
            get { return _pressToolOptionsFromINIFile.GetDefaultY2Position(); }
            set { _pressToolOptionsFromINIFile.SetDefaultY2Position(value); }
        }
    }
}
