// Replacement for the maker's ATSIICore.IBluetoothSystemInfo, written from this program's calls.
namespace ATSIICore
{
    /// <summary>The Bluetooth devices this machine can reach.</summary>
    public interface IBluetoothSystemInfo
    {
        string[] GetAvailableBluetoothDevices();
    }
}
