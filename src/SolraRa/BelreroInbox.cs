using System;
using System.Collections;
using AlraLio.Utility;

namespace SolraRa
{
	/// <summary>
	/// Inbox over a job folder that accepts files by the job extension rule below rather than a
	/// plain extension list.
	/// </summary>
	public class BelreroInbox: InboxBase
	{
		/// <summary>
		/// Matching is case-insensitive because both the file name and this part are lowered.
		/// </summary>
		private const string SOLRARA_FILE_PART = ".job";

		/// <summary>
		/// Default constructor
		/// </summary>
		protected BelreroInbox()
		{		
		}

		/// <summary>
		/// public constructor for this class
		/// </summary>
		/// <param name="strRootDir"></param>
		public BelreroInbox(string strRootDir) : base(strRootDir, "")
		{
		}

		/// <summary>
		/// Return a list of all files that should be treated as files in the inbox:
		/// files whose name ends in the job extension, optionally followed by a version number.
		/// </summary>
		/// <param name="allFiles">The array of files in the root directory that we currently watch</param>
		/// <returns></returns>
		protected override ArrayList FindValidFiles(System.IO.FileInfo[] allFiles)
		{
			ArrayList validFiles = new ArrayList();

			for (int i = 0; i < allFiles.Length; i++)
			{
				System.IO.FileInfo fileInfo = allFiles[i];
				if (fileInfo != null)
				{
					// The last occurrence is used, so "a.job.job2" is tested on the tail "2".
					string strLowerCaseFilename = fileInfo.Name.ToLower();
					int extPos = strLowerCaseFilename.LastIndexOf(SOLRARA_FILE_PART.ToLower());
					if (extPos > -1)
					{
						extPos += SOLRARA_FILE_PART.Length;
						strLowerCaseFilename = strLowerCaseFilename.Substring(extPos);
						// Exact ending: "x.job" is valid.
						if ("".Equals(strLowerCaseFilename))
						{
							validFiles.Add(fileInfo);
						}
						else
						{
							try
							{
								// A numeric suffix is accepted: "x.job12" is valid, "x.jobold" is
								// not because parsing throws and the file is skipped.
								int iVersionNum = int.Parse(strLowerCaseFilename);
								validFiles.Add(fileInfo);
							}
							catch (Exception)
							{
							}
						}
					}
				}
			}

			return validFiles;
		}
		
		public override string [] GetValidFileExtensions()
		{
			// Null here because file selection is done by FindValidFiles instead.
			return null;
		}
	}
}
