// Replacement for the maker's ATSIICore.Database.ExceptionInvalidData, written from this program's calls:
// data that can't be used (a job's INI file, a data store file that can't be read).
using System;

namespace ATSIICore.Database
{
    public class ExceptionInvalidData : Exception
    {
        public ExceptionInvalidData(string message) : base(message)
        {
        }

        public ExceptionInvalidData(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
