/*
 * Pairs a model that lists CCV files and holds the chosen one with a modal dialog view. The view
 * receives the file list write-only, raises cancel and item-selected events, and lets its dialog
 * result be set before it is closed.
 */
using System.Windows.Forms;
using AlraLio.Utility;

namespace ATSII.CalibrationCheckFile
{
    public delegate void ItemSelectedDelegate(string strSelectedItem);

    public interface ICalibrationCheckFileDeterminerModel
    {
        string[] GetAvailableCCVFiles();
        string SelectedCCVFile { get; set; }
    }

    public interface ICalibrationCheckFileDeterminerView
    {
        DialogResult ShowDialog(IWin32Window parent);
        void SetDialogResult(DialogResult dialogResult);
        string SelectedCCVFile { get; set; }
        string[] AvailableCCVFiles { set; }
        event GenericEventHandler eCancelFired;
        event ItemSelectedDelegate eItemSelectedFired;
        void Close();
    }
}
