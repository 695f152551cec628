/*
 * Handles the user event that ends colorbar measurement for a tier. After SetReceiverParam and
 * SetErrorReporter supply the ZoneGenerator and error reporter, UserListener reacts to
 * USER_CBR_MEASUREMENT_COMPLETE. It has the ZoneGenerator broadcast the leftover segments and then
 * measurement completion, and finally raises eEndOfTierComplete.
 */
using System;
using ATSII.ModuleFramework.Modules;
using ATSIICore.Errors;
using AlraLio.Utility;
using AlraLio.Utility.Logging;

namespace ATSII
{
	/// <summary>
	/// Receives an End Of Colorbar Measurement event.
	/// Broadcasts the remaining segments and signals that the tier is complete.
	/// </summary>
	public class ReceiverCBRMeasurementOfTierComplete
	{
		#region PRIVATE MEMBERS
		private ZoneGenerator m_zoneGenerator;
		private IErrorReporter m_errorReporter;
		#endregion

		#region PUBLIC MEMBERS

		/// <summary>
		/// Raised with no arguments after both broadcasts return. Subscribers run inside
		/// UserListener's try, so an exception from one of them is logged and not passed back to
		/// the event source.
		/// </summary>
		public GenericEventHandler eEndOfTierComplete;
		#endregion

		public ReceiverCBRMeasurementOfTierComplete()
		{

		}

		public void SetReceiverParam( ZoneGenerator ZoneGeneratorIn )
		{
			m_zoneGenerator = ZoneGeneratorIn;
		}

		public void SetErrorReporter( IErrorReporter errorReporter )
		{
			m_errorReporter = errorReporter;
		}

		#region EVENT LISTENERS
		public void UserListener(AlraLio.XdsIII.UserEvent userEvent)
		{
			try
			{
				// These checks run before the event id is examined, so any user event that arrives
				// before setup throws here. The catch at the end logs it a second time and
				// swallows it.
				if (m_zoneGenerator == null)
				{
					ArgumentException ex = new ArgumentException("m_zoneGenerator");
					ATSIIScanLogger.LogException("Received a UserEvent for an End Of Colorbar Measurement before the ZoneGenerator was initialized!", ex);
					throw ex;
				}
				if (m_errorReporter == null)
				{
					ArgumentException ex = new ArgumentException("m_errorReporter");
					ATSIIScanLogger.LogException("Received a UserEvent for an End Of Colorbar Measurement before the IErrorReporter was initialized!", ex);
					throw ex;
				}

				// While the error reporter holds errors the event is ignored, so neither broadcast
				// runs and eEndOfTierComplete is not raised for that tier.
				if( userEvent.Id == EventFilter.USER_CBR_MEASUREMENT_COMPLETE && m_errorReporter.HasErrors() == false)
				{
					ATSIIScanLogger.LogEvent( "Received CBR Measurement Complete event (all packets received for cb tier).");
					
					ATSIIScanLogger.FlushLogger();

					//Broadcast the remaining segments.
					ATSIIScanLogger.LogEvent("About to Broadcast Remaining Segments");
					m_zoneGenerator.BroadcastRemainingSegments();
					m_zoneGenerator.BroadcastMeasurementComplete();
					ATSIIScanLogger.LogEvent("Broadcast Remaining Segments complete.");

					//Fire the Event that tells SPB that it can continue processing.
					FireEndOfTierCompletedEvent();
				}
			}
			catch (Exception ex)
			{
				ATSIIScanLogger.LogException("An Exception was thrown while processing the userEvent for ReceiverCBRMeasurementOfTierComplete.  End of a Tier", ex);
			}
		}

		private void FireEndOfTierCompletedEvent()
		{
			// Copying the delegate first means a subscriber that unsubscribes between the null
			// check and the call cannot cause a NullReferenceException.
			GenericEventHandler handler = eEndOfTierComplete;
			if(handler != null )
			{
				handler();
			}
		}
		#endregion
	}
}
