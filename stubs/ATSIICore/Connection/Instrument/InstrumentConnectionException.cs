// Replacement for the maker's ATSIICore.Connection.Instrument.InstrumentConnectionException, written from this program's calls.
using System;

namespace ATSIICore.Connection.Instrument
{
    /// <summary>
    /// An instrument connection failed; Detail says why.
    /// </summary>
    public class InstrumentConnectionException : Exception
    {
        private readonly string _detail;

        public InstrumentConnectionException(string message, string detail) : base(message)
        {
            _detail = detail;
        }

        public string Detail
        {
            get { return _detail; }
        }
    }
}
