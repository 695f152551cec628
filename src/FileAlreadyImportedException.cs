using System;

namespace ATSII
{
    /// <summary>
    /// This exception is thrown when a file being imported already exists.
    /// </summary>
    public class FileAlreadyImportedException : System.ApplicationException
    {
        /// <summary>
        /// Only a message is taken; no inner exception can be attached.
        /// </summary>
        public FileAlreadyImportedException(string message) : base(message)
        {
        }
    }
}
