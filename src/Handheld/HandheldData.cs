// P8: the program's own type, written from this program's calls (skeleton; P8 fills it in).
using AlraLio.ColorEnumerations;

namespace Handheld
{
    public class HandheldData
    {
        /// <summary>
        /// The measurement condition the reading's colour was measured in.
        /// </summary>
        public DeviceMeasurementCondition ColorimetricMeasurementCondition { get; private set; }

        /// <summary>
        /// The measurement condition the reading's density was measured in.
        /// </summary>
        public DeviceMeasurementCondition DensitometricMeasurementCondition { get; private set; }
    }
}
