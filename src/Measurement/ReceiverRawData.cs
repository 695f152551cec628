using System;
using AlraLio.Utility.FileIO;
using AlraLio.XdsIII;

namespace ATSII.Measurement
{
    /// <summary>
    /// Receiver for saving events onto a disk
    /// </summary>
    public class ReceiverRawData : IFileNameUpdater
    {
        #region Member Variables

        //Handles rawCore Events
        private ReceiverDataHandler m_rdh;

        //Filename to write data to.
        private string m_strFileName;
        #endregion

        #region Construction

        /// <summary>
        /// Create a ReceiverDataRaw instance.
        /// </summary>
        /// <param name="rdh">The data handler</param>
        public ReceiverRawData(ReceiverDataHandler rdh)
        {
            m_rdh = rdh;

        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Changes the file name of the recorded file.
        /// </summary>
        /// <param name="strFileName">The name of the file.</param>
        public virtual void UpdateFileName(string strFileName)
        {
            // Null is rejected, but any other string, including an empty one, is stored as it is.
            if (strFileName == null)
            {
                throw new ArgumentNullException("strFileName");
            }
            m_strFileName = strFileName;
        }

        /// <summary>
        /// Save the raw core data event.
        /// </summary>
        /// <param name="ev">The event to be save.</param>
        public virtual void OnRawDataReceived(FrameworkEvent ev)
        {
            try
            {
                const ushort ID_INTELLITRAX_RESPONSE = 13;
                // Only response events are recorded; the keyboard events that carry the request
                // are ignored here. The cast assumes a response is EventByteData; if it is not,
                // the exception is swallowed below.
                if (ev.Id == ID_INTELLITRAX_RESPONSE)
                {
                    byte[] bytReceived = ((EventByteData)ev).Data;
                    m_rdh.AddBytes(bytReceived);
                }
            }
            catch
            {
                //To avoid a crash in event handlers.
            }
        }

        /// <summary>
        /// Must be called upon a complete of the communication
        /// </summary>
        public virtual void Complete()
        {
            // If UpdateFileName was never called, the name passed on is null.
            m_rdh.Complete(m_strFileName);
        }
        #endregion
    }
}
