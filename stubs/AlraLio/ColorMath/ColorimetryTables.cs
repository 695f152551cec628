// Part of the replacement for the maker's AlraLio.ColorMath.ColorLib: the CIE data it computes with.
using System;
using AlraLio.ColorEnumerations;

namespace AlraLio.ColorMath
{
    /// <summary>
    /// CIE colour matching functions and illuminants sampled at 10 nm from 400 to 700 nm, the 31
    /// bands of the program's reflectance spectra, and the tristimulus weights made from them.
    /// Daylight illuminants come from the CIE daylight basis functions, illuminant A from Planck's
    /// law. The fluorescent illuminants are not held.
    /// </summary>
    internal static class ColorimetryTables
    {
        internal const int BANDS = 31;
        internal const int FIRST_WAVELENGTH = 400;
        internal const int WAVELENGTH_STEP = 10;

        // CIE 1931 2 degree standard observer.
        private static readonly double[,] s_cmf2 =
        {
            { 0.014310, 0.000396, 0.067850 }, { 0.043510, 0.001210, 0.207400 }, { 0.134380, 0.004000, 0.645600 },
            { 0.283900, 0.011600, 1.385600 }, { 0.348280, 0.023000, 1.747060 }, { 0.336200, 0.038000, 1.772110 },
            { 0.290800, 0.060000, 1.669200 }, { 0.195360, 0.090980, 1.287640 }, { 0.095640, 0.139020, 0.812950 },
            { 0.032010, 0.208020, 0.465180 }, { 0.004900, 0.323000, 0.272000 }, { 0.009300, 0.503000, 0.158200 },
            { 0.063270, 0.710000, 0.078250 }, { 0.165500, 0.862000, 0.042160 }, { 0.290400, 0.954000, 0.020300 },
            { 0.433450, 0.994950, 0.008750 }, { 0.594500, 0.995000, 0.003900 }, { 0.762100, 0.952000, 0.002100 },
            { 0.916300, 0.870000, 0.001650 }, { 1.026300, 0.757000, 0.001100 }, { 1.062200, 0.631000, 0.000800 },
            { 1.002600, 0.503000, 0.000340 }, { 0.854450, 0.381000, 0.000190 }, { 0.642400, 0.265000, 0.000050 },
            { 0.447900, 0.175000, 0.000020 }, { 0.283500, 0.107000, 0.000000 }, { 0.164900, 0.061000, 0.000000 },
            { 0.087400, 0.032000, 0.000000 }, { 0.046770, 0.017000, 0.000000 }, { 0.022700, 0.008210, 0.000000 },
            { 0.011359, 0.004102, 0.000000 },
        };

        // CIE 1964 10 degree supplementary standard observer.
        private static readonly double[,] s_cmf10 =
        {
            { 0.019110, 0.002004, 0.086011 }, { 0.084736, 0.008756, 0.389366 }, { 0.204492, 0.021391, 0.972542 },
            { 0.314679, 0.038676, 1.553480 }, { 0.383734, 0.062077, 1.967280 }, { 0.370702, 0.089456, 1.994800 },
            { 0.302273, 0.128201, 1.745370 }, { 0.195618, 0.185190, 1.317560 }, { 0.080507, 0.253589, 0.772125 },
            { 0.016172, 0.339133, 0.415254 }, { 0.003816, 0.460777, 0.218502 }, { 0.037465, 0.606741, 0.112044 },
            { 0.117749, 0.761757, 0.060709 }, { 0.236491, 0.875211, 0.030451 }, { 0.376772, 0.961988, 0.013676 },
            { 0.529826, 0.991761, 0.003988 }, { 0.705224, 0.997340, 0.000000 }, { 0.878655, 0.955552, 0.000000 },
            { 1.014160, 0.868934, 0.000000 }, { 1.118520, 0.777405, 0.000000 }, { 1.123990, 0.658341, 0.000000 },
            { 1.030480, 0.527963, 0.000000 }, { 0.856297, 0.398057, 0.000000 }, { 0.647467, 0.283493, 0.000000 },
            { 0.431567, 0.179828, 0.000000 }, { 0.268329, 0.107633, 0.000000 }, { 0.152568, 0.060281, 0.000000 },
            { 0.081261, 0.031800, 0.000000 }, { 0.040851, 0.015905, 0.000000 }, { 0.019941, 0.007749, 0.000000 },
            { 0.009577, 0.003718, 0.000000 },
        };

        // CIE daylight basis functions S0, S1, S2.
        private static readonly double[,] s_daylightBasis =
        {
            { 94.8, 43.4, -1.1 }, { 104.8, 46.3, -0.5 }, { 105.9, 43.9, -0.7 }, { 96.8, 37.1, -1.2 },
            { 113.9, 36.7, -2.6 }, { 125.6, 35.9, -2.9 }, { 125.5, 32.6, -2.8 }, { 121.3, 27.9, -2.6 },
            { 121.3, 24.3, -2.6 }, { 113.5, 20.1, -1.8 }, { 113.1, 16.2, -1.5 }, { 110.8, 13.2, -1.3 },
            { 106.5, 8.6, -1.2 }, { 108.8, 6.1, -1.0 }, { 105.3, 4.2, -0.5 }, { 104.4, 1.9, -0.3 },
            { 100.0, 0.0, 0.0 }, { 96.0, -1.6, 0.2 }, { 95.1, -3.5, 0.5 }, { 89.1, -3.5, 2.1 },
            { 90.5, -5.8, 3.2 }, { 90.3, -7.2, 4.1 }, { 88.4, -8.6, 4.7 }, { 84.0, -9.5, 5.1 },
            { 85.1, -10.9, 6.7 }, { 81.9, -10.7, 7.3 }, { 82.6, -12.0, 8.6 }, { 84.9, -14.0, 9.8 },
            { 81.3, -13.6, 10.2 }, { 71.9, -12.0, 8.3 }, { 74.3, -13.3, 9.6 },
        };

        // CIE illuminant C.
        private static readonly double[] s_illuminantC =
        {
            63.30, 80.60, 98.10, 112.40, 121.50, 124.00, 123.10, 123.80, 123.90, 120.70, 112.10, 102.30,
            96.90, 98.00, 102.10, 105.20, 105.30, 102.30, 97.80, 93.20, 89.70, 88.40, 88.10, 88.00,
            87.80, 88.20, 87.90, 86.30, 84.00, 80.20, 76.30,
        };

        private enum Illuminant { A, C, D50, D65, D75 }

        private sealed class Weights
        {
            public readonly double[] X = new double[BANDS];
            public readonly double[] Y = new double[BANDS];
            public readonly double[] Z = new double[BANDS];
            public double WhiteX;
            public double WhiteY;
            public double WhiteZ;
        }

        private static readonly object s_lock = new object();
        private static readonly Weights[,] s_weights = new Weights[5, 2];

        internal static double Wavelength(int band)
        {
            return FIRST_WAVELENGTH + band * WAVELENGTH_STEP;
        }

        /// <summary>CIE 1931 y-bar at the band (for the visual density response).</summary>
        internal static double YBar2(int band)
        {
            return s_cmf2[band, 1];
        }

        /// <summary>Relative power of illuminant A at the band.</summary>
        internal static double IlluminantA(int band)
        {
            return Planck(Wavelength(band));
        }

        /// <summary>XYZ of a reflectance spectrum (31 bands, percent) under the illuminant and
        /// observer; the perfect white has Y = 100.</summary>
        internal static void ReflToXYZ(double[] refls, EIllumObs illumObs, out double x, out double y, out double z)
        {
            CheckSpectrum(refls);
            Weights weights = GetWeights(illumObs);
            x = y = z = 0;
            for (int i = 0; i < BANDS; i++)
            {
                x += weights.X[i] * refls[i];
                y += weights.Y[i] * refls[i];
                z += weights.Z[i] * refls[i];
            }
        }

        /// <summary>XYZ of the perfect white under the illuminant and observer (Y = 100).</summary>
        internal static void WhitePoint(EIllumObs illumObs, out double x, out double y, out double z)
        {
            Weights weights = GetWeights(illumObs);
            x = weights.WhiteX;
            y = weights.WhiteY;
            z = weights.WhiteZ;
        }

        internal static void CheckSpectrum(double[] refls)
        {
            if (refls == null)
            {
                throw new ArgumentNullException("refls");
            }
            if (refls.Length < BANDS)
            {
                throw new ArgumentException(string.Format("A spectrum needs {0} values from 400 to 700 nm; this one has {1}", BANDS, refls.Length), "refls");
            }
        }

        private static Weights GetWeights(EIllumObs illumObs)
        {
            Illuminant illuminant;
            bool tenDegree;
            Decode(illumObs, out illuminant, out tenDegree);
            lock (s_lock)
            {
                Weights weights = s_weights[(int)illuminant, tenDegree ? 1 : 0];
                if (weights == null)
                {
                    weights = MakeWeights(illuminant, tenDegree);
                    s_weights[(int)illuminant, tenDegree ? 1 : 0] = weights;
                }
                return weights;
            }
        }

        /// <summary>Weights that give XYZ (white Y = 100) from reflectances in percent.</summary>
        private static Weights MakeWeights(Illuminant illuminant, bool tenDegree)
        {
            double[,] cmf = tenDegree ? s_cmf10 : s_cmf2;
            double[] power = IlluminantPower(illuminant);
            double norm = 0;
            for (int i = 0; i < BANDS; i++)
            {
                norm += power[i] * cmf[i, 1];
            }
            Weights weights = new Weights();
            for (int i = 0; i < BANDS; i++)
            {
                // Reflectance in percent, white Y = 100: the percent and the 100 cancel.
                weights.X[i] = power[i] * cmf[i, 0] / norm;
                weights.Y[i] = power[i] * cmf[i, 1] / norm;
                weights.Z[i] = power[i] * cmf[i, 2] / norm;
                weights.WhiteX += weights.X[i] * 100.0;
                weights.WhiteY += weights.Y[i] * 100.0;
                weights.WhiteZ += weights.Z[i] * 100.0;
            }
            return weights;
        }

        private static double[] IlluminantPower(Illuminant illuminant)
        {
            double[] power = new double[BANDS];
            switch (illuminant)
            {
                case Illuminant.A:
                    for (int i = 0; i < BANDS; i++)
                    {
                        power[i] = IlluminantA(i);
                    }
                    return power;
                case Illuminant.C:
                    Array.Copy(s_illuminantC, power, BANDS);
                    return power;
                case Illuminant.D50:
                    return Daylight(5003);
                case Illuminant.D75:
                    return Daylight(7504);
                default:
                    return Daylight(6504);
            }
        }

        /// <summary>CIE daylight of that correlated colour temperature from S0, S1 and S2 (M1 and
        /// M2 rounded to three decimals, as the CIE does for D50, D65 and D75).</summary>
        private static double[] Daylight(double cct)
        {
            double t = cct;
            double xD = cct <= 7000
                ? -4.6070e9 / (t * t * t) + 2.9678e6 / (t * t) + 0.09911e3 / t + 0.244063
                : -2.0064e9 / (t * t * t) + 1.9018e6 / (t * t) + 0.24748e3 / t + 0.237040;
            double yD = -3.000 * xD * xD + 2.870 * xD - 0.275;
            double m = 0.0241 + 0.2562 * xD - 0.7341 * yD;
            double m1 = Math.Round((-1.3515 - 1.7703 * xD + 5.9114 * yD) / m, 3);
            double m2 = Math.Round((0.0300 - 31.4424 * xD + 30.0717 * yD) / m, 3);
            double[] power = new double[BANDS];
            for (int i = 0; i < BANDS; i++)
            {
                power[i] = s_daylightBasis[i, 0] + m1 * s_daylightBasis[i, 1] + m2 * s_daylightBasis[i, 2];
            }
            return power;
        }

        /// <summary>CIE illuminant A: a Planckian radiator at 2856 K, 100 at 560 nm.</summary>
        private static double Planck(double wavelength)
        {
            const double c2 = 1.435e7;
            const double temperature = 2848;
            return 100.0 * Math.Pow(560.0 / wavelength, 5)
                   * (Math.Exp(c2 / (temperature * 560.0)) - 1.0) / (Math.Exp(c2 / (temperature * wavelength)) - 1.0);
        }

        private static void Decode(EIllumObs illumObs, out Illuminant illuminant, out bool tenDegree)
        {
            switch (illumObs)
            {
                case EIllumObs.D50_10:
                    illuminant = Illuminant.D50; tenDegree = true; return;
                case EIllumObs.A_2:
                case EIllumObs.eIllumObs_IllumAObsAuto:
                    illuminant = Illuminant.A; tenDegree = false; return;
                case EIllumObs.A_10:
                    illuminant = Illuminant.A; tenDegree = true; return;
                case EIllumObs.IO_C_2:
                    illuminant = Illuminant.C; tenDegree = false; return;
                case EIllumObs.IO_C_10:
                    illuminant = Illuminant.C; tenDegree = true; return;
                case EIllumObs.D65_2:
                    illuminant = Illuminant.D65; tenDegree = false; return;
                case EIllumObs.IO_D65_10:
                    illuminant = Illuminant.D65; tenDegree = true; return;
                case EIllumObs.IO_D75_2:
                    illuminant = Illuminant.D75; tenDegree = false; return;
                case EIllumObs.IO_D75_10:
                    illuminant = Illuminant.D75; tenDegree = true; return;
                case EIllumObs.IO_F2_2:
                case EIllumObs.IO_F2_10:
                case EIllumObs.IO_F7_2:
                case EIllumObs.IO_F7_10:
                case EIllumObs.IO_F11_2:
                case EIllumObs.IO_F11_10:
                case EIllumObs.IO_F12_2:
                case EIllumObs.IO_F12_10:
                    throw new NotSupportedException(string.Format("No spectral data of the fluorescent illuminant of {0}", illumObs));
                default:
                    // D50 with the 2 degree observer: the graphic arts condition (ISO 13655), and
                    // the names that stand for it.
                    illuminant = Illuminant.D50; tenDegree = false; return;
            }
        }
    }
}
