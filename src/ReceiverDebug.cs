using System;
using ATSII.ModuleFramework.Modules;
using AlraLio.Utility.Logging;

namespace ATSII
{
	public class ReceiverDebug
	{
		#region Constructors

		public ReceiverDebug()
		{
			
		}

		#endregion

		#region Methods

		/// <summary>
		/// Reads the event id only; no event is filtered or acted on.
		/// </summary>
		public void UserListener( AlraLio.XdsIII.UserEvent userEvent )
		{
			try
			{
				#pragma warning disable 168
				uint eventNumber = userEvent.Id;
				#pragma warning restore 168
			}
			//Log Any Exceptions that get missed by the Events and Logs.
			catch (Exception ex)
			{
				ATSIIScanLogger.LogException("Exception in Debug Receiver", ex);
			}
		}

		#endregion
	}
}
