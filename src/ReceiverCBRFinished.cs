using System;
using AlraLio.Utility.Logging;

namespace ATSII
{
	/// <summary>
	/// Receives the CBR Finished event sent when the station is docked.
	/// </summary>
	public class ReceiverCBRFinished
	{
		public ReceiverCBRFinished()
		{

		}

		#region EVENT LISTENERS
		public void UserListener(AlraLio.XdsIII.UserEvent userEvent)
		{
			try
			{
				// Compared against a literal id instead of an EventFilter constant; the event is
				// only logged and the log flushed.
				if (userEvent.Id == 1112u)
				{
					ATSIIScanLogger.LogEvent("Received CBR Finished event.");
					ATSIIScanLogger.FlushLogger();
				}
			}
			//Log Any Exceptions that get missed by the Events and Logs.
			catch (Exception ex)
			{
				ATSIIScanLogger.LogException("An Exception was thrown while processing the userEvent for ReceiverCBRFinished.  Station Docked.", ex);
			}
		}
		#endregion
	}
}
