// Replacement for the maker's AlraLio.JDF.JDFException, written from this program's calls.
using System;

namespace AlraLio.JDF
{
    /// <summary>A JDF file that cannot be read.</summary>
    public class JDFException : Exception
    {
        public JDFException(string message)
            : base(message)
        {
        }
    }
}
