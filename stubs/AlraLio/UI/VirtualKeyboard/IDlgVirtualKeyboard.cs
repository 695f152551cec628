// Replacement for the maker's AlraLio.UI.VirtualKeyboard.IDlgVirtualKeyboard, written from this
// program's calls.
using System.Windows.Forms;

namespace AlraLio.UI.VirtualKeyboard
{
    /// <summary>
    /// The on-screen keyboard: a modal dialog that starts with SetValue's text under SetTitle's
    /// title; GetValue gives what was typed once it closed with OK, null when it was cancelled.
    /// </summary>
    public interface IDlgVirtualKeyboard
    {
        void SetTitle(string strTitle);

        void SetValue(string strValue);

        string GetValue();

        DialogResult ShowDialog(IWin32Window owner);
    }
}
