using AlraLio.IntelliTraxBCP;
using AlraLio.XdsIII;

namespace ATSII.Measurement
{
    /// <summary>
    /// Receiver for saving events onto a disk
    /// </summary>
    public class ReceiverRawDataMeasurement : ReceiverRawData
    {
        #region Constants
        /// <summary>
        /// The four measure commands share the base file, whichever variant was sent.
        /// </summary>
        private const ushort CMD_MEASURE_REFLECTANCE_SAMPLE = 32848;
        private const ushort CMD_MEASURE_REFLECTANCE_SAMPLE_AFTER_AUTO_CALIBRATION = 32851;
        private const ushort CMD_MEASURE_REFLECTANCE_SAMPLE_WITH_MASK = 32858;
        private const ushort CMD_MEASURE_REFLECTANCE_SAMPLE_WITH_MASK_AFTER_AUTO_CALIBRATION = 32859;
        private const ushort CMD_GET_ENCRYPTION_KEY = 32871;
        private const ushort CMD_GET_INSTRUMENT_TYPE = 32872;
        #endregion

        #region Member Variables

        //receiver for encryption key data.
        private ReceiverRawData m_rrdEncryptionKey;
        private ReceiverRawData m_rrdAllFrameworkReceive;
        private ReceiverRawData m_rrdInstrumentType;

        private ReceiverRawDataHelper m_receiverRawDataHelper;
        #endregion

        #region Construction
        /// <summary>
        /// Creates a new ReceiverRawDataMeasurement object
        /// </summary>
        /// <param name="rdh">raw data for the measurement - </param>
        /// <param name="rdhEncryptKey">receiver for encryption key data</param>
        /// <param name="rdhAllFrameworkReceive">receiver for the results_framework data (READ ONLY)</param>
        /// <param name="rdhInstrumentType">handles the instrument_type</param>
        /// <param name="receiverRawDataHelper">Determines the command specified by a raw data received event</param>
        public ReceiverRawDataMeasurement(ReceiverDataHandler rdh, ReceiverDataHandler rdhEncryptKey, ReceiverDataHandler rdhAllFrameworkReceive, ReceiverDataHandler rdhInstrumentType, ReceiverRawDataHelper receiverRawDataHelper)
            : base(rdh)
        {
            m_rrdEncryptionKey = new ReceiverRawData(rdhEncryptKey);
            m_rrdAllFrameworkReceive = new ReceiverRawData(rdhAllFrameworkReceive);
            m_rrdInstrumentType = new ReceiverRawData(rdhInstrumentType);
            m_receiverRawDataHelper = receiverRawDataHelper;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Changes the file name of the recorded file.
        /// </summary>
        /// <param name="strFileName">The name of the file.</param>
        public override void UpdateFileName(string strFileName)
        {
            base.UpdateFileName(strFileName);

            // The name must contain a '.'. Without one, LastIndexOf returns -1 and Substring
            // throws. For example, "scan.dat" gives the base "scan".
            string strFileNameBase = strFileName.Substring(0, strFileName.LastIndexOf('.'));
            // The command is written in hex: 32871 is 0x8067, so "scan.dat" gives "scan.8067".
            string strEncryptionKeyFileName = string.Format("{0}.{1:X}", strFileNameBase, CMD_GET_ENCRYPTION_KEY);
            string strFrameWorkGetMeasurementResults = string.Format("{0}.result_framework", strFileNameBase);
            m_rrdEncryptionKey.UpdateFileName(strEncryptionKeyFileName);

            //Create the .result_framework.
            m_rrdAllFrameworkReceive.UpdateFileName(strFrameWorkGetMeasurementResults);
            // Likewise, 32872 is 0x8068, which gives "scan.8068".
            string strAgilisInstrumentType = string.Format("{0}.{1:X}", strFileNameBase, CMD_GET_INSTRUMENT_TYPE); 
            m_rrdInstrumentType.UpdateFileName(strAgilisInstrumentType);

        }

        /// <summary>
        /// Save the raw core data event.
        /// </summary>
        /// <param name="ev">The event to be save.</param>
        public override void OnRawDataReceived(FrameworkEvent ev)
        {
            try
            {
                ushort cmd = 0;
                // Keyboard events return false and are not recorded by any receiver here; only the
                // responses that follow them are.
                if (m_receiverRawDataHelper.CanProcessRawDataReceived(ev, ref cmd))
                {
                    switch (cmd)
                    {
                        case CMD_MEASURE_REFLECTANCE_SAMPLE:
                        case CMD_MEASURE_REFLECTANCE_SAMPLE_AFTER_AUTO_CALIBRATION:
                        case CMD_MEASURE_REFLECTANCE_SAMPLE_WITH_MASK:
                        case CMD_MEASURE_REFLECTANCE_SAMPLE_WITH_MASK_AFTER_AUTO_CALIBRATION:
                            base.OnRawDataReceived(ev);
                            break;
                        default:
                            // The key and the instrument type go to their own files. Any other
                            // command reaches only the result_framework file.
                            if (cmd == CMD_GET_ENCRYPTION_KEY)
                            {
                                m_rrdEncryptionKey.OnRawDataReceived(ev);
                            }
                            else if (cmd == CMD_GET_INSTRUMENT_TYPE)
                            {
                                m_rrdInstrumentType.OnRawDataReceived(ev);
                            }
                            break;
                    }
                    // Every parsed response, whatever its command, is also added to the
                    // result_framework file after its own file.
                    m_rrdAllFrameworkReceive.OnRawDataReceived(ev);

                }
            }
            catch
            {
                //To avoid a crash in event handlers.
            }
        }

        /// <summary>
        /// Must be called upon a completion of the communication
        /// </summary>
        public override void Complete()
        {
            // All four files are written, one per receiver, including the result_framework file.
            base.Complete();
            m_rrdEncryptionKey.Complete();
            m_rrdAllFrameworkReceive.Complete();
            m_rrdInstrumentType.Complete();
        }
        #endregion
    }
}
