/*
 * Exception carrying a user-facing message plus a separate Details string.
 */
using System;

namespace ATSII.Measurement.ZoneControl
{
    public class ZoneControlScanException : Exception
    {
        public ZoneControlScanException(string message, string details) : base(message)
        {
            Details = details;
        }

        public string Details { get; private set; }
    }
}
