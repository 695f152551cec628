using System;
using System.Collections;
using AlraLio.Utility.FileIO;

namespace ATSII.Measurement
{
    /// <summary>
    /// Collects raw bytes and writes them to a file.
    /// </summary>
    public class ReceiverDataHandler
    {
        #region Member Variables
        private ArrayList m_al;
        private bool m_bWriteFile;
        #endregion

        #region Construction

        /// <summary>
        /// Create a ReceiverDataHandler instance
        /// </summary>
        public ReceiverDataHandler(bool bWriteFile)
        {
            m_bWriteFile = bWriteFile;
            m_al = new ArrayList();
        }

        /// <summary>
        /// Protected constructor
        /// </summary>
        protected ReceiverDataHandler()
        {
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Write the file. This must only be called once when the communication
        /// with the client is complete.
        /// </summary>
        /// <param name="strFileName">The file to be written.</param>
        public virtual void Complete(string strFileName)
        {
            // The lock keeps AddBytes from another thread from changing the list while the file is
            // written.
            lock (m_al.SyncRoot)
            {
                if (m_bWriteFile)
                {
                    WriteFile(strFileName);
                }
                // The list is cleared even when no file is written, so the next communication
                // starts empty. If WriteFile throws, the clear is skipped and the exception
                // reaches the caller.
                m_al.Clear();
            }

        }

        /// <summary>
        /// Add bytes to the byte array.
        /// </summary>
        /// <param name="bytes">The bytes to be added.</param>
        public virtual void AddBytes(byte[] bytes)
        {
            if (bytes != null)
            {
                //clone the bytes so that the original will not update.
                var bytesCopy = new byte[bytes.Length];
                // The bytes are copied because the caller may reuse its buffer after this call
                // returns.
                Array.Copy(bytes, bytesCopy, bytes.Length);
                lock (m_al.SyncRoot)
                {
                    m_al.Add(bytesCopy);
                }
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Writes the file, called from Complete.
        /// </summary>
        /// <param name="strFileName">The file to be written.</param>
        private void WriteFile(string strFileName)
        {
            // Missing folders are created before the file is opened.
            DirectoryEnsurer.EnsureDirectory(strFileName);

            // FileMode.Create overwrites an existing file. An empty list gives an empty file.
            using (var fs = new System.IO.FileStream(strFileName, System.IO.FileMode.Create))
            {
                foreach (var o in m_al)
                {
                    var bytes = (byte[]) o;
                    if (bytes != null)
                    {
                        fs.Write(bytes, 0, bytes.Length);
                    }
                }
            }
        }
        #endregion
    }
}
