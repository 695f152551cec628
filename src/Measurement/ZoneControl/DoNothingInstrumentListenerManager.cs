/*
 * Implements IInstrumentListenerManager with every method empty. Adding, removing, storing or
 * restoring error, framework, message-received or user listeners has no effect, and no delegate
 * passed in is ever called.
 */
using AlraLio.XdsIII;

namespace ATSII.Measurement.ZoneControl
{
    public class DoNothingInstrumentListenerManager : IInstrumentListenerManager
    {
        public void RestoreUserListeners() { }
        public void RemoveUserListeners() { }

        public void RestoreErrorListeners() { }
        public void RemoveErrorListeners() { }

        public void RestoreAllStoredListeners() { }
        public void RemoveAllListeners() { }

        /// <summary>
        /// Delegates are not kept, so a Remove has nothing to undo and needs no matching Add.
        /// </summary>
        public void AddErrorListener(ErrorDelegate errorDelegate) { }
        public void RemoveErrorListener(ErrorDelegate errorDelegate) { }

        public void AddFrameworkListener(FrameworkDelegate frameworkDelegate) { }
        public void RemoveFrameworkListener(FrameworkDelegate frameworkDelegate) { }

        public void AddMessageReceivedListener(MessageReceivedDelegate messageReceivedDelegate) { }
        public void RemoveMessageReceivedListener(MessageReceivedDelegate messageReceivedDelegate) { }

        public void AddUserListener(UserDelegate userDelegate) { }
        public void RemoveUserListener(UserDelegate userDelegate) { }
    }
}
