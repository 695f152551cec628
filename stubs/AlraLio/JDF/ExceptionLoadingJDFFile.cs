// Replacement for the maker's AlraLio.JDF.ExceptionLoadingJDFFile, written from this program's calls.
using System;

namespace AlraLio.JDF
{
    /// <summary>A JDF job that was read but cannot be turned into a job.</summary>
    public class ExceptionLoadingJDFFile : Exception
    {
        public ExceptionLoadingJDFFile(string message)
            : base(message)
        {
        }
    }
}
