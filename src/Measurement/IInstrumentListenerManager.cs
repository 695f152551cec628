/*
 * Manages instrument event listeners. Error, framework, message-received and user delegates can be
 * added or removed one at a time. Each group Remove method has a Restore counterpart, so a caller
 * can suspend the user listeners, the error listeners, or all of them, and later bring back the
 * stored set.
 */
using AlraLio.XdsIII;

namespace ATSII.Measurement
{
	public interface IInstrumentListenerManager
	{
		void RestoreUserListeners();
		void RemoveUserListeners();

		void RestoreErrorListeners();
		void RemoveErrorListeners();

		void RestoreAllStoredListeners();
		void RemoveAllListeners();

		void AddErrorListener(ErrorDelegate errorDelegate);
		void RemoveErrorListener(ErrorDelegate errorDelegate);
		void AddFrameworkListener(FrameworkDelegate frameworkDelegate);
		void RemoveFrameworkListener(FrameworkDelegate frameworkDelegate);
		void AddMessageReceivedListener(MessageReceivedDelegate messageReceivedDelegate);
		void RemoveMessageReceivedListener(MessageReceivedDelegate messageReceivedDelegate);
		void AddUserListener(AlraLio.XdsIII.UserDelegate userDelegate);
		void RemoveUserListener(AlraLio.XdsIII.UserDelegate userDelegate);
	}
}
