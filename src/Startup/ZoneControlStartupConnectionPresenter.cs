/*
 * Mediates between a handheld connection view, the instrument options and the Bluetooth system
 * info. On construction it subscribes to the view's events and sets the starting USB or Bluetooth
 * selection. Each user choice is written to the options and then mirrored into the view, and
 * Connect closes the view with OK. Errors from the option and device handlers are shown through
 * the shower instead of propagating.
 */
using System;
using ATSIICore.Connection.Handheld;
using ATSIICore.Util;
using GenericGUI;
using AlraLio.Utility;

namespace ATSII.Startup
{
    public class ZoneControlStartupConnectionPresenter
    {
        private readonly ATSIICore.Connection.Handheld.IHandheldConnectionView _view;
        private readonly IInstrumentOptions _instrumentOptions;
        private readonly ATSIICore.IBluetoothSystemInfo _bluetoothSystemInfo;
        private readonly Shower _shower;

        public ZoneControlStartupConnectionPresenter(IHandheldConnectionView view, IInstrumentOptions instrumentOptions, ATSIICore.IBluetoothSystemInfo bluetoothSystemInfo, Shower shower)

        {
            _view = view;
            _instrumentOptions = instrumentOptions;
            _bluetoothSystemInfo = bluetoothSystemInfo;
            _shower = shower;

            // Handlers are attached first, so if setting selections in InitializeView raises view
            // events, they already reach these handlers.
            AttachListeners();
            InitializeView();
        }

        private void AttachListeners()
        {
            _view.ConnectThroughUSBEvent += OnConnectThroughUSBOptionSelected;
            _view.ConnectThroughBluetoothEvent += OnConnectThroughBluetoothOptionSelected;
            _view.BluetoothDeviceSelectedEvent += OnBluetoothDeviceSelected;
            _view.Connect += OnConnectButtonClicked;
        }

        private void OnConnectButtonClicked()
        {
            _view.DialogResult = System.Windows.Forms.DialogResult.OK;
            _view.Close();
        }


        private void InitializeView()
        {
            // Fetched once and used both to fill the view and to test for an empty list; a null
            // array would throw at the Length check.
            string[] availableDevices = _bluetoothSystemInfo.GetAvailableBluetoothDevices();

            _view.SetAvailableBluetoothDevices(availableDevices);

            // USB wins when the options prefer it or no devices exist. Example: options say
            // Bluetooth but zero devices are found, so USB is shown while the stored preference
            // stays Bluetooth.
            if (_instrumentOptions.ConnectHandheldThroughUSB() ||
                availableDevices.Length == 0)
            {
                UpdateViewForUSBSelected();
            }
            else
            {
                UpdateViewForBluetoothSelected(availableDevices);             
            }
        }

        private void UpdateViewForUSBSelected()
        {
            _view.ConnectThroughUSBSelected = true;
            _view.ConnectThroughBluetoothSelected = false;
            // Bluetooth controls are disabled whenever USB is the selection.
            _view.BluetoothOptionsEnabled = false;
        }

        private void UpdateViewForBluetoothSelected(string[] availableBluetoothDevices)
        {
            _view.ConnectThroughUSBSelected = false;
            _view.ConnectThroughBluetoothSelected = true;
            _view.SetAvailableBluetoothDevices(availableBluetoothDevices);
            _view.BluetoothOptionsEnabled = true;
            // Applied after the device list is set, so the stored identifier is selected against
            // the current list.
            _view.BluetoothConnectionName = _instrumentOptions.GetHandheldBluetoothIdentifier();
        }

        private void OnConnectThroughUSBOptionSelected()
        {
            try
            {
                // The preference is saved before the view changes; if saving throws, the view
                // keeps its old selection and the error is shown.
                _instrumentOptions.SetConnectHandheldThroughUSB(true);
                UpdateViewForUSBSelected();
            }
            catch (Exception exception)
            {
                _shower.PopupErrorMessageBox(exception);
            }
        }

        private void OnConnectThroughBluetoothOptionSelected()
        {
            try
            {
                _instrumentOptions.SetConnectHandheldThroughUSB(false);
                // Devices are queried again on each click, and unlike InitializeView an empty list
                // does not fall back to USB.
                UpdateViewForBluetoothSelected(_bluetoothSystemInfo.GetAvailableBluetoothDevices());
            }
            catch (Exception exception)
            {
                _shower.PopupErrorMessageBox(exception);
            }
        }

        private void OnBluetoothDeviceSelected()
        {
            try
            {
                // Stores whatever name the view currently reports as selected.
                _instrumentOptions.SetHandheldBluetoothIdentifier(_view.BluetoothConnectionName);
            }
            catch (Exception exception)
            {
                _shower.PopupErrorMessageBox(exception);
            }
        }
    }
}
