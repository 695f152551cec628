/*
 * Shows the handheld connection form modally at startup with its calibrate and disconnect buttons
 * hidden, lets a presenter drive it, and reports whether the user confirmed with OK.
 */
using System.Windows.Forms;
using ATSIICore;
using ATSIICore.Connection.Handheld;
using ATSIICore.Util;
using GenericGUI;
using AlraLio.UI;
using AlraLio.Utility;

namespace ATSII.Startup
{
    public class ZoneControlStartupConnectionLauncher
    {
        private readonly IInstrumentOptions _instrumentOptions;
        private readonly IBluetoothSystemInfo _bluetoothSystemInfo;

        public ZoneControlStartupConnectionLauncher(IInstrumentOptions instrumentOptions, IBluetoothSystemInfo bluetoothSystemInfo)
        {
            _instrumentOptions = instrumentOptions;
            _bluetoothSystemInfo = bluetoothSystemInfo;
        }

        public bool Launch(IWin32Window parent, Shower shower)
        {
            DlgZoneControlConnection userInterface = new DlgZoneControlConnection();
            FrmHandheldConnection ui = new FrmHandheldConnection();
            ui.CalibrateButtonVisible = false;
            ui.DisconnectButtonVisible = false;

            // The presenter is not stored, but the form's event subscriptions keep it reachable
            // while the form is in use.
            ZoneControlStartupConnectionPresenter temp =
                new ZoneControlStartupConnectionPresenter(ui, _instrumentOptions, _bluetoothSystemInfo, shower);

            Shower.ShowSafeDlg(ui, parent);
            // Only an OK close returns true, such as the presenter's connect handler; any other
            // close returns false.
            return ui.DialogResult == DialogResult.OK;
        }
    }
}
