// Part of the replacement for the maker's Capricorn connection, written from this program's calls: the outcome of
// one command sent through ICapricornInstrumentConnectionWrapper (SimpleResultErrorChecker reads it, the callers
// read Response).
namespace ATSIICore.Measurement.Capricorn
{
    public class SimpleResult
    {
        public SimpleResult(bool success, uint statusCode, byte[] response)
        {
            Success = success;
            StatusCode = statusCode;
            Response = response ?? new byte[0];
        }

        /// <summary>False when the command could not be sent or no reply came in time.</summary>
        public bool Success { get; private set; }

        /// <summary>The status the instrument returned; 0 is success.</summary>
        public uint StatusCode { get; private set; }

        /// <summary>The reply bytes, as many as the instrument sent.</summary>
        public byte[] Response { get; private set; }
    }
}
