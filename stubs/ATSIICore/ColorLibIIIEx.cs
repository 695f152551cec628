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

        /// <summary>
        /// A smooth reflectance curve (31 values, 400-700 nm in 10 nm steps, in percent) whose
        /// Lab under the illuminant/observer is the one given. The curve is the logistic of a cubic
        /// Bernstein blend over the spectrum (equal weights give a flat, neutral curve). Its four
        /// weights are fitted by damped Gauss-Newton steps on the Lab error, with a small penalty
        /// on the bend between neighbouring weights so the curve stays as smooth as the colour
        /// allows.
        /// </summary>
        public static double[] LabToRefl(CIELABCOORD lab, EIllumObs eIllumObs)
        {
            const int N = 4;
            const double SMOOTHING = 1e-3;
            const double STEP = 1e-4;
            double[] dWeights = new double[N];
            double[] dError = LabError(MakeRefls(dWeights), lab, eIllumObs);
            double dDamping = 1e-3;
            for (int iIteration = 0; iIteration < MAX_ITERATIONS; iIteration++)
            {
                if (Math.Abs(dError[0]) < LAB_TOLERANCE && Math.Abs(dError[1]) < LAB_TOLERANCE && Math.Abs(dError[2]) < LAB_TOLERANCE)
                {
                    break;
                }
                double[,] dJacobian = new double[3, N];
                for (int j = 0; j < N; j++)
                {
                    double[] dShifted = (double[])dWeights.Clone();
                    dShifted[j] += STEP;
                    double[] dShiftedError = LabError(MakeRefls(dShifted), lab, eIllumObs);
                    for (int i = 0; i < 3; i++)
                    {
                        dJacobian[i, j] = (dShiftedError[i] - dError[i]) / STEP;
                    }
                }
                // (JtJ + s DtD + d I) delta = Jt e + s DtD w, D the second differences of the weights
                double[,] dA = new double[N, N];
                double[] dB = new double[N];
                double[,] dDtD = SecondDifferenceGram(N);
                for (int r = 0; r < N; r++)
                {
                    for (int c = 0; c < N; c++)
                    {
                        double dSum = 0;
                        for (int i = 0; i < 3; i++)
                        {
                            dSum += dJacobian[i, r] * dJacobian[i, c];
                        }
                        dA[r, c] = dSum + SMOOTHING * dDtD[r, c] + (r == c ? dDamping : 0);
                    }
                    double dRhs = 0;
                    for (int i = 0; i < 3; i++)
                    {
                        dRhs += dJacobian[i, r] * dError[i];
                    }
                    for (int c = 0; c < N; c++)
                    {
                        dRhs += SMOOTHING * dDtD[r, c] * dWeights[c];
                    }
                    dB[r] = dRhs;
                }
                double[] dDelta = Solve(dA, dB);
                if (dDelta == null)
                {
                    break;
                }
                double[] dTrial = new double[N];
                for (int j = 0; j < N; j++)
                {
                    dTrial[j] = dWeights[j] - dDelta[j];
                }
                double[] dTrialError = LabError(MakeRefls(dTrial), lab, eIllumObs);
                if (Norm(dTrialError) < Norm(dError))
                {
                    dWeights = dTrial;
                    dError = dTrialError;
                    dDamping = Math.Max(dDamping / 3, 1e-9);
                }
                else
                {
                    dDamping *= 10;
                }
            }
            return MakeRefls(dWeights);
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

        private static double[] MakeRefls(double[] w)
        {
            double[] dRefls = new double[NUM_WAVELENGTHS];
            for (int i = 0; i < NUM_WAVELENGTHS; i++)
            {
                double t = i / (NUM_WAVELENGTHS - 1.0);
                double u = 1 - t;
                double dSum = w[0] * u * u * u + w[1] * 3 * t * u * u + w[2] * 3 * t * t * u + w[3] * t * t * t;
                dRefls[i] = 100.0 / (1.0 + Math.Exp(-dSum));
            }
            return dRefls;
        }

        private static double[] LabError(double[] dRefls, CIELABCOORD target, EIllumObs eIllumObs)
        {
            CIELABCOORD lab = ColorLib.ReflToCIELab(dRefls, eIllumObs);
            return new[] { lab.L - target.L, lab.a - target.a, lab.b - target.b };
        }

        private static double Norm(double[] v)
        {
            return v[0] * v[0] + v[1] * v[1] + v[2] * v[2];
        }

        /// <summary>DtD for D the (n-2) x n matrix of second differences.</summary>
        private static double[,] SecondDifferenceGram(int n)
        {
            double[,] g = new double[n, n];
            for (int k = 0; k + 2 < n; k++)
            {
                double[] row = new double[n];
                row[k] = 1;
                row[k + 1] = -2;
                row[k + 2] = 1;
                for (int r = 0; r < n; r++)
                {
                    for (int c = 0; c < n; c++)
                    {
                        g[r, c] += row[r] * row[c];
                    }
                }
            }
            return g;
        }

        /// <summary>Solves A x = b by Gaussian elimination with partial pivoting; null when A is singular.</summary>
        private static double[] Solve(double[,] a, double[] b)
        {
            int n = b.Length;
            double[,] m = (double[,])a.Clone();
            double[] x = (double[])b.Clone();
            for (int c = 0; c < n; c++)
            {
                int p = c;
                for (int r = c + 1; r < n; r++)
                {
                    if (Math.Abs(m[r, c]) > Math.Abs(m[p, c]))
                    {
                        p = r;
                    }
                }
                if (Math.Abs(m[p, c]) < 1e-15)
                {
                    return null;
                }
                if (p != c)
                {
                    for (int k = 0; k < n; k++)
                    {
                        double t = m[c, k];
                        m[c, k] = m[p, k];
                        m[p, k] = t;
                    }
                    double tb = x[c];
                    x[c] = x[p];
                    x[p] = tb;
                }
                for (int r = c + 1; r < n; r++)
                {
                    double f = m[r, c] / m[c, c];
                    for (int k = c; k < n; k++)
                    {
                        m[r, k] -= f * m[c, k];
                    }
                    x[r] -= f * x[c];
                }
            }
            for (int r = n - 1; r >= 0; r--)
            {
                for (int k = r + 1; k < n; k++)
                {
                    x[r] -= m[r, k] * x[k];
                }
                x[r] /= m[r, r];
            }
            return x;
        }
    }
}
