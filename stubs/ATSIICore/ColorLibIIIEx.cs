// Replacement for the maker's ATSIICore.ColorLibIIIEx, written from this program's calls.
using System;
using AlraLio.ColorEnumerations;
using AlraLio.ColorMath;
using CIELABCOORD = AlraLio.ColorEnumerations.ColorStructs.CIELABCOORD;
using DENSITYSTRUCT_NS = AlraLio.ColorEnumerations.ColorStructs.DENSITYSTRUCT_NS;

namespace ATSIICore
{
    /// <summary>
    /// Colour helpers on top of the colour library: a reflectance curve for a Lab value, whether a
    /// colour is achromatic, and the density response (filter) a colour is read through.
    /// </summary>
    public static class ColorLibIIIEx
    {
        /// <summary>Below this chroma (C*ab) a colour counts as achromatic (grey, black, paper).</summary>
        private const double ACHROMATIC_CHROMA = 5.0;

        private const int NUM_WAVELENGTHS = 31;
        private const int MAX_ITERATIONS = 60;
        private const double LAB_TOLERANCE = 0.01;
        private static readonly double[] s_dBandCentres = { 450.0, 540.0, 620.0 };
        private const double BAND_WIDTH = 45.0;

        /// <summary>
        /// A smooth reflectance curve (31 values, 400-700 nm in 10 nm steps, in percent) whose
        /// Lab under the illuminant/observer is the one given. The curve is the logistic of a sum
        /// of three broad bands (blue, green, red) whose weights are found by Newton's method.
        /// </summary>
        public static double[] LabToRefl(CIELABCOORD lab, EIllumObs eIllumObs)
        {
            double[] dWeights = new double[3];
            double[] dRefls = MakeRefls(dWeights);
            for (int iIteration = 0; iIteration < MAX_ITERATIONS; iIteration++)
            {
                double[] dError = LabError(dRefls, lab, eIllumObs);
                if (Math.Abs(dError[0]) < LAB_TOLERANCE && Math.Abs(dError[1]) < LAB_TOLERANCE && Math.Abs(dError[2]) < LAB_TOLERANCE)
                {
                    break;
                }
                double[,] dJacobian = new double[3, 3];
                const double STEP = 1e-4;
                for (int j = 0; j < 3; j++)
                {
                    double[] dShifted = (double[])dWeights.Clone();
                    dShifted[j] += STEP;
                    double[] dShiftedError = LabError(MakeRefls(dShifted), lab, eIllumObs);
                    for (int i = 0; i < 3; i++)
                    {
                        dJacobian[i, j] = (dShiftedError[i] - dError[i]) / STEP;
                    }
                }
                double[] dDelta = Solve3(dJacobian, dError);
                if (dDelta == null)
                {
                    break;
                }
                // Damped steps keep the weights from overshooting into a saturated curve.
                double dMaxStep = Math.Max(Math.Abs(dDelta[0]), Math.Max(Math.Abs(dDelta[1]), Math.Abs(dDelta[2])));
                double dScale = dMaxStep > 2.0 ? 2.0 / dMaxStep : 1.0;
                for (int j = 0; j < 3; j++)
                {
                    dWeights[j] -= dDelta[j] * dScale;
                }
                dRefls = MakeRefls(dWeights);
            }
            return dRefls;
        }

        /// <summary>True when the colour has (almost) no chroma.</summary>
        public static bool IsAchromatic(ColorData colorData)
        {
            if (colorData == null || !colorData.IsLabAvailable())
            {
                return false;
            }
            CIELABCOORD lab = colorData.GetLab();
            return Math.Sqrt(lab.a * lab.a + lab.b * lab.b) < ACHROMATIC_CHROMA;
        }

        /// <summary>
        /// The response a colour is measured through: visual for an achromatic colour, else the
        /// filter (cyan, magenta or yellow response) in which the colour is most dense.
        /// </summary>
        public static EDensityResponse DetermineDensityResponse(ColorData colorData)
        {
            if (IsAchromatic(colorData))
            {
                return EDensityResponse.Visual;
            }
            DENSITYSTRUCT_NS density = colorData.GetDensity();
            if (density.c >= density.m && density.c >= density.y)
            {
                return EDensityResponse.Cyan;
            }
            if (density.m >= density.y)
            {
                return EDensityResponse.Magenta;
            }
            return EDensityResponse.Yellow;
        }

        private static double[] MakeRefls(double[] dWeights)
        {
            double[] dRefls = new double[NUM_WAVELENGTHS];
            for (int i = 0; i < NUM_WAVELENGTHS; i++)
            {
                double dWavelength = 400.0 + 10.0 * i;
                double dSum = 0;
                for (int j = 0; j < 3; j++)
                {
                    double dDistance = (dWavelength - s_dBandCentres[j]) / BAND_WIDTH;
                    dSum += dWeights[j] * Math.Exp(-0.5 * dDistance * dDistance);
                }
                dRefls[i] = 100.0 / (1.0 + Math.Exp(-dSum));
            }
            return dRefls;
        }

        private static double[] LabError(double[] dRefls, CIELABCOORD target, EIllumObs eIllumObs)
        {
            CIELABCOORD lab = ColorLib.ReflToCIELab(dRefls, eIllumObs);
            return new[] { lab.L - target.L, lab.a - target.a, lab.b - target.b };
        }

        /// <summary>Solves J x = e for 3x3 J by Cramer's rule; null when J is singular.</summary>
        private static double[] Solve3(double[,] j, double[] e)
        {
            double det = Det3(j);
            if (Math.Abs(det) < 1e-12)
            {
                return null;
            }
            double[] x = new double[3];
            for (int c = 0; c < 3; c++)
            {
                double[,] m = (double[,])j.Clone();
                for (int r = 0; r < 3; r++)
                {
                    m[r, c] = e[r];
                }
                x[c] = Det3(m) / det;
            }
            return x;
        }

        private static double Det3(double[,] m)
        {
            return m[0, 0] * (m[1, 1] * m[2, 2] - m[1, 2] * m[2, 1])
                 - m[0, 1] * (m[1, 0] * m[2, 2] - m[1, 2] * m[2, 0])
                 + m[0, 2] * (m[1, 0] * m[2, 1] - m[1, 1] * m[2, 0]);
        }
    }
}
