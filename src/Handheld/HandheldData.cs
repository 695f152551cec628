using AlraLio.ColorEnumerations;
using AlraLio.ColorEnumerations.ColorStructs;
using AlraLio.ColorMath;

namespace Handheld
{
    /// <summary>
    /// One handheld reading: its reflectances, the density the device reads from them (the
    /// device's default density status, relative to perfect white), the calibration space they
    /// are in and the measurement conditions they were read under.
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
            if (darrRefls != null)
            {
                MeasuredDensity = ColorLib.ReflToDensities(darrRefls, null, EDensityStatus.DEFAULT);
            }
        }

        public ECalSpaceType CalSpaceType { get; private set; }

        public DeviceMeasurementCondition ColorimetricMeasurementCondition { get; private set; }

        public DeviceMeasurementCondition DensitometricMeasurementCondition { get; private set; }

        public DENSITYSTRUCT MeasuredDensity { get; private set; }

        public double[] GetReflectanceArray()
        {
            return m_darrRefls;
        }
    }
}
