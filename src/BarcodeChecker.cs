/*
 * Shows a modal scan dialog, stores its barcode in the shared job container, and reports success.
 */
using System.Windows.Forms;


namespace ATSII
{
    class BarcodeChecker
    {
        public bool ScanBarcode()
        {
            DlgScanBarcode dlgBarcode = new DlgScanBarcode();
            dlgBarcode.ShowDialog();
            // Saved even if cancelled.
            JobContainer.GetInstance().LastScannedBarcode = dlgBarcode.Barcode;
            return ((dlgBarcode.Barcode != string.Empty) && (dlgBarcode.DialogResult == DialogResult.OK));
        }
    }
}
