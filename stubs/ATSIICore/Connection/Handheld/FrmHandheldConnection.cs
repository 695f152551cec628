// Replacement for the maker's ATSIICore.Connection.Handheld.FrmHandheldConnection, written from this program's calls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ATSIICore.Connection.Handheld
{
    /// <summary>
    /// The handheld connection dialog: USB or Bluetooth (with the device to use), and the buttons
    /// Connect, Calibrate, Disconnect and Cancel. Calibrate and Disconnect can be hidden.
    /// </summary>
    public class FrmHandheldConnection : Form, IHandheldConnectionView
    {
        private readonly RadioButton _usb = new RadioButton();
        private readonly RadioButton _bluetooth = new RadioButton();
        private readonly ComboBox _devices = new ComboBox();
        private readonly Button _connect = new Button();
        private readonly Button _calibrate = new Button();
        private readonly Button _disconnect = new Button();
        private readonly Button _cancel = new Button();
        private bool _updating;

        public event Action ConnectThroughUSBEvent;
        public event Action ConnectThroughBluetoothEvent;
        public event Action BluetoothDeviceSelectedEvent;
        public event Action Connect;

        /// <summary>
        /// The user asked to calibrate the handheld.
        /// </summary>
        public event Action CalibrateClicked;

        /// <summary>
        /// The user asked to disconnect the handheld.
        /// </summary>
        public event Action DisconnectClicked;

        public FrmHandheldConnection()
        {
            Text = "Handheld Connection";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(400, 190);

            _usb.Text = "Connect through USB";
            _usb.SetBounds(12, 12, 370, 24);
            _bluetooth.Text = "Connect through Bluetooth";
            _bluetooth.SetBounds(12, 42, 370, 24);
            _devices.DropDownStyle = ComboBoxStyle.DropDownList;
            _devices.SetBounds(32, 72, 350, 24);
            Controls.AddRange(new Control[] { _usb, _bluetooth, _devices });

            _usb.CheckedChanged += (sender, e) => { if (_usb.Checked) Raise(ConnectThroughUSBEvent); };
            _bluetooth.CheckedChanged += (sender, e) => { if (_bluetooth.Checked) Raise(ConnectThroughBluetoothEvent); };
            _devices.SelectedIndexChanged += (sender, e) => Raise(BluetoothDeviceSelectedEvent);

            AddButton(_connect, "Connect", 12, () => Raise(Connect));
            AddButton(_calibrate, "Calibrate", 108, () => Raise(CalibrateClicked));
            AddButton(_disconnect, "Disconnect", 204, () => Raise(DisconnectClicked));
            AddButton(_cancel, "Cancel", 300, Close);
            _cancel.DialogResult = DialogResult.Cancel;
            AcceptButton = _connect;
            CancelButton = _cancel;
        }

        public bool CalibrateButtonVisible
        {
            get { return _calibrate.Visible; }
            set { _calibrate.Visible = value; }
        }

        public bool DisconnectButtonVisible
        {
            get { return _disconnect.Visible; }
            set { _disconnect.Visible = value; }
        }

        public bool ConnectThroughUSBSelected
        {
            set { SetQuietly(() => _usb.Checked = value); }
        }

        public bool ConnectThroughBluetoothSelected
        {
            set { SetQuietly(() => _bluetooth.Checked = value); }
        }

        public bool BluetoothOptionsEnabled
        {
            set { _devices.Enabled = value; }
        }

        /// <summary>
        /// The Bluetooth device chosen; setting a name the list lacks chooses nothing.
        /// </summary>
        public string BluetoothConnectionName
        {
            get { return _devices.SelectedItem as string ?? string.Empty; }
            set { SetQuietly(() => _devices.SelectedIndex = _devices.Items.IndexOf(value ?? string.Empty)); }
        }

        public void SetAvailableBluetoothDevices(string[] devices)
        {
            SetQuietly(() =>
            {
                string selected = _devices.SelectedItem as string;
                _devices.Items.Clear();
                if (devices != null)
                {
                    _devices.Items.AddRange(devices);
                }
                _devices.SelectedIndex = selected == null ? -1 : _devices.Items.IndexOf(selected);
            });
        }

        /// <summary>
        /// Changes made by the presenter raise no events back to it.
        /// </summary>
        private void SetQuietly(Action change)
        {
            _updating = true;
            try
            {
                change();
            }
            finally
            {
                _updating = false;
            }
        }

        private void Raise(Action handler)
        {
            if (!_updating && handler != null)
            {
                handler();
            }
        }

        private void AddButton(Button button, string text, int x, Action onClick)
        {
            button.Text = text;
            button.SetBounds(x, 140, 88, 32);
            button.Click += (sender, e) => onClick();
            Controls.Add(button);
        }
    }
}
