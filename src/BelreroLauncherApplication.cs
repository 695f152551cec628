using System;
using System.Runtime.InteropServices;

namespace ATSII
{
    /// <summary>
    /// Utility class for notifying the BelreroLauncher application when Press Tool is measuring
    /// </summary>
    public class BelreroLauncherApplication
    {
        /// <summary>
        /// BSF_POSTMESSAGE posts the broadcast without waiting for receivers, so measuring is not
        /// held up by the launcher.
        /// </summary>
        private const int BSF_POSTMESSAGE = 16;
        /// <summary>
        /// BSM_APPLICATIONS limits the broadcast to applications.
        /// </summary>
        private const int BSM_APPLICATIONS = 8;
        private static string PDCS_MEASURE_NOTIFICATION = "PdcsMeasuring";
        private readonly int m_iPdcsMeasuringMessageId;

        /// <summary>
        /// Windows API
        /// </summary>
        /// <param name="lpString">The message to register</param>
        [DllImport("user32.dll", EntryPoint = "RegisterWindowMessage")]
        public static extern uint RegisterWindowMessage([MarshalAs(UnmanagedType.LPTStr)] string lpString);

        /// <summary>
        /// Windows API
        /// </summary>
        [DllImport("user32", EntryPoint = "BroadcastSystemMessage")]
        public static extern int BroadcastSystemMessage(int dw, ref int pdw, int un, int wParam, int lParam);

        public BelreroLauncherApplication()
        {
            // the measuring message will be broadcast from the sheet app, this code registers it so the sheet app can find it
            m_iPdcsMeasuringMessageId = Convert.ToInt32(RegisterWindowMessage(PDCS_MEASURE_NOTIFICATION));
        }

        /// <summary>
        /// Called whenever Press Tool is measuring a patch
        /// </summary>
        public void OnPDCSMeasuringEvent()
        {
            // The recipients value is passed by ref because the API may write back to it, so a
            // local copy is used.
            var iRecipients = BSM_APPLICATIONS;
            BroadcastSystemMessage(BSF_POSTMESSAGE, ref iRecipients, m_iPdcsMeasuringMessageId, 0, 0);
        }

    } //end class BelreroLauncherApplication
} //end namespace ATSII
