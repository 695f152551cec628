// Replacement for the maker's ATSIICore.Exceptions.ExceptionDataSetProcessing, written from this program's calls.
using System;

namespace ATSIICore.Exceptions
{
    /// <summary>
    /// The stored job data could not be read.
    /// </summary>
    public class ExceptionDataSetProcessing : Exception
    {
        public ExceptionDataSetProcessing(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
