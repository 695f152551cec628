// Replacement for the maker's AlraLio.Help.UI.HelpEvent, written from this program's calls.
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace AlraLio.Help.UI
{
    /// <summary>
    /// The help of one screen: a help page (an .htm file of the program's help folder) that
    /// DisplayHelpDialog opens in the system's browser (xdg-open on Linux). A page that is not there is reported in a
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
            // Opened as the desktop opens a page: xdg-open on Linux (Mono's shell execute runs
            // a file that is not a program only through a handler it finds, else "Access denied").
            Process.Start(Environment.OSVersion.Platform == PlatformID.Unix
                ? new ProcessStartInfo("xdg-open", "\"" + m_helpFilePath + "\"") { UseShellExecute = false }
                : new ProcessStartInfo(m_helpFilePath) { UseShellExecute = true });
        }
    }
}
