/*
 * Returns the full path of the most recently created file directly inside a directory, or null
 * when it holds none.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace AlraLio.Utility
{
    public class DirectoryLister : IDirectoryLister
    {
        public string NewestFile(string strDirectory)
        {
            DirectoryInfo t_directory = new DirectoryInfo(strDirectory);
            FileInfo[] t_info = t_directory.GetFiles();
            List<FileInfo> t_files = new List<FileInfo>(t_directory.GetFiles());
            if (t_files.Count > 0)
            {
                // Comparing right to left sorts the newest first; files with equal creation times
                // have no set order.
                t_files.Sort((left, right) => DateTime.Compare(right.CreationTime, left.CreationTime));
                return t_files[0].FullName;
            }
            return null;
        }
    }
}
