// Replacement for the maker's ColorRegionViewer.DensityToLabBuilder, written from this program's calls.
using System;
using ATSIICore;
using AlraLio.ColorEnumerations;
using AlraLio.ColorEnumerations.ColorStructs;

namespace ColorRegionViewer
{
    /// <summary>
    /// Builds the colour of a patch printed with more or less ink than expected: the ink's optical
    /// density is scaled by dDensityRatio. With reflectances the ink's transmittance is raised to
    /// that power (R = Rpaper x (Rexpected/Rpaper)^ratio); otherwise L*a*b* moves from the paper
    /// towards (or past) the expected colour as the reflected light does.
    /// </summary>
    public class DensityToLabBuilder
    {
        public virtual ColorData Build(ColorData expected, ColorData paper, double dDensityRatio, EIllumObs illumObs)
        {
            if (paper != null && paper.IsReflsAvailable() && expected.IsReflsAvailable())
            {
                double[] rPaper = paper.GetRefls();
                double[] rExpected = expected.GetRefls();
                var built = new double[Math.Min(rPaper.Length, rExpected.Length)];
                for (int i = 0; i < built.Length; i++)
                {
                    double transmittance = rPaper[i] > 1e-6 ? Math.Max(rExpected[i], 1e-6) / rPaper[i] : 0;
                    built[i] = rPaper[i] * Math.Pow(transmittance, dDensityRatio);
                }
                return new ColorData(built, illumObs, expected.GetDensityStatus(), expected.GetCalibrationSpaceType());
            }

            CIELABCOORD lab = expected.GetLab();
            CIELABCOORD paperLab = paper != null && paper.IsLabAvailable() ? paper.GetLab() : new CIELABCOORD(100, 0, 0);
            // The share of the paper-to-solid distance follows the absorbed light, 1 - 10^-D.
            double expectedDensity = Math.Max(DominantDensity(expected), 1e-3);
            double factor = (1 - Math.Pow(10, -expectedDensity * dDensityRatio)) / (1 - Math.Pow(10, -expectedDensity));
            var built2 = new CIELABCOORD(paperLab.L + factor * (lab.L - paperLab.L),
                                         paperLab.a + factor * (lab.a - paperLab.a),
                                         paperLab.b + factor * (lab.b - paperLab.b));
            return new ColorData(built2, illumObs, expected.GetDensityStatus(), expected.GetCalibrationSpaceType());
        }

        /// <summary>
        /// The largest of the cyan, magenta, yellow and visual densities (the channel the ink
        /// absorbs most in).
        /// </summary>
        internal static double DominantDensity(ColorData colorData)
        {
            DENSITYSTRUCT_NS density = colorData.GetDensity();
            return Math.Max(Math.Max(density.c, density.m), Math.Max(density.y, density.v));
        }
    }
}
