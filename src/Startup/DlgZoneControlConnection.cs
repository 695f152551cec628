/*
 * Dialog view for picking a USB or Bluetooth handheld connection. It re-raises the inner panel's
 * three events as its own events and forwards property writes to the panel on the thread that
 * created the dialog. The connect button closes it with OK and the template's cancel closes it
 * with Cancel, which callers read from DialogResult.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GenericGUI;
using AlraLio.UI.Scalable.Form;
using AlraLio.Utility;

namespace ATSII.Startup
{
    public class DlgZoneControlConnection : DlgTemplate, IZoneControlStartupConnectionView
    {
        private AlraLio.UI.Scalable.Control.BtnKeyDoubleWidthGray m_btnConnect;
        private ATSIICore.PnlHandheldConnectionUsbBlueTooth _pnlHandheldConnectionUsbBlueTooth;

        public event Action ConnectThroughUSBEvent;
        public event Action ConnectThroughBluetoothEvent;
        public event Action BluetoothDeviceSelectedEvent;

        public DlgZoneControlConnection()
        {
            InitializeComponent();
            AdjustFormToUsersResolution();
            // Subscribed after InitializeComponent, which is where the panel is created.
            _pnlHandheldConnectionUsbBlueTooth.ConnectThroughUSB += OnConnectThroughUSB;
            _pnlHandheldConnectionUsbBlueTooth.ConnectThroughBluetooth += OnConnectThroughBluetooth;
            _pnlHandheldConnectionUsbBlueTooth.BluetoothDeviceSelected += OnBluetoothDeviceSelected;            
        }

        public bool ConnectThroughUSBSelected
        {
            get { return _pnlHandheldConnectionUsbBlueTooth.ConnectedThroughUSBSelected; }
            // Setters marshal to the creating thread, so callers on other threads can update the
            // panel; getters read the panel directly without marshalling.
            set { SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () => {_pnlHandheldConnectionUsbBlueTooth.ConnectedThroughUSBSelected = value; }); }
        }

        public bool ConnectThroughBluetoothSelected
        {
            get { return _pnlHandheldConnectionUsbBlueTooth.ConnectedThroughBluetoothSelected; }
            set { SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () => { _pnlHandheldConnectionUsbBlueTooth.ConnectedThroughBluetoothSelected = value; }); }
        }

        /// <summary>
        /// Write-only; the enabled state cannot be read back through this dialog.
        /// </summary>
        public bool BluetoothOptionsEnabled
        {
            set { SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () => { _pnlHandheldConnectionUsbBlueTooth.BluetoothOptionsEnabled = value; }); }
        }

        public string BluetoothConnectionName
        {
            get { return _pnlHandheldConnectionUsbBlueTooth.GetSelectedBluetoothDevice(); }
            set { SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () => { _pnlHandheldConnectionUsbBlueTooth.SetSelectedBluetoothDevice(value); }); }
        }

        public void SetAvailableBluetoothDevices(string[] devices)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () => { _pnlHandheldConnectionUsbBlueTooth.SetAvailableBluetoothDevices(devices); });
        } 
 
        private void OnConnectThroughUSB()
        {
            // Raising an event with no subscribers would throw NullReferenceException, hence the
            // check in each relay.
            if (ConnectThroughUSBEvent != null)
            {
                ConnectThroughUSBEvent();
            }
        }

        private void OnConnectThroughBluetooth()
        {
            if (ConnectThroughBluetoothEvent != null)
            {
                ConnectThroughBluetoothEvent();
            }
        }

        private void OnBluetoothDeviceSelected()
        {
            if (BluetoothDeviceSelectedEvent != null)
            {
                BluetoothDeviceSelectedEvent();
            }
        }

        private void OnAttemptConnection(object sender, EventArgs e)
        {
            // Wired to the connect button's Click in InitializeComponent; OK is the result callers
            // treat as success.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void OnUserCancel()
        {
            // Hooked to the template's eOnCancelEvent in InitializeComponent.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The close and cancel controls come from DlgTemplate and only get resources applied here.
        /// Each SetChildIndex call moves its control to the front, so the last one, the connect
        /// button, ends up frontmost.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgZoneControlConnection));
            this._pnlHandheldConnectionUsbBlueTooth = new ATSIICore.PnlHandheldConnectionUsbBlueTooth();
            this.m_btnConnect = new AlraLio.UI.Scalable.Control.BtnKeyDoubleWidthGray();
            this.SuspendLayout();

            resources.ApplyResources(this.m_lblClose, "m_lblClose");
            resources.ApplyResources(this.m_btnClose, "m_btnClose");
            resources.ApplyResources(this.m_btnCancel, "m_btnCancel");
            resources.ApplyResources(this.m_lblCancel, "m_lblCancel");

            resources.ApplyResources(this._pnlHandheldConnectionUsbBlueTooth, "_pnlHandheldConnectionUsbBlueTooth");
            this._pnlHandheldConnectionUsbBlueTooth.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this._pnlHandheldConnectionUsbBlueTooth.BackGroundImageSelected = null;
            this._pnlHandheldConnectionUsbBlueTooth.BackGroundImageUnSelected = null;
            this._pnlHandheldConnectionUsbBlueTooth.ConnectedThroughBluetoothSelected = false;
            this._pnlHandheldConnectionUsbBlueTooth.ConnectedThroughUSBSelected = false;
            this._pnlHandheldConnectionUsbBlueTooth.Name = "_pnlHandheldConnectionUsbBlueTooth";
            this._pnlHandheldConnectionUsbBlueTooth.Selected = false;

            resources.ApplyResources(this.m_btnConnect, "m_btnConnect");
            this.m_btnConnect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_btnConnect.Icon = null;
            this.m_btnConnect.IconLocation = new System.Drawing.Point(0, 0);
            this.m_btnConnect.IconSize = new System.Drawing.Size(0, 0);
            this.m_btnConnect.InActive = false;
            this.m_btnConnect.Name = "m_btnConnect";
            this.m_btnConnect.Selected = false;
            this.m_btnConnect.TextVerticalCentered = true;
            this.m_btnConnect.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_btnConnect.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this.m_btnConnect.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
            this.m_btnConnect.AlraLioFontType = AlraLio.UI.EFontType.Regular;
            this.m_btnConnect.Click += new System.EventHandler(this.OnAttemptConnection);

            this.CancelMode = true;
            resources.ApplyResources(this, "$this");
            this.CloseMode = false;
            this.Controls.Add(this.m_btnConnect);
            this.Controls.Add(this._pnlHandheldConnectionUsbBlueTooth);
            this.Name = "DlgZoneControlConnection";
            this.SizeOfDialog = new System.Drawing.Size(800, 800);
            this.eOnCancelEvent += new AlraLio.UI.Scalable.Form.DlgTemplate.OnCancelEvent(this.OnUserCancel);
            this.Controls.SetChildIndex(this.m_btnClose, 0);
            this.Controls.SetChildIndex(this.m_lblClose, 0);
            this.Controls.SetChildIndex(this.m_btnCancel, 0);
            this.Controls.SetChildIndex(this.m_lblCancel, 0);
            this.Controls.SetChildIndex(this._pnlHandheldConnectionUsbBlueTooth, 0);
            this.Controls.SetChildIndex(this.m_btnConnect, 0);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
