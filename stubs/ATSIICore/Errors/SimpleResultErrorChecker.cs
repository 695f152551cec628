// Replacement for the maker's ATSIICore.Errors.SimpleResultErrorChecker, written from this program's calls: turns the
// outcome of a Capricorn command into the error the user is shown.
using System.Collections.Generic;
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
        /// Null when the command succeeded. Else the status is an instrument error code, named by
        /// the program's instrument error strings.
        /// </summary>
        public virtual Error GetError(SimpleResult result)
        {
            if (result.Success && result.StatusCode == 0)
            {
                return null;
            }
            var resources = AlraLio.ATS.Localization.ResourceBundlePressTool.GetResourceBundlePressTool();
            string code = result.StatusCode.ToString(CultureInfo.InvariantCulture);
            string text;
            try
            {
                text = ATSII.ResourceBundleITraxErrors.GetResourceBundleITraxErrors().GetString(code);
            }
            catch (KeyNotFoundException)
            {
                text = string.Format(resources.GetString("No Details given for instrument error code [{0}]"), code);
            }
            return new Error(resources.GetString("Instrument Error"), text);
        }
    }
}
