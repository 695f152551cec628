using System;
using System.Runtime.InteropServices;

namespace ATSII.Profile.GraphSetting
{
    /// <summary>
    /// Keeps the press side machine awake while the program runs: the monitor is not turned off
    /// and the system does not sleep, however long the operator leaves the screen alone. The
    /// setting lasts until the program's thread that made it ends.
    /// </summary>
    public class MachinePowerSettings
    {
        private const uint ES_CONTINUOUS = 0x80000000;
        private const uint ES_SYSTEM_REQUIRED = 0x00000001;
        private const uint ES_DISPLAY_REQUIRED = 0x00000002;

        /// <summary>
        /// Windows API
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern uint SetThreadExecutionState(uint esFlags);

        /// <summary>
        /// Where there is no such Windows call (the program run elsewhere), nothing is changed.
        /// </summary>
        public virtual void KeepMonitorAlive()
        {
            try
            {
                SetThreadExecutionState(ES_CONTINUOUS | ES_SYSTEM_REQUIRED | ES_DISPLAY_REQUIRED);
            }
            catch (DllNotFoundException)
            {
            }
            catch (EntryPointNotFoundException)
            {
            }
        }
    }
}
