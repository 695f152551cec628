// Replacement for the maker's ATSIICore.Exceptions.MismatchedCalSpaceException, written from this program's calls.
using System;

namespace ATSIICore.Exceptions
{
    /// <summary>
    /// The handheld is calibrated to another calibration space than the system uses.
    /// </summary>
    public class MismatchedCalSpaceException : Exception
    {
        public MismatchedCalSpaceException(string message) : base(message)
        {
        }
    }
}
