// Replacement for the maker's ATSIICore.Connection.ExceptionIntelliTraxConnection, written from this program's calls.
using System;

namespace ATSIICore.Connection
{
    /// <summary>
    /// The connection to the scanning instrument could not be made or kept.
    /// </summary>
    public class ExceptionIntelliTraxConnection : Exception
    {
        private readonly string _errorDetails;

        public ExceptionIntelliTraxConnection(string errorDescription, string errorDetails)
            : base(errorDescription)
        {
            _errorDetails = errorDetails;
        }

        public string ErrorDescription
        {
            get { return Message; }
        }

        public string ErrorDetails
        {
            get { return _errorDetails; }
        }
    }
}
