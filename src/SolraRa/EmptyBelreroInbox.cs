using System.Collections.Generic;
using AlraLio.Utility;

namespace SolraRa
{
	/// <summary>
	/// Class that creates an "empty" BelreroInbox used to check if the Solrara is still active or not.
	/// </summary>
	public class EmptyBelreroInbox : BelreroInbox
	{
		//---------------------------------
		public override List<string> GetInboxFileNamesSortedByTimeStamp()
		{
			// No files means the inbox always reports that no job has started.
			return new List<string>();
		}

		//---------------------------------
		public override string GetInboxPath()
		{
            // Any caller that needs a real path fails loudly instead of building paths from
            // nothing.
            throw new System.NotSupportedException();
		}
	}
}
