// Replacement for the maker's ATSIICore.Driver.Commands.DeviceMeasurementCondition, written from this program's calls:
// the measurement conditions that ask something of the instrument's optics.
namespace ATSIICore.Driver.Commands
{
    public static class DeviceMeasurementCondition
    {
        /// <summary>No defined illuminant (M0): any optics will do.</summary>
        public const AlraLio.ColorEnumerations.DeviceMeasurementCondition NoIlluminant = AlraLio.ColorEnumerations.DeviceMeasurementCondition.M0;

        /// <summary>A defined UV content (M1): needs the Mx optics.</summary>
        public const AlraLio.ColorEnumerations.DeviceMeasurementCondition Uv = AlraLio.ColorEnumerations.DeviceMeasurementCondition.M1;

        /// <summary>UV cut (M2): needs the Mx optics or a polarizing filter.</summary>
        public const AlraLio.ColorEnumerations.DeviceMeasurementCondition M2 = AlraLio.ColorEnumerations.DeviceMeasurementCondition.M2;
    }
}
