// Replacement for the maker's ATSIICore.Connection.Exact.EScanStatus, written from this program's calls.
namespace ATSIICore.Connection.Exact
{
    /// <summary>
    /// State of a scan on an eXact device.
    /// </summary>
    public enum EScanStatus
    {
        Idle,
        ScanBusy,
        ScanComplete,
        ScanCompleteTakingMeasurements,
        ScanDataReady,
        Paused,
        Cancelled,
        Error,
    }
}
