using System;
using System.Runtime.InteropServices;

namespace ATSII.Profile.GraphSetting
{
    /// <summary>
    /// Keeps the press side screen on while the program runs: Windows is told that the display
    /// and the system are needed until the program ends. Elsewhere there is nothing to tell.
    /// </summary>
    public class MachinePowerSettings
    {
        private const uint ES_SYSTEM_REQUIRED = 0x00000001;
        private const uint ES_DISPLAY_REQUIRED = 0x00000002;
        private const uint ES_CONTINUOUS = 0x80000000;

        [DllImport("kernel32.dll")]
        private static extern uint SetThreadExecutionState(uint esFlags);

        public void KeepMonitorAlive()
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                return;
            }
            SetThreadExecutionState(ES_CONTINUOUS | ES_DISPLAY_REQUIRED | ES_SYSTEM_REQUIRED);
        }
    }
}
