// Replacement for the maker's ATSIICore.PnlHandheldConnectionUsbBlueTooth, written from this program's calls.
using System;
using System.Windows.Forms;
using AlraLio.UI.Scalable.Control;

namespace ATSIICore
{
    /// <summary>Chooses how the handheld connects: through USB, or through Bluetooth to one of the devices found.</summary>
    public class PnlHandheldConnectionUsbBlueTooth : ScalablePanel
    {
        public event Action ConnectThroughUSB;
        public event Action ConnectThroughBluetooth;
        public event Action BluetoothDeviceSelected;

        private readonly RadioButton m_rbUSB = new RadioButton();
        private readonly RadioButton m_rbBluetooth = new RadioButton();
        private readonly ComboBox m_cbDevices = new ComboBox();

        public PnlHandheldConnectionUsbBlueTooth()
        {
            m_rbUSB.Text = "USB";
            m_rbUSB.Dock = DockStyle.Top;
            m_rbBluetooth.Text = "Bluetooth";
            m_rbBluetooth.Dock = DockStyle.Top;
            m_cbDevices.DropDownStyle = ComboBoxStyle.DropDownList;
            m_cbDevices.Dock = DockStyle.Top;
            Controls.Add(m_cbDevices);
            Controls.Add(m_rbBluetooth);
            Controls.Add(m_rbUSB);
            m_rbUSB.Click += (sender, e) => Fire(ConnectThroughUSB);
            m_rbBluetooth.Click += (sender, e) => Fire(ConnectThroughBluetooth);
            m_cbDevices.SelectionChangeCommitted += (sender, e) => Fire(BluetoothDeviceSelected);
        }

        public bool ConnectedThroughUSBSelected
        {
            get { return m_rbUSB.Checked; }
            set { m_rbUSB.Checked = value; }
        }

        public bool ConnectedThroughBluetoothSelected
        {
            get { return m_rbBluetooth.Checked; }
            set { m_rbBluetooth.Checked = value; }
        }

        public bool BluetoothOptionsEnabled
        {
            set { m_cbDevices.Enabled = value; }
        }

        public void SetAvailableBluetoothDevices(string[] devices)
        {
            string strSelected = GetSelectedBluetoothDevice();
            m_cbDevices.Items.Clear();
            if (devices != null)
            {
                m_cbDevices.Items.AddRange(devices);
            }
            SetSelectedBluetoothDevice(strSelected);
        }

        /// <summary>The Bluetooth device chosen, or an empty string.</summary>
        public string GetSelectedBluetoothDevice()
        {
            return m_cbDevices.SelectedItem == null ? string.Empty : m_cbDevices.SelectedItem.ToString();
        }

        /// <summary>Chooses the device of that name (listing it when it is not listed yet).</summary>
        public void SetSelectedBluetoothDevice(string strDevice)
        {
            if (string.IsNullOrEmpty(strDevice))
            {
                m_cbDevices.SelectedIndex = -1;
                return;
            }
            if (!m_cbDevices.Items.Contains(strDevice))
            {
                m_cbDevices.Items.Add(strDevice);
            }
            m_cbDevices.SelectedItem = strDevice;
        }

        private static void Fire(Action action)
        {
            if (action != null)
            {
                action();
            }
        }
    }
}
