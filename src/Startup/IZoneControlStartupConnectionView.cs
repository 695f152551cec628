using System;
using AlraLio.Utility;

namespace ATSII.Startup
{
    /// <summary>
    /// Interface to the ZonecontolProductDetectStartupDlg - for mocking
    /// </summary>
	public interface IZoneControlStartupConnectionView
	{
		/// <summary>
		/// use the local USB connection
		/// </summary>
		event System.Action ConnectThroughUSBEvent;

		/// <summary>
		/// use the local bluetooth connection
		/// </summary>
		event System.Action ConnectThroughBluetoothEvent;

		/// <summary>
		/// a bluetooth device was selected
		/// </summary>
		event System.Action BluetoothDeviceSelectedEvent;

		/// <summary>
		/// was the local USB connection requested
		/// </summary>
		bool ConnectThroughUSBSelected { get; set; }

		/// <summary>
		/// was the local bluetooth connection requested
		/// </summary>
		bool ConnectThroughBluetoothSelected { get; set; }

		/// <summary>
		/// bluetooth options enabled (ie "adapter available")
		/// </summary>
		bool BluetoothOptionsEnabled { set; }

		/// <summary>
		/// name of the selected bluetooth device
		/// </summary>
		string BluetoothConnectionName { get; set; }

		/// <summary>
		/// set the list of available bluetooth devices
		/// </summary>
		/// <param name="devices"></param>
		void SetAvailableBluetoothDevices(string[] devices);
	}
}
