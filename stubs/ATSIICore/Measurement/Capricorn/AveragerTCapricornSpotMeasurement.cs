// Replacement for the maker's ATSIICore.Measurement.Capricorn.AveragerTCapricornSpotMeasurement, written from this
// program's calls.
using System;
using System.Collections.Generic;
using System.Reflection;
using AlraLio.ColorEnumerations;
using AlraLio.ColorEnumerations.ColorStructs;
using ATSIICore.SpotMeasurement;

namespace ATSIICore.Measurement.Capricorn
{
    /// <summary>
    /// Averages readings of one patch: each reflectance band, each density channel (channels the
    /// instrument did not report, marked -1, stay -1) and the position.
    /// </summary>
    public class AveragerTCapricornSpotMeasurement
    {
        private const double NotMeasured = -1.0;

        public virtual TCapricornSpotMeasurement AverageSpotMeasurements(List<TCapricornSpotMeasurement> readings)
        {
            if (readings == null || readings.Count == 0)
            {
                throw new ArgumentException("There are no readings to average.", "readings");
            }

            var average = new TCapricornSpotMeasurement(
                AverageArrays(readings.ConvertAll(r => r.Reflectances)),
                AverageArrays(readings.ConvertAll(r => r.PolarizedReflectances)),
                0.0);
            average.MeasuredDensity = AverageDensities(readings.ConvertAll(r => r.MeasuredDensity));
            average.MeasuredPolarizedDensity = AverageDensities(readings.ConvertAll(r => r.MeasuredPolarizedDensity));
            foreach (TCapricornSpotMeasurement reading in readings)
            {
                average.XPosMM += reading.XPosMM / readings.Count;
            }
            return average;
        }

        private static double[] AverageArrays(List<double[]> arrays)
        {
            var sum = new double[TCapricornSpotMeasurement.ReflectanceCount];
            foreach (double[] values in arrays)
            {
                for (int i = 0; values != null && i < values.Length && i < sum.Length; i++)
                {
                    sum[i] += values[i];
                }
            }
            for (int i = 0; i < sum.Length; i++)
            {
                sum[i] /= arrays.Count;
            }
            return sum;
        }

        // Every channel of the density struct is averaged on its own, so the averager does not
        // depend on how many channels the struct has.
        private static DENSITYSTRUCT AverageDensities(List<DENSITYSTRUCT> densities)
        {
            object average = new DENSITYSTRUCT();
            foreach (FieldInfo field in typeof(DENSITYSTRUCT).GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (field.FieldType != typeof(double))
                {
                    continue;
                }
                double sum = 0.0;
                int count = 0;
                foreach (DENSITYSTRUCT density in densities)
                {
                    double value = (double)field.GetValue(density);
                    if (value != NotMeasured)
                    {
                        sum += value;
                        count++;
                    }
                }
                field.SetValue(average, count == 0 ? NotMeasured : sum / count);
            }
            return (DENSITYSTRUCT)average;
        }
    }
}
