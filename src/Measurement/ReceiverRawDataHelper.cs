using System.Collections;
using AlraLio.XdsIII;
using AlraLio.IntelliTraxBCP;

namespace ATSII.Measurement
{
    /// <summary>
    /// Class to help determine which command has been fired by the instrument
    /// </summary>
    public class ReceiverRawDataHelper
    {
        #region Member Variables

        private IntelliTraxPacketParserUtility m_itxPacketParserUtility;
        /// <summary>
        /// True when the next keyboard event starts a new command. Each response sets it, so the
        /// following keyboard event clears the bytes of the earlier command.
        /// </summary>
        private bool m_bCanReset;
        private ArrayList m_alCurrentCommand;
        #endregion

        #region Construction

        /// <summary>
        /// Create a ReceiverRawDataHelper instance.
        /// </summary>
        /// <param name="itxPacketParserUtility">allows us to get the commandID from the byte data</param>
        public ReceiverRawDataHelper(IntelliTraxPacketParserUtility itxPacketParserUtility)
        {
            m_itxPacketParserUtility = itxPacketParserUtility;
            m_bCanReset = true;
            m_alCurrentCommand = new ArrayList();
        }

        /// <summary>
        /// Protected constructor
        /// </summary>
        protected ReceiverRawDataHelper()
        {
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Determines if the raw data received event is a complete set of data so that we
        /// can determine the command code returned by the instrument
        /// </summary>
        /// <param name="ev">a raw data in received event</param>
        /// <param name="usCommand">command that we retrieved from the data from the event</param>
        /// <returns>true if the command was a full byte packet so we can get the command id etc</returns>
        public virtual bool CanProcessRawDataReceived(FrameworkEvent ev, ref ushort usCommand)
        {
            const int ID_HARDWARE_KEYBOARD_EVENT = 12;
            const int ID_INTELLITRAX_RESPONSE = 13;

            // Keyboard events arriving before a response are joined into one packet. For example,
            // events of 4 and 6 bytes give one 10-byte packet.
            if (ev.Id == ID_HARDWARE_KEYBOARD_EVENT)
            {
                if (m_bCanReset)
                {
                    m_alCurrentCommand.Clear();
                    m_bCanReset = false;
                }
                var eventData = (EventByteData)ev;
                m_alCurrentCommand.AddRange(eventData.Data);
            }
            else if (ev.Id == ID_INTELLITRAX_RESPONSE)
            {
                // The buffer is not cleared here, only at the next keyboard event. A second
                // response with no keyboard event in between parses the same bytes again.
                m_bCanReset = true;
                var bytReceived = (byte[])m_alCurrentCommand.ToArray(typeof(byte));
                usCommand = m_itxPacketParserUtility.GetSingleIntelliTraxCommandID(bytReceived);
                return true;
            }
            return false;
        }

        #endregion

    }
}
