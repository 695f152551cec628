// Replacement for the maker's AlraLio.XdsIII.InstrumentConnection (the instrument connection; a stand-in, no device is reached), written from this program's calls.
namespace AlraLio.XdsIII
{
    /// <summary>
    /// The connection to the scanning instrument as its listeners see it: user, error, framework
    /// and message events go to the listeners added for them. A connection delivers an event
    /// through the Raise methods.
    /// </summary>
    public class InstrumentConnection
    {
        private readonly object m_lock = new object();
        private UserDelegate m_userListeners;
        private ErrorDelegate m_errorListeners;
        private FrameworkDelegate m_frameworkListeners;
        private MessageReceivedDelegate m_messageReceivedListeners;

        public virtual void AddUserListener(UserDelegate listener)
        {
            lock (m_lock) { m_userListeners += listener; }
        }

        public virtual void RemoveUserListener(UserDelegate listener)
        {
            lock (m_lock) { m_userListeners -= listener; }
        }

        public virtual void AddErrorListener(ErrorDelegate listener)
        {
            lock (m_lock) { m_errorListeners += listener; }
        }

        public virtual void RemoveErrorListener(ErrorDelegate listener)
        {
            lock (m_lock) { m_errorListeners -= listener; }
        }

        public virtual void AddFrameworkListener(FrameworkDelegate listener)
        {
            lock (m_lock) { m_frameworkListeners += listener; }
        }

        public virtual void RemoveFrameworkListener(FrameworkDelegate listener)
        {
            lock (m_lock) { m_frameworkListeners -= listener; }
        }

        public virtual void AddMessageReceivedListener(MessageReceivedDelegate listener)
        {
            lock (m_lock) { m_messageReceivedListeners += listener; }
        }

        public virtual void RemoveMessageReceivedListener(MessageReceivedDelegate listener)
        {
            lock (m_lock) { m_messageReceivedListeners -= listener; }
        }

        protected void RaiseUserEvent(UserEvent userEvent)
        {
            UserDelegate listeners;
            lock (m_lock) { listeners = m_userListeners; }
            if (listeners != null) listeners(userEvent);
        }

        protected void RaiseErrorEvent(ErrorEvent errorEvent)
        {
            ErrorDelegate listeners;
            lock (m_lock) { listeners = m_errorListeners; }
            if (listeners != null) listeners(errorEvent);
        }

        protected void RaiseFrameworkEvent(FrameworkEvent frameworkEvent)
        {
            FrameworkDelegate listeners;
            lock (m_lock) { listeners = m_frameworkListeners; }
            if (listeners != null) listeners(frameworkEvent);
        }

        protected void RaiseMessageReceivedEvent(MessageReceivedEvent messageReceivedEvent)
        {
            MessageReceivedDelegate listeners;
            lock (m_lock) { listeners = m_messageReceivedListeners; }
            if (listeners != null) listeners(messageReceivedEvent);
        }
    }
}
