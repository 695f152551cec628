/*
 * Collects error events from the receiver into a locked queue and later hands them, as one typed
 * error object each, to the matching listeners. ErrorListener filters and queues incoming events
 * and starts communication-error notifications on the thread pool. BroadcastErrors dispatches the
 * queue and then empties it, so each queued event is broadcast once. Events arriving while a set
 * connection reports disconnected are only logged. Error kinds with no typed subscriber fall to
 * the public NoListenerError event.
 */
namespace ATSII.Errors
{
    using ATSIICore.Errors;
	using AlraLio.Utility.Logging;
    using AlraLio.XdsIII;
	using System;
    using ATSIICore.Measurement;
	using AlraLio.Localization;
	using System.Collections;
	using System.Reflection.Emit;

    public class ReceiverError : IXdsIIIError, IInstrumentError, IAddinError, IErrorBroadcaster, IErrorReporter, ICommunicationError
    {
		/// <summary>
		/// Event IDs below this value become XDSIII errors, exactly this value an instrument error,
		/// and anything above an addin error; IDs 5, 1000 and 1200 take the three paths in turn.
		/// </summary>
		const int INSTRUMENT_ERROR = 1000;
		// A bit hacky - this should really be passed in - but people didn't ask me for configurable settings, so it's what we get.
        private static readonly uint[] COMMUNICATION_ERROR_SUBCLASSID = new uint[] { 0x45, 0x2B, }; 
		/// <summary>
		/// Events with this ID are never queued, though their subclass is still checked for a
		/// communication error.
		/// </summary>
		private const uint PROCESS_DATA_ERROR = 0x7;
		public delegate void NoListenerError(IntelliTraxError error, bool bIsScanError);
		public event NoListenerError     eNoListenerError;
        private event XdsIIIError        eXdsIIIError;
		private event InstrumentError    eInstrumentError;
		private event AddinError         eAddinError;
        private event CommunicationErrorDelegate eCommunicationError;
		/// <summary>
		/// Queued ErrorEvent objects; every read and write in this class takes the lock on
		/// SyncRoot.
		/// </summary>
		private readonly System.Collections.ArrayList m_alErrors;

        private IReconnectConnection m_ethernetConnection;

		public ReceiverError()
		{
			m_alErrors = new System.Collections.ArrayList();
		}

        public void SetEthernetConnection(IReconnectConnection reconnectConnection)
        {
            m_ethernetConnection = reconnectConnection;
        }

        /// <summary>
        /// With no connection set, every event is processed; once one is set, events are processed
        /// only while it reports connected.
        /// </summary>
        private bool ProcessError()
        {
            if ( m_ethernetConnection == null )
                return true;

            return m_ethernetConnection.IsConnected();
        }

		/// <summary>
		/// Virtual so a subclass can redirect logging away from the static logger.
		/// </summary>
		protected virtual void LogWarning( string str ) { ATSIIScanLogger.LogWarning( str ); }
		protected virtual void LogException( string str, Exception e ) { ATSIIScanLogger.LogException( str, e ); }

		private void LogErrorEvent( Event errorEvent )
		{
			LogWarning( "\tID:  " + errorEvent.Id );
			LogWarning( "\tSubClass:  " + errorEvent.SubClass );
			LogWarning( "\tDescription:  " + errorEvent.Description );
			LogWarning( "\tModuleName:  " + errorEvent.ModuleName );
			LogWarning( "\tModuleLineNumber:  " + errorEvent.ModuleLineNumber );
		}

		private void LogIntelliTraxError( IError error )
		{
			LogWarning( "Error Description:  " + error.Description );
			LogWarning( "Error Detail:  " + error.Detail );
		}

		#region IErrorBroadcaster Members
        public void BroadcastErrors(bool bIsScanError)
		{
			// Listeners run while this lock is held, and the queue is cleared only after all of
			// them return.
			lock ( m_alErrors.SyncRoot )
			{
				foreach( ErrorEvent errorEvent in m_alErrors )
				{
					if( errorEvent == null )
						continue;
					
					BroadcastError( errorEvent, bIsScanError );
				}

				ClearErrorsImpl();
			}
		}
        #endregion

        #region IErrorReporter Members
        public void ClearErrors()
		{
			lock(	m_alErrors.SyncRoot )
			{
				ClearErrorsImpl();
			}
		}

		private void ClearErrorsImpl()
		{
			m_alErrors.Clear();
		}
		
		public bool HasErrors()
		{
			lock(	m_alErrors.SyncRoot )
			{
				return	m_alErrors.Count != 0;
			}
		}

        #endregion

		private void BroadcastError( Event errorEvent, bool bIsScanError )
		{
			// Every failure while building or dispatching one error is caught and logged, so the
			// loop in BroadcastErrors moves on to the next event.
			try 
			{
				if( errorEvent == null )
					throw new ArgumentNullException( "errorEvent" );
                LogErrorEvent(errorEvent);

				IntelliTraxError error;
				bool broadcastHandled = true;
				if( errorEvent.Id < INSTRUMENT_ERROR )
				{
					error = new IntelliTraxErrorXDSIII( errorEvent.Id, errorEvent.SubClass );
					XdsIIIError fcnDelegate = eXdsIIIError;
					if( fcnDelegate != null )
					{
						fcnDelegate( error as IntelliTraxErrorXDSIII , bIsScanError );
					}
					else 
					{
						broadcastHandled = false;
					}
				}
				else 
				{
					if ( errorEvent.Id == INSTRUMENT_ERROR )
					{
						// The instrument path parses the event's Description as a code list; a
						// malformed list throws in the constructor and ends up in the catch below.
						error = new IntelliTraxErrorInstrument( errorEvent.Id, errorEvent.SubClass, errorEvent.Description);
						InstrumentError fcnDelegate = eInstrumentError;
						if( fcnDelegate != null )
						{
							fcnDelegate( error as IntelliTraxErrorInstrument, bIsScanError );
						}
						else 
						{
							broadcastHandled = false;
						}
					}
					else 
					{
						error = new IntelliTraxErrorAddin( errorEvent.Id, errorEvent.SubClass );
						AddinError fcnDelegate = eAddinError;
						if( fcnDelegate != null )
						{
							fcnDelegate( error as IntelliTraxErrorAddin, bIsScanError );
						}
						else 
						{
							broadcastHandled = false;
						}
					}
				}

				// Reached only when the typed event for this kind has no subscribers; with no
				// fallback listener either, the error is just logged.
				if( ! broadcastHandled )
				{
					NoListenerError noListener = this.eNoListenerError;
					if( noListener != null )
					{
						noListener( error, bIsScanError );
					}
					else 
					{
						LogWarning( "Could not broadcast error" );
					}
				}

				LogIntelliTraxError( error );
			}
			catch(Exception up)
			{
				LogException( "Unable to handle error in ReceiverError", up ); 
			}
		}

        public void ClearCommunicationErrors()
		{
			lock(	m_alErrors.SyncRoot )
			{
				// Walks backwards so RemoveAt never shifts an entry that has not been checked yet.
				for (int n = m_alErrors.Count - 1; n >= 0; n--)
				{
					if (IsCommunicationError(((ErrorEvent)m_alErrors[n]).SubClass))
					{
						m_alErrors.RemoveAt(n);
					}
				}
			}
		}

        private static bool IsCommunicationError(uint error)
		{
			// Matches only the subclass, not the ID, against the fixed list.
			for (int n = 0; n < COMMUNICATION_ERROR_SUBCLASSID.Length; n++)
			{
				if (error == COMMUNICATION_ERROR_SUBCLASSID[n])
				{
					return true;
				}
			}
			return false;
		}

        private delegate void InternalCommunicationErrorDelegate();

		public void ErrorListener( ErrorEvent errorEvent )
		{
			if( errorEvent == null )
				throw new ArgumentNullException( "errorEvent" );

            if ( ProcessError() )
            {
                lock ( m_alErrors.SyncRoot )
                {
                    // The communication check below is separate from queuing, so an event that is
                    // not queued can still trigger the notification.
                    if ( IsErrorBroadcastable( errorEvent ) )
                        m_alErrors.Add( errorEvent );

                    bool communicationError = IsCommunicationError( errorEvent.SubClass );
					if (communicationError)
                    {
                        InternalCommunicationErrorDelegate onCommErrorDelegate = new InternalCommunicationErrorDelegate(this.OnCommunicationError);
                        AsyncCallback callback = new AsyncCallback(OnCommunicationErrorEnd);
                        // Raised on a thread-pool thread so listeners do not run under the queue
                        // lock; the callback logs what they throw (EndInvoke rethrows it there).
                        onCommErrorDelegate.BeginInvoke(callback, null);
                    }
                }
            }
            else
            {
                LogErrorEvent( errorEvent );
            }
		}

        private static bool IsErrorBroadcastable(Event errorEvent)
        {
            // handle any other errors that should not be broadcast here.
            return (errorEvent.Id != PROCESS_DATA_ERROR);
        }

        private void OnCommunicationError()
        {
            CommunicationErrorDelegate onCommErrorDelegate = eCommunicationError;
            if ( onCommErrorDelegate != null )
                onCommErrorDelegate();
        }

        /// <summary>
        /// Static because it needs no instance state: the started delegate is recovered from the
        /// AsyncResult so EndInvoke can be called on it.
        /// </summary>
        private static void OnCommunicationErrorEnd(IAsyncResult result)
        {
            InternalCommunicationErrorDelegate fcnDelegate = (InternalCommunicationErrorDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)result).AsyncDelegate;
            try
            {
                fcnDelegate.EndInvoke(result);
            }
            catch (Exception e)
            {
                ATSIIScanLogger.LogException("Communication error listener failed in ReceiverError", e);
            }
        }

		#region IXdsIIIError Members

		/// <summary>
		/// Each Add and Remove pair changes one handler on the matching private event, which
		/// BroadcastError or OnCommunicationError reads through a local copy.
		/// </summary>
		public void AddXdsIIIErrorListener( XdsIIIError del ) { eXdsIIIError += del; }

		public void RemoveXdsIIIErrorListener( XdsIIIError del ) { eXdsIIIError -= del; }

		#endregion

		#region IInstrumentError Members

		public void AddInstrumentErrorListener( InstrumentError del ) { eInstrumentError += del; }

		public void RemoveInstrumentErrorListener( InstrumentError del ) { eInstrumentError -= del; }


		#endregion


		#region IAddinError Members

		public void AddAddinErrorListener( AddinError del ) { eAddinError += del; }

		public void RemoveAddinErrorListener( AddinError del ) { eAddinError -= del; }
		#endregion

		#region ICommunicationError Members

        public void AddCommunicationErrorListener(CommunicationErrorDelegate del) { eCommunicationError += del; }

		public void RemoveCommunicationErrorListener(CommunicationErrorDelegate del) { eCommunicationError -= del; }
		#endregion

	}
}
