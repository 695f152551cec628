// Replacement for the maker's ATSIICore.CapricornPaperInfo.TCapricornPaperInfo, written from this program's calls:
// the paper data the Capricorn instrument measures once per paper and is sent back with every colour bar measurement.
using System;
using System.Runtime.InteropServices;

namespace ATSIICore.CapricornPaperInfo
{
    /// <summary>
    /// Marshalled inline in the measurement command (TCapricornSolidColorbarMeasurementHeader), so
    /// the layout is sequential and packed and the arrays have fixed lengths. Two values are equal
    /// when their arrays hold the same numbers.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TCapricornPaperInfo
    {
        public const int UVCalibrationCount = 16;
        public const int NarrowbandLEDCount = 13;
        public const int ReflectanceCount = 31;

        /// <summary>The instrument's factory calibration of its UV channel.</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = UVCalibrationCount)]
        public double[] FactoryUVCalibrationData;

        /// <summary>The paper read through each of the narrowband LEDs.</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = NarrowbandLEDCount)]
        public double[] PaperNarrowbandLEDData;

        /// <summary>The paper's reflectances without UV (400-700 nm in 10 nm steps).</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = ReflectanceCount)]
        public double[] PaperUVExcludedData;

        /// <summary>The user's offset to the UV calibration.</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = UVCalibrationCount)]
        public double[] UserOffsetUVCalibrationData;

        public override bool Equals(object obj)
        {
            if (!(obj is TCapricornPaperInfo))
            {
                return false;
            }
            var other = (TCapricornPaperInfo)obj;
            return SameValues(FactoryUVCalibrationData, other.FactoryUVCalibrationData)
                   && SameValues(PaperNarrowbandLEDData, other.PaperNarrowbandLEDData)
                   && SameValues(PaperUVExcludedData, other.PaperUVExcludedData)
                   && SameValues(UserOffsetUVCalibrationData, other.UserOffsetUVCalibrationData);
        }

        public override int GetHashCode()
        {
            int hash = 17;
            foreach (double[] values in new[] { FactoryUVCalibrationData, PaperNarrowbandLEDData, PaperUVExcludedData, UserOffsetUVCalibrationData })
            {
                hash = hash * 31 + (values == null ? 0 : values.Length);
            }
            return hash;
        }

        // A missing array and an array of zeros mean the same to the instrument: both are sent as zeros.
        internal static bool SameValues(double[] a, double[] b)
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
