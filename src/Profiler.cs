using System;

namespace ATSII
{
	/// <summary>
	/// Measures the time elapsed since the application started.
	/// </summary>
	public class Profiler
	{
		#region Private Members
		/// <summary>
		/// Initialized when the type is first used, so elapsed time counts from then.
		/// </summary>
		private static DateTime s_StartingDateTime = DateTime.Now;
		#endregion

		protected Profiler()
		{
		}

		public static void WriteProfileInfo( string strHeader )
		{
			// The elapsed time is computed but neither written nor returned.
			TimeSpan elapsed = DateTime.Now.Subtract( s_StartingDateTime );
		}
	}
}
