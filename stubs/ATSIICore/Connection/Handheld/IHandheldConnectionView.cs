// Replacement for the maker's ATSIICore.Connection.Handheld.IHandheldConnectionView, written from this program's calls.
using System;
using System.Windows.Forms;

namespace ATSIICore.Connection.Handheld
{
    /// <summary>
    /// The dialog that chooses how the handheld is connected: through USB or through one of the
    /// Bluetooth devices in reach.
    /// </summary>
    public interface IHandheldConnectionView
    {
        event Action ConnectThroughUSBEvent;
        event Action ConnectThroughBluetoothEvent;
        event Action BluetoothDeviceSelectedEvent;

        /// <summary>
        /// The user asked to connect.
        /// </summary>
        event Action Connect;

        bool ConnectThroughUSBSelected { set; }
        bool ConnectThroughBluetoothSelected { set; }
        bool BluetoothOptionsEnabled { set; }
        string BluetoothConnectionName { get; set; }
        void SetAvailableBluetoothDevices(string[] devices);

        DialogResult DialogResult { get; set; }
        void Close();
    }
}
