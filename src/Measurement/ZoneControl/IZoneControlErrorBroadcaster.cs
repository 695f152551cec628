using System;
using ATSIICore.Errors;

namespace ATSII.Measurement.ZoneControl
{
	/// <summary>
	/// Collects and broadcasts zone control errors
	/// </summary>
	public interface IZoneControlErrorBroadcaster : IErrorBroadcaster, IErrorReporter
	{
		/// <summary>
		/// Records an error with its details; GetLastError returns the most recently recorded
		/// error.
		/// </summary>
		void AddError(string errorMsg, string details);

		Exception GetLastError();
	}
}
