/*
 * Collects one barcode, typed or scanned into the edit box, and exposes it through Barcode once
 * the dialog closes. Each text change copies the text into Barcode and enables Measure only for
 * non-empty text. Measure or Return closes with OK; the close action returns Cancel.
 */
using System;
using System.Windows.Forms;

namespace ATSII
{
    public partial class DlgScanBarcode : AlraLio.UI.TigerStudio.FrmTemplate
    {
        public DlgScanBarcode()
        {
            InitializeComponent();

            CenterPanelVisible = true;
            HelpVisible = false;
            InfoVisible = false;
            CloseVisible = true;

            AdjustFormToUsersResolution();
        }

        private void DlgScanBarcode_Load(object sender, EventArgs e)
        {
            Barcode = string.Empty;
        }

        #region Public properties
        public string Barcode { get; set; }
        #endregion

        #region Control events

        private void measuredBarcodeEditBox_TextChanged(object sender, EventArgs e)
        {
            string barcode = measuredBarcodeEditBox.Text;

            measureButton.Enabled = barcode.Length > 0;
            Barcode = barcode;
        }

        private void measureButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void measuredBarcodeEditBox_Leave(object sender, EventArgs e)
        {
            // Pulling focus back whenever the box loses it keeps scanner keystrokes landing in the
            // box.
            measuredBarcodeEditBox.Focus();
        }

        private void DlgScanBarcode_Shown(object sender, EventArgs e)
        {
            // If text was present, clearing it raises TextChanged, which resets Barcode and
            // disables Measure.
            measuredBarcodeEditBox.Text = string.Empty;
            measuredBarcodeEditBox.Focus();
        }

        private void measuredBarcodeEditBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void DlgScanBarcode_CloseAction()
        {
            DialogResult = DialogResult.Cancel;
            // Callers reading Barcode after a cancel get an empty string, not partial input.
            Barcode = string.Empty;
            Close();
        }

        #endregion
    }
}
