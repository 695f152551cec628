using System.Collections;
using AlraLio.Utility.FileIO;
using AlraLio.XdsIII;

namespace ATSII.Measurement
{
    /// <summary>
    /// Handles events by adding them to an event list.
    /// </summary>
    public class ReceiverEventHandler
    {
        #region Member Variables
        private ArrayList m_al;
        private bool m_bWriteFile;
        #endregion

        #region Construction
        /// <summary>
        /// Create a ReceiverEventHandler instance.
        /// </summary>
        public ReceiverEventHandler(bool bWriteFile)
        {
            m_bWriteFile = bWriteFile;
            m_al = new ArrayList();
        }

        /// <summary>
        /// Protected constructor
        /// </summary>
        protected ReceiverEventHandler()
        {
        }
        #endregion

        #region Public Members
        /// <summary>
        /// Write the file. This must only be called once when the communication
        /// with the client is complete.
        /// </summary>
        /// <param name="strFileName">The file to be written.</param>
        public virtual void Complete(string strFileName)
        {
            // The lock keeps AddEvent from another thread from changing the list while it is
            // serialized.
            lock (m_al.SyncRoot)
            {
                if (m_bWriteFile)
                {
                    WriteFile(strFileName);
                }
                // The list is cleared whether or not a file is written. If serializing throws, the
                // clear is skipped.
                m_al.Clear();
            }
        }

        /// <summary>
        /// Add the event to the list of events.
        /// </summary>
        /// <param name="xdsEvent">The event to be added.</param>
        public virtual void AddEvent(Event xdsEvent)
        {
            if (xdsEvent != null)
            {
                // The stored copy is a clone, so later changes to the caller's event do not reach
                // the file.
                var cloneEvent = (Event)xdsEvent.Clone();
                lock (m_al.SyncRoot)
                {
                    m_al.Add(cloneEvent);
                }
            }
        }
        #endregion

        #region Private Members

        /// <summary>
        /// Writes the file, called from Complete.
        /// </summary>
        /// <param name="strFileName">The file to be written.</param>
        private void WriteFile(string strFileName)
        {
            DirectoryEnsurer.EnsureDirectory(strFileName);

            // The whole ArrayList is serialized in one piece, so every stored event type must be
            // serializable or the whole file fails.
            var formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            // FileMode.Create overwrites any earlier file of the same name.
            using (var fs = new System.IO.FileStream(strFileName, System.IO.FileMode.Create))
            {
                formatter.Serialize(fs, m_al);
            }
        }
        #endregion
    }
}
