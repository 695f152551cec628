/*
 * Fans broadcast, clear and has-errors calls out over a fixed array of inner broadcasters, in
 * array order. After every broadcast or clear has reached all of them, it raises the clear-errors
 * event to registered listeners. HasErrors stops at the first inner broadcaster that reports
 * errors.
 */
namespace ATSII.Errors
{
	using ATSIICore.Errors;
	using System;

	public class ErrorCollectorBroadcaster : IErrorBroadcaster, IErrorReporter, IClearErrorNotifier
	{
		public ErrorCollectorBroadcaster(IErrorBroadcaster[] broadcasters)
		{
			if (broadcasters == null)
			{
				throw new ArgumentNullException("broadcasters");
			}
			m_errorBroadcasters = broadcasters;
		}

		private event ClearErrors m_eClearErrors;

		#region IErrorBroadcaster Members

		public void BroadcastErrors(bool bIsScanError)
		{
			for (int n = 0; n < m_errorBroadcasters.Length; n++)
			{
				m_errorBroadcasters[n].BroadcastErrors(bIsScanError);
			}
			NotifyErrorsCleared();
		}

		#endregion

		/// <summary>
		/// Copying the event to a local first means a listener removed between the null check and
		/// the call cannot leave a null delegate to invoke.
		/// </summary>
		private void NotifyErrorsCleared()
		{
			ClearErrors clear = m_eClearErrors;
			if (clear != null)
			{
				clear();
			}
		}

		#region IErrorReporter Members

		public void ClearErrors()
		{
			for (int n = 0; n < m_errorBroadcasters.Length; n++)
			{
				m_errorBroadcasters[n].ClearErrors();
			}
			NotifyErrorsCleared();
		}

		public bool HasErrors()
		{
			for (int n = 0; n < m_errorBroadcasters.Length; n++)
			{
				if (m_errorBroadcasters[n].HasErrors())
				{
					return true;
				}
			}
				
			return false;
		}

		#endregion

		#region IClearErrorNotifier Members

		public void AddClearErrorsListener(ClearErrors del) { m_eClearErrors += del; }
		public void RemoveClearErrorsListener(ClearErrors del) { m_eClearErrors -= del; }

		#endregion

		private readonly IErrorBroadcaster[] m_errorBroadcasters;
	}
}
