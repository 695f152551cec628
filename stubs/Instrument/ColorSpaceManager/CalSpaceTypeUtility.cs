// Replacement for the maker's Instrument.ColorSpaceManager.CalSpaceTypeUtility, written from this program's calls.
namespace Instrument.ColorSpaceManager
{
    /// <summary>
    /// The start-up settings that decide which calibration spaces the program offers: whether a
    /// SpectroEye handheld is in use, and whether the application drives a Capricorn or
    /// ZoneControl device.
    /// </summary>
    public static class CalSpaceTypeUtility
    {
        internal static bool IsSpectroEyeEnabled { get; private set; }

        internal static bool IsCapricornOrZoneControl { get; private set; }

        public static void SetSpectroEyeEnabled(bool bEnabled)
        {
            IsSpectroEyeEnabled = bEnabled;
        }

        public static void SetIsCapricornOrZoneControl(bool bIsCapricornOrZoneControl)
        {
            IsCapricornOrZoneControl = bIsCapricornOrZoneControl;
        }
    }
}
