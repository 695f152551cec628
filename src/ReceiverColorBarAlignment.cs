/*
 * Turns a colorbar alignment message from Pattern Recognition into a ColorBar.EAlignment and hands
 * it to the recognition information sink. UserListener filters for USER_CB_ALIGNMENT, and
 * ReceiveCBAlignment decodes the bytes through MessagingUtility. SetReceiverParam must supply the
 * ISetRecognitionInformation first; otherwise the final call fails and the listener only logs the
 * exception.
 */
using System;
using PressToolMessaging;
using ATSII.ModuleFramework.Modules;
using ATSIICore.ColorLibrary;
using ATSIICore.Jobs;
using AlraLio.Utility.Logging;
using AlraLio.XdsIII;

namespace ATSII
{
	/// <summary>
	/// Receives the colorbar alignment from Pattern Recognition.
	/// </summary>
	public class ReceiverColorBarAlignment
	{
		#region Private Members
		protected ISetRecognitionInformation recognitionInformation = null;

		private readonly MessagingUtility m_messagingUtility;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="messagingUtility"></param>
		public ReceiverColorBarAlignment( MessagingUtility messagingUtility )
		{
			m_messagingUtility = messagingUtility;
		}

		public void SetReceiverParam(ISetRecognitionInformation recognitionInfo)
		{
			recognitionInformation = recognitionInfo;
		}
		#endregion


		#region EVENT LISTENERS
		public void UserListener(AlraLio.XdsIII.UserEvent userEvent)
		{
			try
			{
				if (userEvent.Id == EventFilter.USER_CB_ALIGNMENT)
				{
					// An event with this id is expected to carry a byte payload. If it is not an
					// EventByteData, the cast throws and the catch below logs it.
					EventByteData ebyteEvent = (EventByteData)userEvent;
					ReceiveCBAlignment(ebyteEvent.Data);
				}
			}
			//Log Any Exceptions that get missed by the Events and Logs.
			catch (Exception ex)
			{
				ATSIIScanLogger.LogException("An Exception was thrown while processing the userEvent for ReceiverColorBarAlignment", ex);
			}
		}
		#endregion

		#region COMMUNICATION UTILITIES
		
		protected void ReceiveCBAlignment(byte[] bytes)
		{	
			TCBAlignment tCBAlignment;

            try
            {
                // Read in the colorbar alignment data -- 
                tCBAlignment = m_messagingUtility.GetCBAlignment( bytes );;
            }
            catch (ApplicationException)
            {
                // A decoding failure that surfaces as an ApplicationException is dropped without a
                // log entry and leaves the alignment unchanged. Any other exception is logged
                // here, rethrown, and logged again by UserListener.
                return;
            }
            catch (Exception ex)
            {	
				ATSIIScanLogger.LogException( "Received Colorbar alignment, but byte stream could not be decoded into a readable form", ex );
				throw;				
            }

            ATSIIScanLogger.LogEvent( "Received Colorbar alignment of " + (ColorBar.EAlignment)tCBAlignment.iCBAlignment + ", from Pattern Recognition" );
            // The integer from the message is cast straight to the enum, so a value outside its
            // defined members is passed on unchanged.
            recognitionInformation.SetColorbarAlignment((ColorBar.EAlignment)tCBAlignment.iCBAlignment);
        }
		#endregion

	}
}
