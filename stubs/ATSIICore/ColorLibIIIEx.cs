// Replacement for the maker's ATSIICore.ColorLibIIIEx, written from this program's calls.
using System;
using AlraLio.ColorEnumerations;
using AlraLio.ColorMath;
using CIELABCOORD = AlraLio.ColorEnumerations.ColorStructs.CIELABCOORD;
using DENSITYSTRUCT_NS = AlraLio.ColorEnumerations.ColorStructs.DENSITYSTRUCT_NS;
using XYZCOORD = AlraLio.ColorEnumerations.ColorStructs.XYZCOORD;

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
        /// Lab under the illuminant/observer is the one given: the smoothest curve of that colour,
        /// the one whose values, taken through R = (tanh z + 1) / 2, change least from band to
        /// band (sum of (z[i+1] - z[i])^2 least, with the colour's XYZ as constraints; solved by
        /// Newton steps on the Lagrangian). Such a curve keeps the flat plateaus and single edges
        /// of printing inks, so the densities read from it are those of a plausible ink. A colour
        /// no reflectance curve can have (outside the object colours) gets the nearest curve of
        /// the simpler kind FitBernsteinCurve makes.
        /// </summary>
        public static double[] LabToRefl(CIELABCOORD lab, EIllumObs eIllumObs)
        {
            return SmoothestCurve(lab, eIllumObs) ?? FitBernsteinCurve(lab, eIllumObs);
        }

        private static double[] SmoothestCurve(CIELABCOORD lab, EIllumObs eIllumObs)
        {
            const int N = NUM_WAVELENGTHS;
            // The XYZ each band adds per unit of reflectance (0-1).
            double[,] dWeights = new double[3, N];
            for (int i = 0; i < N; i++)
            {
                double[] dUnit = new double[N];
                dUnit[i] = 100.0;
                double x, y, z;
                AlraLio.ColorMath.ColorimetryTables.ReflToXYZ(dUnit, eIllumObs, out x, out y, out z);
                dWeights[0, i] = x;
                dWeights[1, i] = y;
                dWeights[2, i] = z;
            }
            XYZCOORD xyz = ColorLib.LabToXYZ(ref lab, eIllumObs);
            double[] dTarget = { xyz.X, xyz.Y, xyz.Z };

            double[] dZ = new double[N];
            double[] dLambda = new double[3];
            for (int iIteration = 0; iIteration < MAX_ITERATIONS; iIteration++)
            {
                double[] dF = new double[N + 3];
                double[,] dJ = new double[N + 3, N + 3];
                double[] dRefl = new double[N];
                double dWorst = 0;
                for (int i = 0; i < N; i++)
                {
                    double dTanh = Math.Tanh(dZ[i]);
                    double dSech2 = 1 - dTanh * dTanh;
                    dRefl[i] = (dTanh + 1) / 2;
                    double dSlope = dSech2 / 2;
                    double dCurve = -dSech2 * dTanh;
                    double dPull = 0;
                    for (int k = 0; k < 3; k++)
                    {
                        dPull += dWeights[k, i] * dLambda[k];
                        dJ[i, N + k] = dSlope * dWeights[k, i];
                        dJ[N + k, i] = dSlope * dWeights[k, i];
                    }
                    dF[i] = (i > 0 ? 2 * (dZ[i] - dZ[i - 1]) : 0) + (i < N - 1 ? 2 * (dZ[i] - dZ[i + 1]) : 0) + dSlope * dPull;
                    dJ[i, i] = (i > 0 ? 2 : 0) + (i < N - 1 ? 2 : 0) + dCurve * dPull;
                    if (i > 0)
                    {
                        dJ[i, i - 1] = -2;
                    }
                    if (i < N - 1)
                    {
                        dJ[i, i + 1] = -2;
                    }
                    dWorst = Math.Max(dWorst, Math.Abs(dF[i]));
                }
                for (int k = 0; k < 3; k++)
                {
                    double dSum = 0;
                    for (int i = 0; i < N; i++)
                    {
                        dSum += dWeights[k, i] * dRefl[i];
                    }
                    dF[N + k] = dSum - dTarget[k];
                    dWorst = Math.Max(dWorst, Math.Abs(dF[N + k]));
                }
                if (dWorst < 1e-8)
                {
                    double[] dResult = new double[N];
                    for (int i = 0; i < N; i++)
                    {
                        dResult[i] = 100.0 * dRefl[i];
                    }
                    return dResult;
                }
                for (int i = 0; i < N + 3; i++)
                {
                    dF[i] = -dF[i];
                }
                double[] dStep = Solve(dJ, dF);
                if (dStep == null)
                {
                    return null;
                }
                for (int i = 0; i < N; i++)
                {
                    dZ[i] += dStep[i];
                    if (double.IsNaN(dZ[i]) || Math.Abs(dZ[i]) > 50)
                    {
                        return null;
                    }
                }
                for (int k = 0; k < 3; k++)
                {
                    dLambda[k] += dStep[N + k];
                }
            }
            return null;
        }

        /// <summary>
        /// A reflectance curve of the given Lab that is the logistic of a cubic Bernstein blend
        /// over the spectrum (equal weights give a flat, neutral curve). Its four weights are
        /// fitted by damped Gauss-Newton steps on the Lab error, with a small penalty on the bend
        /// between neighbouring weights so the curve stays as smooth as the colour allows; a colour
        /// out of reach gets the nearest curve found.
        /// </summary>
        private static double[] FitBernsteinCurve(CIELABCOORD lab, EIllumObs eIllumObs)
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
