// Replacement for the maker's ATSIICore.SpotMeasurement.TCapricornSpotMeasurement, written from this program's calls:
// one reading of the Capricorn instrument (a spot, or one sample of a solid colour bar scan).
using System;
using System.Runtime.InteropServices;
using AlraLio.ColorEnumerations;
using AlraLio.ColorEnumerations.ColorStructs;

namespace ATSIICore.SpotMeasurement
{
    /// <summary>
    /// Read and written with Marshal, so the layout is sequential and packed and the reflectance
    /// arrays have a fixed length. Two readings are equal when all their values are.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TCapricornSpotMeasurement
    {
        public const int ReflectanceCount = 31;

        /// <summary>400-700 nm in 10 nm steps, percent.</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = ReflectanceCount)]
        public double[] Reflectances;

        /// <summary>The same reading through the polarizing filter.</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = ReflectanceCount)]
        public double[] PolarizedReflectances;

        public DENSITYSTRUCT MeasuredDensity;

        public DENSITYSTRUCT MeasuredPolarizedDensity;

        /// <summary>Where along the scan the reading was taken, mm.</summary>
        public double XPosMM;

        public TCapricornSpotMeasurement(double[] reflectances, double xPosMM)
            : this(reflectances, new double[ReflectanceCount], xPosMM)
        {
        }

        public TCapricornSpotMeasurement(double[] reflectances, double[] polarizedReflectances, double xPosMM)
        {
            Reflectances = reflectances;
            PolarizedReflectances = polarizedReflectances;
            MeasuredDensity = new DENSITYSTRUCT();
            MeasuredPolarizedDensity = new DENSITYSTRUCT();
            XPosMM = xPosMM;
        }

        public override bool Equals(object obj)
        {
            if (!(obj is TCapricornSpotMeasurement))
            {
                return false;
            }
            var other = (TCapricornSpotMeasurement)obj;
            return XPosMM.Equals(other.XPosMM)
                   && MeasuredDensity.Equals(other.MeasuredDensity)
                   && MeasuredPolarizedDensity.Equals(other.MeasuredPolarizedDensity)
                   && SameValues(Reflectances, other.Reflectances)
                   && SameValues(PolarizedReflectances, other.PolarizedReflectances);
        }

        public override int GetHashCode()
        {
            return XPosMM.GetHashCode();
        }

        // A missing array reads as zeros, as it is marshalled.
        private static bool SameValues(double[] a, double[] b)
        {
            int length = Math.Max(a == null ? 0 : a.Length, b == null ? 0 : b.Length);
            for (int i = 0; i < length; i++)
            {
                double x = a != null && i < a.Length ? a[i] : 0.0;
                double y = b != null && i < b.Length ? b[i] : 0.0;
                if (!x.Equals(y))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
