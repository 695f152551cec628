/*
 * Describes a dialog for editing X1, X2, Y1, Y2 and colour bar gap values. It raises save and
 * cancel events so a presenter can set the dialog result and close it. The gap field can be hidden
 * through ColorBarGapVisible.
 */
using AlraLio.Utility;
using System.Windows.Forms;

namespace ATSII.XYPosition
{
    public interface IXYPositionView
    {
        DialogResult ShowDialog(IWin32Window parent);

        event AlraLio.Utility.GenericEventHandler eSaveFired;
        event AlraLio.Utility.GenericEventHandler eCancelFired;

        double X1Position { get; set; }
        double X2Position { get; set; }
        double Y1Position { get; set; }
        double Y2Position { get; set; }
        double ColorBarGap { get; set; }

        void Close();
        void SetDlgResult(DialogResult result);

        bool ColorBarGapVisible { set; }
    }
}
