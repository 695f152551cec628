/*
 * Returns the local system time from DateTime.Now on each read.
 */
using System;

namespace AlraLio.Utility
{
	public class Clock : IClock
	{
		#region IClock Members
		public DateTime Now
		{
			get { return DateTime.Now;  }
		}
		#endregion
	}
}
