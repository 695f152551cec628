// Replacement for the maker's ATSIICore.Connection.EScanningDeviceType, written from this program's calls.
namespace ATSIICore.Connection
{
    /// <summary>
    /// How a ZoneControl system scans: strip by strip with the handheld (dialog) or with the auto
    /// scanner.
    /// </summary>
    public enum EScanningDeviceType
    {
        DIALOG,
        eST_AutoScan,
    }
}
