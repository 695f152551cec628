// Replacement for the maker's Instrument.App.Models.UniqueAppEnforcer, written from this program's calls.
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;

namespace Instrument.App.Models
{
    /// <summary>
    /// Keeps one copy of the program running: the first copy holds a named mutex for its whole
    /// life; a later copy brings the running one's window to the front and exits.
    /// </summary>
    public static class UniqueAppEnforcer
    {
        private static Mutex s_mutex;

        public static void BringOtherToFrontAndExitIfNotUnique()
        {
            // This process already holds the mutex: it is the running copy, started once more.
            if (s_mutex != null)
                return;
            Process current = Process.GetCurrentProcess();
            bool bCreatedNew;
            try
            {
                s_mutex = new Mutex(true, "Local\\" + current.ProcessName + ".SingleInstance", out bCreatedNew);
            }
            catch (NotSupportedException)
            {
                // Named mutexes shared between processes are not available here; run as a lone copy.
                return;
            }
            if (bCreatedNew)
                return;

            foreach (Process other in Process.GetProcessesByName(current.ProcessName))
            {
                if (other.Id != current.Id && other.MainWindowHandle != IntPtr.Zero)
                {
                    BringToFront(other.MainWindowHandle);
                    break;
                }
            }
            Environment.Exit(0);
        }

        private static void BringToFront(IntPtr hWnd)
        {
            try
            {
                ShowWindow(hWnd, SW_RESTORE);
                SetForegroundWindow(hWnd);
            }
            catch (DllNotFoundException)
            {
                // No window manager calls on this system; the other copy stays where it is.
            }
            catch (EntryPointNotFoundException)
            {
            }
        }

        private const int SW_RESTORE = 9;

        [DllImport("user32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("user32.dll")]
        private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);
    }
}
