// Replacement for the maker's ATSIICore.Errors.SimpleResultErrorChecker, written from this program's calls: turns the
// outcome of a Capricorn command into the error the user is shown.
using System.Globalization;
using ATSIICore.Measurement.Capricorn;

namespace ATSIICore.Errors
{
    public class SimpleResultErrorChecker
    {
        /// <summary>What went wrong: the instrument's error text and its details.</summary>
        public class Error
        {
            public Error(string message, string details)
            {
                Message = message;
                Details = details;
            }

            public string Message { get; private set; }

            public string Details { get; private set; }
        }

        /// <summary>
        /// Null when the command succeeded. Else the status is an instrument error code, described
        /// as the program's instrument errors describe it (a cancelled measurement as such, any
        /// other code by the instrument error strings).
        /// </summary>
        public virtual Error GetError(SimpleResult result)
        {
            if (result.Success && result.StatusCode == 0)
            {
                return null;
            }
            var error = new ATSII.Errors.IntelliTraxErrorInstrument(0, 0, result.StatusCode.ToString(CultureInfo.InvariantCulture));
            return new Error(error.Description, error.Detail);
        }
    }
}
