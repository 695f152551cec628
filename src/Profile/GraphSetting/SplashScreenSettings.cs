using AlraLio.Utility.Application;

namespace ATSII.Profile.GraphSetting
{
    /// <summary>
    /// What the splash screen shows about the program that is starting.
    /// </summary>
    public class SplashScreenSettings
    {
        public SplashScreenSettings(bool isBelreroApplication, EApplicationType applicationType, bool isDensityOnly)
        {
            IsBelreroApplication = isBelreroApplication;
            ApplicationType = applicationType;
            IsDensityOnly = isDensityOnly;
        }

        public bool IsBelreroApplication { get; private set; }

        public EApplicationType ApplicationType { get; private set; }

        public bool IsDensityOnly { get; private set; }
    }
}
