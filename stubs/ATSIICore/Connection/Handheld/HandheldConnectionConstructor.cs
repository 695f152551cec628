// Replacement for the maker's ATSIICore.Connection.Handheld.HandheldConnectionConstructor, written from this program's calls.
using System;
using System.Windows.Forms;
using ATSIICore.Exceptions;
using ATSIICore.Handheld;
using GenericGUI;
using Handheld;

namespace ATSIICore.Connection.Handheld
{
    /// <summary>
    /// Builds the handheld connection dialog and the presenter that runs it on the model: choose
    /// USB or a Bluetooth device, connect, disconnect, calibrate.
    /// </summary>
    public class HandheldConnectionConstructor
    {
        private readonly HandheldConnectionModel _model;
        private readonly HandheldDeviceManager _deviceManager;
        private readonly Shower _shower;
        private readonly HandheldCalSpaceNagShower _calSpaceNagShower;

        public HandheldConnectionConstructor(HandheldConnectionModel model, HandheldDeviceManager deviceManager, Shower shower,
            HandheldCalSpaceNagShower calSpaceNagShower)
        {
            _model = model;
            _deviceManager = deviceManager;
            _shower = shower;
            _calSpaceNagShower = calSpaceNagShower;
        }

        /// <summary>
        /// For mocks only.
        /// </summary>
        protected HandheldConnectionConstructor()
        {
        }

        public virtual FrmHandheldConnection CreateHandheldConnectionView()
        {
            return new FrmHandheldConnection { CalibrateButtonVisible = _model.CanCalibrate, DisconnectButtonVisible = true };
        }

        public virtual void CreateHandheldConnectionPresenter(FrmHandheldConnection view)
        {
            new Presenter(view, _model, _shower, _calSpaceNagShower);
        }

        private sealed class Presenter
        {
            private readonly FrmHandheldConnection _view;
            private readonly HandheldConnectionModel _model;
            private readonly Shower _shower;
            private readonly HandheldCalSpaceNagShower _calSpaceNagShower;

            public Presenter(FrmHandheldConnection view, HandheldConnectionModel model, Shower shower,
                HandheldCalSpaceNagShower calSpaceNagShower)
            {
                _view = view;
                _model = model;
                _shower = shower;
                _calSpaceNagShower = calSpaceNagShower;

                _view.ConnectThroughUSBEvent += () => Run(SelectUSB);
                _view.ConnectThroughBluetoothEvent += () => Run(SelectBluetooth);
                _view.BluetoothDeviceSelectedEvent += () => Run(() =>
                    _model.InstrumentOptions.SetHandheldBluetoothIdentifier(_view.BluetoothConnectionName));
                _view.Connect += () => Run(Connect);
                _view.CalibrateClicked += () => Run(Calibrate);
                _view.DisconnectClicked += () => Run(_model.Disconnect);

                string[] devices = _model.GetAvailableBluetoothDevices();
                _view.SetAvailableBluetoothDevices(devices);
                if (_model.InstrumentOptions.ConnectHandheldThroughUSB() || devices.Length == 0)
                {
                    ShowUSB();
                }
                else
                {
                    ShowBluetooth(devices);
                }
            }

            private void SelectUSB()
            {
                _model.InstrumentOptions.SetConnectHandheldThroughUSB(true);
                ShowUSB();
            }

            private void SelectBluetooth()
            {
                _model.InstrumentOptions.SetConnectHandheldThroughUSB(false);
                ShowBluetooth(_model.GetAvailableBluetoothDevices());
            }

            private void ShowUSB()
            {
                _view.ConnectThroughUSBSelected = true;
                _view.ConnectThroughBluetoothSelected = false;
                _view.BluetoothOptionsEnabled = false;
            }

            private void ShowBluetooth(string[] devices)
            {
                _view.ConnectThroughUSBSelected = false;
                _view.ConnectThroughBluetoothSelected = true;
                _view.SetAvailableBluetoothDevices(devices);
                _view.BluetoothOptionsEnabled = true;
                _view.BluetoothConnectionName = _model.InstrumentOptions.GetHandheldBluetoothIdentifier();
            }

            private void Connect()
            {
                bool connected;
                try
                {
                    connected = _model.Connect();
                }
                catch (MismatchedCalSpaceException e)
                {
                    _calSpaceNagShower.HandleMismatchedCalSpaceException(e);
                    connected = _model.IsConnected;
                }
                if (connected)
                {
                    _view.DialogResult = DialogResult.OK;
                    _view.Close();
                }
                else
                {
                    _shower.PopupErrorMessageBox("The handheld could not be connected.", string.Empty);
                }
            }

            private void Calibrate()
            {
                if (!_model.Calibrate())
                {
                    _shower.PopupErrorMessageBox("The handheld could not be calibrated.", string.Empty);
                }
            }

            private void Run(Action action)
            {
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    _shower.PopupErrorMessageBox(e);
                }
            }
        }
    }
}
