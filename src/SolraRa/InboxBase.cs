using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace SolraRa
{
	/// <summary>
	/// A folder other programs drop job files into. The files of the inbox are those of the root
	/// folder (not its sub folders) that FindValidFiles accepts; by default, those with one of the
	/// valid extensions. The path is kept as given, without a trailing separator.
	/// </summary>
	public class InboxBase
	{
		private readonly string m_strRootDir;
		private readonly string[] m_arrValidFileExtensions;

		/// <summary>
		/// For mocks and for inboxes that answer for themselves.
		/// </summary>
		protected InboxBase()
		{
			m_arrValidFileExtensions = new string[0];
		}

		/// <summary>
		/// strValidFileExtensions lists the extensions the inbox accepts, separated by ';' (e.g.
		/// ".jdf;.xml"); an empty string accepts none, for inboxes that override FindValidFiles.
		/// </summary>
		protected InboxBase(string strRootDir, string strValidFileExtensions)
		{
			m_strRootDir = strRootDir == null ? null : strRootDir.TrimEnd('\\', '/');
			m_arrValidFileExtensions = (strValidFileExtensions ?? string.Empty)
				.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
		}

		public virtual string GetInboxPath()
		{
			return m_strRootDir;
		}

		public virtual string[] GetValidFileExtensions()
		{
			return m_arrValidFileExtensions;
		}

		/// <summary>
		/// The names (without folder) of the inbox's files, oldest first (last written), files
		/// written at the same time by name; empty when the folder does not exist.
		/// </summary>
		public virtual List<string> GetInboxFileNamesSortedByTimeStamp()
		{
			List<string> fileNames = new List<string>();
			string strInboxPath = GetInboxPath();
			if (string.IsNullOrEmpty(strInboxPath) || !Directory.Exists(strInboxPath))
			{
				return fileNames;
			}

			List<FileInfo> validFiles = new List<FileInfo>();
			foreach (FileInfo fileInfo in FindValidFiles(new DirectoryInfo(strInboxPath).GetFiles()))
			{
				validFiles.Add(fileInfo);
			}
			validFiles.Sort(delegate(FileInfo a, FileInfo b)
			{
				int iCompare = a.LastWriteTimeUtc.CompareTo(b.LastWriteTimeUtc);
				return iCompare != 0 ? iCompare : string.Compare(a.Name, b.Name, StringComparison.OrdinalIgnoreCase);
			});

			foreach (FileInfo fileInfo in validFiles)
			{
				fileNames.Add(fileInfo.Name);
			}
			return fileNames;
		}

		/// <summary>
		/// The FileInfos of allFiles the inbox accepts: by default those whose extension is one of
		/// GetValidFileExtensions (ignoring case).
		/// </summary>
		protected virtual ArrayList FindValidFiles(FileInfo[] allFiles)
		{
			ArrayList validFiles = new ArrayList();
			string[] arrValidExtensions = GetValidFileExtensions();
			if (arrValidExtensions == null)
			{
				return validFiles;
			}

			foreach (FileInfo fileInfo in allFiles)
			{
				if (fileInfo == null)
				{
					continue;
				}
				foreach (string strExtension in arrValidExtensions)
				{
					if (string.Compare(fileInfo.Extension, strExtension, StringComparison.OrdinalIgnoreCase) == 0)
					{
						validFiles.Add(fileInfo);
						break;
					}
				}
			}
			return validFiles;
		}
	}
}
