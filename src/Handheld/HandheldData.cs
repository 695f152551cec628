// P8: the program's own type, written from this program's calls (skeleton; P8 fills it in).
using AlraLio.ColorEnumerations;

namespace Handheld
{
    /// <summary>
    /// One handheld reading: its reflectances, the calibration space they are in and the
    /// measurement conditions they were read under. (Members added by P4 for
    /// TargetColorUtility; P8 owns this type.)
    /// </summary>
    public class HandheldData
    {
        private readonly double[] m_darrRefls;

        public HandheldData(double[] darrRefls, ECalSpaceType calSpaceType,
            DeviceMeasurementCondition colorimetricMeasurementCondition, DeviceMeasurementCondition densitometricMeasurementCondition)
        {
            m_darrRefls = darrRefls;
            CalSpaceType = calSpaceType;
            ColorimetricMeasurementCondition = colorimetricMeasurementCondition;
            DensitometricMeasurementCondition = densitometricMeasurementCondition;
        }

        public ECalSpaceType CalSpaceType { get; private set; }

        public DeviceMeasurementCondition ColorimetricMeasurementCondition { get; private set; }

        public DeviceMeasurementCondition DensitometricMeasurementCondition { get; private set; }

        public double[] GetReflectanceArray()
        {
            return m_darrRefls;
        }
    }
}
