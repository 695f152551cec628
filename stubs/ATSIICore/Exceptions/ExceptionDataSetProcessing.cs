// Replacement for the maker's ATSIICore.Exceptions.ExceptionDataSetProcessing, written from this program's calls.
using System;

namespace ATSIICore.Exceptions
{
    /// <summary>
    /// The stored jobs could not be read; the store was set aside and started anew.
    /// </summary>
    public class ExceptionDataSetProcessing : Exception
    {
        public ExceptionDataSetProcessing()
            : base("The stored jobs could not be read. They were set aside and a new store was started.")
        {
        }
    }
}
