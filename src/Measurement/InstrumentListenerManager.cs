using System;
using System.Collections;
using AlraLio.XdsIII;

namespace ATSII.Measurement
{
	/// <summary>
	/// Summary description for InstrumentListenerManager.
	/// </summary>
	public class InstrumentListenerManager : IInstrumentListenerManager 
	{
		/// <summary>
		/// Keeps its own copy of every listener added through it, so they can be removed from and
		/// re-added to the instrument as a group.
		/// </summary>
		private InstrumentConnection m_instrument;
		private ArrayList m_alErrorListenerDelegates;
		private ArrayList m_alFrameworkListenerDelegates;
		private ArrayList m_alMessageReceivedDelegates;
		private ArrayList m_alUserDelegates;
	
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="instrument">Instrument</param>
		public InstrumentListenerManager(InstrumentConnection instrument)
		{
			if (instrument == null)
				throw new ArgumentNullException("instrument");
			
			m_instrument = instrument;
			InitializeDelegateLists();
		}

		/// <summary>
		/// Leaves the instrument and lists null; a subclass using this must override every member
		/// that touches them.
		/// </summary>
		protected InstrumentListenerManager()
		{
		}

		/// <summary>
		/// Restores all user listeners. This method is usefull after HomingRequest or
		/// PerforadoRequest, since both delete all user delegates after they have
		/// completed (for Reader II/III)
		/// </summary>
		public virtual void RestoreUserListeners()
		{

			// Re-adds every stored user delegate without checking whether it is still attached, so
			// calling this twice attaches each one twice.
			IEnumerator iterator = m_alUserDelegates.GetEnumerator();
			while(iterator.MoveNext())
			{
				m_instrument.AddUserListener((UserDelegate)iterator.Current);
			}
		}


		/// <summary>
		/// Removes the user listeners. To restore the listeners after the removal,
		/// use RestoreUserListeners() method later
		/// </summary>
		public virtual void RemoveUserListeners()
		{
			// Detaches from the instrument only; the stored list is kept so RestoreUserListeners
			// can re-attach the same delegates.
			IEnumerator iterator = m_alUserDelegates.GetEnumerator();
			while(iterator.MoveNext())
			{
				m_instrument.RemoveUserListener((UserDelegate)iterator.Current);
			}
		}

		public virtual void RestoreErrorListeners()
		{
			IEnumerator iterator = m_alErrorListenerDelegates.GetEnumerator();
			while(iterator.MoveNext())
			{
				m_instrument.AddErrorListener((ErrorDelegate)iterator.Current);
			}
		}

		public virtual void RemoveErrorListeners()
		{
			IEnumerator iterator = m_alErrorListenerDelegates.GetEnumerator();
			while(iterator.MoveNext())
			{
				m_instrument.RemoveErrorListener((ErrorDelegate)iterator.Current);
			}
		}

		/// <summary>
		/// Removing first keeps delegates that are still attached from being added a second time.
		/// </summary>
		public virtual void RestoreAllStoredListeners()
		{
			RemoveAllListeners();

			RestoreErrorListeners();
			RestoreFrameworkListeners();
			RestoreMessageReceivedListeners();
			RestoreUserListeners();
		}
		/// <summary>
		/// Removes all delegates
		/// </summary>
		public virtual void RemoveAllListeners()
		{
			RemoveErrorListeners();
			RemoveFrameworkListeners();
			RemoveMessageReceivedListeners();
			RemoveUserListeners();
		}

		/// <summary>
		/// Adds new delegate to delegate list and to instrument
		/// </summary>
		public virtual void AddErrorListener(ErrorDelegate errorDelegate)
		{
			if (errorDelegate == null)
				throw new ArgumentNullException("errorDelegate");
			
			// Duplicates are allowed; the same delegate added twice is stored twice and restored
			// twice.
			m_alErrorListenerDelegates.Add(errorDelegate);
			m_instrument.AddErrorListener(errorDelegate);
		}
		/// <summary>
		/// Removes delegate from instrument and from delegate list
		/// </summary>
		public virtual void RemoveErrorListener(ErrorDelegate errorDelegate)
		{
			if (errorDelegate == null)
				throw new ArgumentNullException("errorDelegate");
			
			// ArrayList.Remove drops only the first matching entry and does nothing if the
			// delegate is absent.
			m_alErrorListenerDelegates.Remove(errorDelegate);
			m_instrument.RemoveErrorListener(errorDelegate);
		}

		/// <summary>
		/// Adds new delegate to delegate list and to instrument
		/// </summary>
		public virtual void AddFrameworkListener(FrameworkDelegate frameworkDelegate)
		{
			if (frameworkDelegate == null)
				throw new ArgumentNullException("frameworkDelegate");
			
			m_alFrameworkListenerDelegates.Add(frameworkDelegate);
			m_instrument.AddFrameworkListener(frameworkDelegate);
		}
		/// <summary>
		/// Removes delegate from instrument and from delegate list
		/// </summary>
		public virtual void RemoveFrameworkListener(FrameworkDelegate frameworkDelegate)
		{
			if (frameworkDelegate == null)
				throw new ArgumentNullException("frameworkDelegate");
			
			m_alFrameworkListenerDelegates.Remove(frameworkDelegate);
			m_instrument.RemoveFrameworkListener(frameworkDelegate);
		}

		/// <summary>
		/// Adds new delegate to delegate list and to instrument
		/// </summary>
		public virtual void AddMessageReceivedListener(MessageReceivedDelegate messageReceivedDelegate)
		{
			if (messageReceivedDelegate == null)
				throw new ArgumentNullException("messageReceivedDelegate");
			
			m_alMessageReceivedDelegates.Add(messageReceivedDelegate);
			m_instrument.AddMessageReceivedListener(messageReceivedDelegate);
		}
		/// <summary>
		/// Removes delegate from instrument and from delegate list
		/// </summary>
		public virtual void RemoveMessageReceivedListener(MessageReceivedDelegate messageReceivedDelegate)
		{
			if (messageReceivedDelegate == null)
				throw new ArgumentNullException("messageReceivedDelegate");
			
			m_alMessageReceivedDelegates.Remove(messageReceivedDelegate);
			m_instrument.RemoveMessageReceivedListener(messageReceivedDelegate);
		}


		/// <summary>
		/// Add a user delegate
		/// </summary>
		public virtual void AddUserListener(UserDelegate userDelegate)
		{
			if (userDelegate == null)
				throw new ArgumentNullException("userDelegate");

			m_alUserDelegates.Add(userDelegate);
			m_instrument.AddUserListener(userDelegate);
		}
		/// <summary>
		/// Removes the delegate from Instrument and from list
		/// </summary>
		public virtual void RemoveUserListener(UserDelegate userDelegate)
		{
			if (userDelegate == null)
				throw new ArgumentNullException("userDelegate");

			m_alUserDelegates.Remove(userDelegate);
			m_instrument.RemoveUserListener(userDelegate);
		}

		/// <summary>
		/// All four lists are created empty, so the Restore and Remove methods are no-ops until
		/// listeners are added.
		/// </summary>
		private void InitializeDelegateLists()
		{
			m_alErrorListenerDelegates = new ArrayList();
			m_alFrameworkListenerDelegates = new ArrayList();
			m_alMessageReceivedDelegates = new ArrayList();
			m_alUserDelegates = new ArrayList();
		}


		private void RestoreFrameworkListeners()
		{
			IEnumerator iterator = m_alFrameworkListenerDelegates.GetEnumerator();
			while(iterator.MoveNext())
			{
				m_instrument.AddFrameworkListener((FrameworkDelegate)iterator.Current);
			}
		}

		private void RestoreMessageReceivedListeners()
		{
			IEnumerator iterator = m_alMessageReceivedDelegates.GetEnumerator();
			while(iterator.MoveNext())
			{
				m_instrument.AddMessageReceivedListener((MessageReceivedDelegate)iterator.Current);
			}
		}

		private void RemoveFrameworkListeners()
		{
			IEnumerator iterator = m_alFrameworkListenerDelegates.GetEnumerator();
			while(iterator.MoveNext())
			{
				m_instrument.RemoveFrameworkListener((FrameworkDelegate)iterator.Current);
			}

		}

		private void RemoveMessageReceivedListeners()
		{
			IEnumerator iterator = m_alMessageReceivedDelegates.GetEnumerator();
			while(iterator.MoveNext())
			{
				m_instrument.RemoveMessageReceivedListener((MessageReceivedDelegate)iterator.Current);
			}
		}

	}
}
