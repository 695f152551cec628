// Replacement for the maker's ATSIICore.JDF.JDFInbox, written from this program's calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace ATSIICore.JDF
{
    /// <summary>
    /// The folder "JDFInbox" beside the program, where other programs drop CIP4 (JDF) jobs.
    /// </summary>
    public class JDFInbox
    {
        private static readonly string[] Extensions = { ".jdf", ".xml" };

        /// <summary>
        /// The names (without folder) of the JDF jobs in the inbox, oldest first.
        /// </summary>
        public virtual List<string> GetInboxFileNamesSortedByTimeStamp()
        {
            var inbox = new DirectoryInfo(Path.Combine(Application.StartupPath, "JDFInbox"));
            if (!inbox.Exists)
            {
                return new List<string>();
            }
            return inbox.GetFiles()
                .Where(f => Extensions.Contains(f.Extension, StringComparer.OrdinalIgnoreCase))
                .OrderBy(f => f.LastWriteTimeUtc).ThenBy(f => f.Name, StringComparer.OrdinalIgnoreCase)
                .Select(f => f.Name).ToList();
        }
    }
}
