/*
 * Receives lock patch information from Pattern Recognition and passes the lock patch index and its
 * X position to the recognition information sink. UserListener filters for USER_LOCK_PATCH and
 * hands the byte payload to ReceiveLockPatch, which decodes it through MessagingUtility.
 * UpdateColorBarWithNewLockPatchIndex then screens the colorbar number before storing anything.
 * SetReceiverParam must supply the ISetRecognitionInformation beforehand.
 */
using System;
using ATSII.Errors;
using ATSII.ModuleFramework.Modules;
using ATSIICore.ColorLibrary;
using ATSIICore.Jobs;
using PressToolMessaging;
using AlraLio.Utility.Logging;
using AlraLio.XdsIII;

namespace ATSII
{
	/// <summary>
	/// This is the class that receives new Lock Patch Index information from PatternRecognition.
	/// </summary>
	public class ReceiverPatchLock
	{
		#region Private Members
		private ISetRecognitionInformation recognitionInformation = null;
		private readonly MessagingUtility m_messagingUtility;
		#endregion
	
		// A delegate
		public delegate void UpdateLockPatchInDBHandler(uint iColorBarIndex);

		public ReceiverPatchLock( MessagingUtility messagingUtility )
		{
			m_messagingUtility = messagingUtility;
		}

		public void SetReceiverParam( ISetRecognitionInformation setRecognitionInformation )
		{
			recognitionInformation = setRecognitionInformation;
		}

		#region EVENT LISTENERS

		public void UserListener(AlraLio.XdsIII.UserEvent userEvent )
		{
			try
			{
				if( userEvent.Id == EventFilter.USER_LOCK_PATCH )
				{
					EventByteData ebyteEvent = (EventByteData)userEvent;
					ReceiveLockPatch(ebyteEvent.Data);
				}
			}
			//Log Any Exceptions that get missed by the Events and Logs.
			catch (Exception ex)
			{
				ATSIIScanLogger.LogException("An Exception was thrown while processing the userEvent for ReceiverLockPatch", ex);
			}
		}
		#endregion

        #region COMMUNICATION UTILITIES

        protected void ReceiveLockPatch(byte[] bytes)
        {
            TLockPatch tLockPatch;

            try
            {
                // Read in the patch lock data -- 
                tLockPatch = m_messagingUtility.GetLockPatch(bytes);
            }
            // if we get misaligned, just ignore
            catch (ApplicationException)
            {
                // A decode failure reported as an ApplicationException drops the message with no
                // log entry. Other exceptions propagate to UserListener, which logs them.
                return;
            }

            UpdateColorBarWithNewLockPatchIndex(tLockPatch.uiCBNum, tLockPatch.uiLockPatchIndex, tLockPatch.dXPos);
        }
        #endregion


        #region PROTECTED METHODS
        protected void UpdateColorBarWithNewLockPatchIndex(uint iColorBarIndex, uint iLockPatchIndex, double dXPos)
		{
			if (iLockPatchIndex < 0)
			{
				ATSIIScanLogger.LogWarning("Received an invalid Lock Patch Index.  LockPatchIndex:  " + iLockPatchIndex);
				return;
			}

			// Only colorbar numbers 0 and 1 pass this check. For example, a uiCBNum of 2 logs a
			// warning and returns, leaving the previous lock patch index and position in place.
			if (iColorBarIndex < 0u || iColorBarIndex > 1u)
			{
				ATSIIScanLogger.LogWarning("Received an invalid ColorBarIndex.  tLockPatch.uiCBNum:  " + iColorBarIndex );
				return;
			}

			ATSIIScanLogger.LogEvent("Received Lock Patch of :  " + iLockPatchIndex +  "  for Colorbar Index:  " + iColorBarIndex );
			// The index and X position are set as a pair, in this order. The colorbar number is
			// only checked and logged; it is not forwarded.
			recognitionInformation.SetLockPatchIndex( iLockPatchIndex );
			recognitionInformation.SetLockPatchXPosition( dXPos ); 
		}

		#endregion
	}
}
