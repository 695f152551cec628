// Replacement for the maker's AlraLio.Utility.Diagnostics.ProcessUtility, written from this program's calls.
using System;
using System.Windows.Forms;

namespace AlraLio.Utility.Diagnostics
{
    public class ProcessUtility
    {
        /// <summary>Brings the program's window of that handle to the front of the desktop.</summary>
        public void SetOnTop(IntPtr handle)
        {
            Form form = Control.FromHandle(handle) as Form;
            if (form == null)
            {
                return;
            }
            if (form.WindowState == FormWindowState.Minimized)
            {
                form.WindowState = FormWindowState.Normal;
            }
            bool topMost = form.TopMost;
            form.TopMost = true;
            form.BringToFront();
            form.Activate();
            form.TopMost = topMost;
        }
    }
}
