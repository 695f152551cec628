// Replacement for the maker's ATSIICore.CapricornPaperInfo.IntellitraxPaperMeasurer, written from this program's calls:
// the paper measurer of the scanning instrument: it measures the paper through the program's instrument connection.
using System;
using ATSIICore.Measurement;
using ATSIICore.Measurement.Capricorn;
using ATSIICore.Util;

namespace ATSIICore.CapricornPaperInfo
{
    /// <summary>
    /// Sends the paper measurement to the scanning instrument the program connected (the one
    /// connected last) and reads the reading it answers with; throws when there is none connected
    /// or the measurement fails.
    /// </summary>
    public class IntellitraxPaperMeasurer : ICapricornPaperMeasurer
    {
        private const uint TimeoutMs = 60000;

        public CapricornPaperMeasurement MeasurePaper()
        {
            var resources = AlraLio.ATS.Localization.ResourceBundlePressTool.GetResourceBundlePressTool();
            ThreadSafeInstrument instrument = ThreadSafeInstrument.LastConnected;
            if (instrument == null || !instrument.IsConnected())
            {
                throw new InvalidOperationException(resources.GetString("MEASURE_PAPER_NOT_CONNECTED"));
            }
            var reply = new byte[System.Runtime.InteropServices.Marshal.SizeOf(typeof(TCapricornPaperMeasurement))];
            uint received = 0;
            uint status = 0;
            if (!instrument.SendAndReceive(new CapricornCommandFactory().MeasurePaper, reply, TimeoutMs, ref received, ref status, false)
                || received < reply.Length)
            {
                throw new ApplicationException(resources.GetString("PaperMeasurementFailed") + " [" + status + "]");
            }
            return new CapricornPaperMeasurement
            {
                MeasurementData = (TCapricornPaperMeasurement)AlraLio.Utility.Marshal.RawDeserializeEx(reply, typeof(TCapricornPaperMeasurement))
            };
        }

        public void CancelMeasurePaper()
        {
        }
    }
}
