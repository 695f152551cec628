/*
 * Shows a chooser over a parent window, starting from an initial selection, and returns a string.
 */
using System.Windows.Forms;

namespace ATSII.UI
{
    public interface IListChooserShower
    {
        string Show(IWin32Window parent, string initialSelection);
    }
}
