namespace Handheld
{
    /// <summary>
    /// Whether a spot measurement device (handheld) is connected, and whether it measures
    /// density only.
    /// </summary>
    public interface IHandheldConnectionStatus
    {
        bool IsDeviceConnected { get; }
        bool IsDensityOnlyDevice { get; }
    }
}
