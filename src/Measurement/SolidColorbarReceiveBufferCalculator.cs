using System;
using ATSIICore.Util;

namespace ATSII.Measurement
{
    /// <summary>
    /// Class to provide information about the size of the receive buffer required for a solid color bar.
    /// </summary>
    public class SolidColorbarReceiveBufferCalculator
    {
        private readonly IInstrumentOptions m_instrumentOptions;

        /// <summary>
        /// Applied after the sample count is multiplied by the record size, so the returned size is
        /// 1.2 times the raw need, truncated to an int.
        /// </summary>
        private const double PADDING_20_PERCENT = 1.2; // Add 20% padding, just in case.
        private const double MAXIMUM_TRACK_WIDTH_MM = 1050; // Handle tracks up to 1050 mm wide.

        protected SolidColorbarReceiveBufferCalculator()
        {
        }

        public SolidColorbarReceiveBufferCalculator(IInstrumentOptions instrumentOptions)
        {
            m_instrumentOptions = instrumentOptions;
        }

        public virtual int GetExpectedReceiveBufferSizeBytes()
        {
            double scanSpeedMMPerSecond = m_instrumentOptions.GetSolidBarScanSpeedMMPerS();
            double sampleRateSamplesPerMillisecond = m_instrumentOptions.GetSolidBarSampleRateSamplePerMS();

            // Converts samples per millisecond into a count per second, equal to 1000 times the
            // per-millisecond rate. For example, 2 samples/ms gives 2000. A rate of zero yields
            // zero measurements and an empty buffer below.
            double sampleRateInMillis = 1000 * sampleRateSamplesPerMillisecond;

            // Calculate the number of measurements to take to cover a full track of the maximum width.
            int numberMeasurementsToTakeForFullTrack = (int)Math.Ceiling(MAXIMUM_TRACK_WIDTH_MM / scanSpeedMMPerSecond * sampleRateInMillis);
            // The buffer size per sample is the marshalled size of one spot record, not the size
            // of the managed object.
            int spotMeasurementSize = System.Runtime.InteropServices.Marshal.SizeOf(typeof(ATSIICore.SpotMeasurement.TCapricornSpotMeasurement));
            // Example: 1050 mm at 100 mm/s with a factor of 2000 gives 21000 samples. A 64-byte
            // record then gives 21000 × 64 × 1.2 = 1612800 bytes.
            int bufferSizeToHandleFullTrack = (int)(numberMeasurementsToTakeForFullTrack * spotMeasurementSize * PADDING_20_PERCENT);

            return bufferSizeToHandleFullTrack;
        }
    }
}
