using AlraLio.IntelliTraxBCP;
using AlraLio.XdsIII;

namespace ATSII.Measurement
{
    /// <summary>
    /// Receiver for saving events onto a disk
    /// </summary>
    public class ReceiverInstrumentConnection : ReceiverRawData
    {
        #region Constants
        /// <summary>
        /// Command IDs this receiver routes on. Optics mode goes to the base receiver's file; the
        /// other three each go to their own receiver.
        /// </summary>
        private const ushort CMD_GET_OPTICS_MODE = 176;
        private const ushort CMD_GET_EDGE_OFFSETS = 32896;
        private const ushort CMD_GET_DENSITY_FILTER = 188;
        private const ushort CMD_GET_FLU_PROFILE = 193;
        #endregion

        #region Member Variables

        //receiver for edge offset data.
        private ReceiverRawData m_rrdEdgeOffset;
        private ReceiverRawData m_rrdDensityFilter;
        private ReceiverRawData m_rrdFluProfile;

        /// <summary>
        /// Shared helper that collects keyboard-event bytes into one command packet. It keeps state
        /// between calls, so events must reach it in the order they arrive.
        /// </summary>
        private ReceiverRawDataHelper m_receiverRawDataHelper;
        #endregion

        #region Construction

        /// <summary>
        /// Create a ReceiverInstrumentConnection instance
        /// </summary>
        /// <param name="rdhOpticsType">handles optics type events</param>
        /// <param name="rdhEdgeOffset">handles edge offset events</param>
        /// <param name="rdhDensityFilter">handles density filter events</param>
        /// <param name="rdhFluProfile"> handles flu profile</param>
        /// <param name="receiverRawDataHelper">helps to determine that the raw commands are the correct commands</param>
        public ReceiverInstrumentConnection(ReceiverDataHandler rdhOpticsType, ReceiverDataHandler rdhEdgeOffset,
                                            ReceiverDataHandler rdhDensityFilter, ReceiverDataHandler rdhFluProfile,
                                            ReceiverRawDataHelper receiverRawDataHelper)
            : base(rdhOpticsType)
        {
            m_rrdEdgeOffset = new ReceiverRawData(rdhEdgeOffset);
            m_rrdDensityFilter = new ReceiverRawData(rdhDensityFilter);
            m_rrdFluProfile = new ReceiverRawData(rdhFluProfile);
            m_receiverRawDataHelper = receiverRawDataHelper;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Sets the filenames for the receivers
        /// </summary>
        /// <param name="strOpticsFileName">optics filename</param>
        /// <param name="strOffsetFilename">edgeoffset filename</param>
        /// <param name="strDensityFilterFileName">density filter filename</param>
        /// <param name="strFluProfile">flu profile filename</param>
        public virtual void UpdateFileName(string strOpticsFileName, string strOffsetFilename, string strDensityFilterFileName, string strFluProfile)
        {
            // Every receiver needs a file name before Complete, because Complete hands that name
            // to its data handler.
            base.UpdateFileName(strOpticsFileName);
            m_rrdEdgeOffset.UpdateFileName(strOffsetFilename);
            m_rrdDensityFilter.UpdateFileName(strDensityFilterFileName);
            m_rrdFluProfile.UpdateFileName(strFluProfile);
        }

        /// <summary>
        /// Save the raw core data event.
        /// </summary>
        /// <param name="ev">The event to be save.</param>
        public override void OnRawDataReceived(FrameworkEvent ev)
        {
            // Exceptions are swallowed so one bad event cannot break the event source. The data of
            // a failing event is lost without notice.
            try
            {
                ushort cmd = 0;
                // Only a response event yields a command here; keyboard events are buffered by the
                // helper and return false.
                if (m_receiverRawDataHelper.CanProcessRawDataReceived(ev, ref cmd))
                {
                    // A response whose command is not one of these four is not written to any
                    // file.
                    if (cmd == CMD_GET_OPTICS_MODE)
                        base.OnRawDataReceived(ev);
                    else if (cmd == CMD_GET_EDGE_OFFSETS)
                        m_rrdEdgeOffset.OnRawDataReceived(ev);
                    else if (cmd == CMD_GET_DENSITY_FILTER)
                        m_rrdDensityFilter.OnRawDataReceived(ev);
                    else if (cmd == CMD_GET_FLU_PROFILE)
                        m_rrdFluProfile.OnRawDataReceived(ev);
                }
            }
            catch 
            {
                //To avoid crashing the event receiver
            }

        }

        /// <summary>
        /// Must be called upon a complete of the communication
        /// </summary>
        public override void Complete()
        {
            // Each receiver writes its own file, so all four must be completed or a handler keeps
            // its bytes until the next Complete.
            base.Complete();
            m_rrdEdgeOffset.Complete();
            m_rrdDensityFilter.Complete();
            m_rrdFluProfile.Complete();
        }
        #endregion
    }
}
