// Replacement for the maker's ATSIICore.CapricornPaperInfo.CapricornPaperMeasurer, written from this program's calls:
// measures the paper on the Capricorn instrument.
using System;
using ATSIICore.Errors;
using ATSIICore.Measurement.Capricorn;
using ATSIICore.Util;

namespace ATSIICore.CapricornPaperInfo
{
    /// <summary>
    /// Measures paper by sending the measure-paper command and waiting up to 60 seconds; an
    /// instrument error or a reply shorter than the paper measurement structure throws, else the
    /// reply is unpacked into that structure. Cancelling sends without waiting.
    /// </summary>
    public class CapricornPaperMeasurer : ICapricornPaperMeasurer
    {
        private const int TimeoutMs = 60000;

        private readonly ICapricornCommandFactory _commandFactory;
        private readonly ICapricornInstrumentConnectionWrapper _connection;
        private readonly SimpleResultErrorChecker _errorChecker;

        public CapricornPaperMeasurer(ICapricornCommandFactory commandFactory, ICapricornInstrumentConnectionWrapper connection,
            SimpleResultErrorChecker errorChecker)
        {
            _commandFactory = commandFactory;
            _connection = connection;
            _errorChecker = errorChecker;
        }

        /// <summary>Measures the paper (blocking); throws with the instrument's error when it fails.</summary>
        public CapricornPaperMeasurement MeasurePaper()
        {
            var commands = _commandFactory as CapricornCommandFactory ?? new CapricornCommandFactory();
            int size = System.Runtime.InteropServices.Marshal.SizeOf(typeof(TCapricornPaperMeasurement));
            SimpleResult result = _connection.SendAndReceive(commands.MeasurePaper, size, TimeoutMs);
            SimpleResultErrorChecker.Error error = _errorChecker.GetError(result);
            if (error != null)
            {
                throw new ApplicationException(error.Message + ": " + error.Details);
            }
            if (result.Response.Length < size)
            {
                throw new ApplicationException(AlraLio.ATS.Localization.ResourceBundlePressTool.GetResourceBundlePressTool()
                    .GetString("PaperMeasurementFailed"));
            }
            var measurement = new CapricornPaperMeasurement();
            measurement.MeasurementData = (TCapricornPaperMeasurement)AlraLio.Utility.Marshal.RawDeserializeEx(result.Response, typeof(TCapricornPaperMeasurement));
            return measurement;
        }

        public void CancelMeasurePaper()
        {
            _connection.SendAsync(_commandFactory.CancelMeasurement);
        }
    }
}
