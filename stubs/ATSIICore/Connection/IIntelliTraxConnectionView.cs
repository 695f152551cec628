// Replacement for the maker's ATSIICore.Connection.IIntelliTraxConnectionView, written from this program's calls.
using System.Windows.Forms;

namespace ATSIICore.Connection
{
    /// <summary>
    /// The dialog that connects the scanning instrument.
    /// </summary>
    public interface IIntelliTraxConnectionView
    {
        DialogResult ShowDialog(IWin32Window owner);
    }
}
