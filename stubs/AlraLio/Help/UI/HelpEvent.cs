// Replacement for the maker's AlraLio.Help.UI.HelpEvent, written from this program's calls.
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace AlraLio.Help.UI
{
    /// <summary>
    /// The help of one screen: a help page (an .htm file of the program's help folder) that
    /// DisplayHelpDialog opens in the system's browser. A page that is not there is reported in a
    /// message box over the screen.
    /// </summary>
    public class HelpEvent
    {
        private readonly IWin32Window m_owner;
        private readonly string m_helpFilePath;

        public HelpEvent(IWin32Window owner, string helpFilePath)
        {
            m_owner = owner;
            m_helpFilePath = helpFilePath;
        }

        public void DisplayHelpDialog()
        {
            if (string.IsNullOrEmpty(m_helpFilePath) || !System.IO.File.Exists(m_helpFilePath))
            {
                MessageBox.Show(m_owner, string.Format("The help page {0} is not installed.", Path.GetFileName(m_helpFilePath ?? string.Empty)),
                                "Help", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            Process.Start(new ProcessStartInfo(m_helpFilePath) { UseShellExecute = true });
        }
    }
}
