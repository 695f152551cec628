// Replacement for the maker's ATSIICore.ColorCert.ColorCertInbox, written from this program's calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ATSIICore.Util;

namespace ATSIICore.ColorCert
{
    /// <summary>
    /// The folder the settings name for ColorCert jobs (*.ccj) made by other programs.
    /// </summary>
    public class ColorCertInbox
    {
        private readonly IExternalJobOptions _externalJobOptions;

        public ColorCertInbox(IExternalJobOptions externalJobOptions)
        {
            _externalJobOptions = externalJobOptions;
        }

        /// <summary>
        /// For mocks only.
        /// </summary>
        protected ColorCertInbox()
        {
        }

        /// <summary>
        /// The names (without folder) of the ColorCert jobs in the inbox, oldest first.
        /// </summary>
        public virtual List<string> GetInboxFileNamesSortedByTimeStamp()
        {
            var inbox = new DirectoryInfo(_externalJobOptions.GetColorCertExternalJobDirectory());
            if (!inbox.Exists)
            {
                return new List<string>();
            }
            return inbox.GetFiles()
                .Where(f => string.Equals(f.Extension, ".ccj", StringComparison.OrdinalIgnoreCase))
                .OrderBy(f => f.LastWriteTimeUtc).ThenBy(f => f.Name, StringComparer.OrdinalIgnoreCase)
                .Select(f => f.Name).ToList();
        }
    }
}
