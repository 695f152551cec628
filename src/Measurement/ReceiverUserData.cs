using System;
using AlraLio.XdsIII;


namespace ATSII.Measurement
{
    /// <summary>
    /// Receiver for saving events onto a disk
    /// </summary>
    public class ReceiverUserData : IFileNameUpdater
    {
        #region Constants
        /// <summary>
        /// File extension for the user receiver.
        /// Note:
        ///   This particular format is used to ensure compatibility with IDEA
        /// </summary>
        public const string USER_EXTENSION = "_user";

        /// <summary>
        /// File extension for the message receiver.
        /// Note:
        ///   This particular format is used to ensure compatibility with IDEA
        /// </summary>
        public const string MESSAGE_EXTENSION = "_message";

        /// <summary>
        /// File extension for the error receiver. 
        /// Note:
        ///   This particular format is used to ensure compatibility with IDEA
        /// </summary>
        public const string ERROR_EXTENSION = "_error";
        #endregion

        #region Member Variables

        //User event handler
        private ReceiverEventHandler m_rehUser;

        //Error events
        private ReceiverEventHandler m_rehError;

        //Message events
        private ReceiverEventHandler m_rehMessage;

        //Filename to write data to.
        private string m_strFileName;
        #endregion

        #region Construction
        /// <summary>
        /// Create a ReceiverUserData instance.
        /// </summary>
        /// <param name="rehUser">User event handler</param>
        /// <param name="rehError">Error event handler</param>
        /// <param name="rehMessage">Message event handler</param>
        public ReceiverUserData(ReceiverEventHandler rehUser, ReceiverEventHandler rehError, ReceiverEventHandler rehMessage)
        {
            // The three handlers are kept apart so that user, error and message events end up in
            // separate files.
            m_rehUser = rehUser;
            m_rehError = rehError;
            m_rehMessage = rehMessage;

        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Changes the file name of the recorded file.
        /// </summary>
        /// <param name="strFileName">The name of the file.</param>
        public virtual void UpdateFileName(string strFileName)
        {
            if (strFileName == null)
            {
                throw new ArgumentNullException("strFileName");
            }
            m_strFileName = strFileName;
        }

        /// <summary>
        /// Save the user event
        /// </summary>
        /// <param name="ev">The event to be saved.</param>
        public virtual void OnUserEventDataReceived(UserEvent ev)
        {
            try
            {
                // If the handler throws, the event is dropped rather than passed on to the event
                // source.
                m_rehUser.AddEvent(ev);
            }
            catch
            {
                //To avoid a crash.
            }
        }

        /// <summary>
        /// Save the error event
        /// </summary>
        /// <param name="ev">The event to be saved.</param>
        public virtual void OnErrorEventDataReceived(ErrorEvent ev)
        {
            try
            {
                // Same rule as for user events: a failure loses only this error event.
                m_rehError.AddEvent(ev);
            }
            catch
            {
                //To avoid a crash.
            }
        }

        /// <summary>
        /// Save the message received event
        /// </summary>
        /// <param name="ev">The event to be save.</param>
        public virtual void OnMessageReceivedEventDataReceived(MessageReceivedEvent ev)
        {
            try
            {
                // Same rule: a failing message event is dropped.
                m_rehMessage.AddEvent(ev);
            }
            catch
            {
                //To avoid a crash.
            }
        }

        /// <summary>
        /// Must be called upon a complete of the communication
        /// </summary>
        public virtual void Complete()
        {
            // Each file name is the recorded name plus a suffix. For example, "scan.dat" gives
            // "scan.dat_user", "scan.dat_error" and "scan.dat_message".
            m_rehUser.Complete(m_strFileName + ReceiverUserData.USER_EXTENSION);
            m_rehError.Complete(m_strFileName + ReceiverUserData.ERROR_EXTENSION);
            m_rehMessage.Complete(m_strFileName + ReceiverUserData.MESSAGE_EXTENSION);
        }

        #endregion
    }
}
