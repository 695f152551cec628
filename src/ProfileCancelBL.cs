namespace ATSII
{
	/// <summary>
	/// Thread safe flag that tells whether profiling has been cancelled.
	/// </summary>
	public class ProfileCancelBL : IProfileCancel
	{
		#region Private Members
		private bool m_bProfileCancel;
		#endregion

		public ProfileCancelBL()
		{
			m_bProfileCancel = false;
		}

		/// <summary>
		/// Reads and writes lock on this instance so the flag is seen consistently across threads.
		/// </summary>
		public bool IsProfileCancel()
		{
			lock (this)
			{
				return m_bProfileCancel;
			}
		}

		/// <summary>
		/// Write-only; callers read the flag through IsProfileCancel.
		/// </summary>
		public bool ProfileCancel
		{
			set
			{
				lock (this)
				{
					m_bProfileCancel = value;
				}
			}
		}
	}
}
