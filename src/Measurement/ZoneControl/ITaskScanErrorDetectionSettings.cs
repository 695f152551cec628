namespace ATSII.Measurement.ZoneControl
{
    /// <summary>
    /// Whether the scans of the strips (tasks) are checked for errors, in make ready and in
    /// production.
    /// </summary>
    public interface ITaskScanErrorDetectionSettings
    {
        bool VerifyTaskScanInMakeReadyMode { get; set; }
        bool VerifyTaskScanInProductionMode { get; set; }
    }
}
