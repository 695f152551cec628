// Replacement for the maker's ColorBar.PatchUtility, written from this program's calls.
using System;
using System.Drawing;
using ATSIICore;
using ATSIICore.Inks;
using AlraLio.ColorEnumerations;
using AlraLio.ColorEnumerations.ColorStructs;
using AlraLio.ColorMath;

namespace ColorBar
{
    /// <summary>
    /// The colour a patch of a colour bar is expected to print, worked out from the job's inks and
    /// paper: each ink covers its tint percent of the paper. With reflectances, every ink filters
    /// the light in proportion to its coverage (R = Rpaper x product of (1 - a + a x Rink/Rpaper));
    /// otherwise the paper's L*a*b* moves towards each solid by its tint percent.
    /// </summary>
    public static class PatchUtility
    {
        public static ColorData GetPatchColorData(Patch patch, InkWellsInterface inkWells, ColorData paperColor,
                                                  EIllumObs illumObs, EDensityStatus densityStatus, ECalSpaceType calSpaceType)
        {
            if (patch == null)
                throw new ArgumentNullException("patch");

            int[] iInkWells = patch.GetInkwellsForPatch();
            if (iInkWells.Length == 0)
                return paperColor;

            int[] iTints = patch.GetTintsForPatch();
            var inkColors = new ColorData[iInkWells.Length];
            bool bAllRefls = paperColor != null && paperColor.IsReflsAvailable();
            for (int i = 0; i < iInkWells.Length; i++)
            {
                Ink ink = inkWells == null ? null : inkWells.GetInk(iInkWells[i]);
                if (ink == null || ink.GetInkColor() == null)
                    throw new ApplicationException(string.Format("Ink well {0} of patch {1} has no ink.", iInkWells[i], patch.PatchNumber));
                inkColors[i] = ink.GetInkColor();
                bAllRefls &= inkColors[i].IsReflsAvailable();
            }

            if (bAllRefls)
                return new ColorData(MixReflectances(paperColor.GetRefls(), inkColors, iTints), illumObs, densityStatus, calSpaceType);

            var solids = new CIELABCOORD[inkColors.Length];
            for (int i = 0; i < inkColors.Length; i++)
                solids[i] = inkColors[i].GetLab();
            CIELABCOORD paper = paperColor != null && paperColor.IsLabAvailable() ? paperColor.GetLab() : new CIELABCOORD(100, 0, 0);
            int[] tints = Array.ConvertAll(iTints, Coverage);
            return new ColorData(ColorLib.EstimateColor(solids.Length, solids, tints, ref paper), illumObs, densityStatus, calSpaceType);
        }

        /// <summary>
        /// The screen colour of the patch's expected colour.
        /// </summary>
        public static Color GetPatchColor(Patch patch, InkWellsInterface inkWells, ColorData paperColor,
                                          EIllumObs illumObs, EDensityStatus densityStatus, ECalSpaceType calSpaceType)
        {
            ColorData colorData = GetPatchColorData(patch, inkWells, paperColor, illumObs, densityStatus, calSpaceType);
            return colorData != null && colorData.IsLabAvailable() ? LabToDisplayColor(colorData.GetLab()) : Color.White;
        }

        private static int Coverage(int iTintPercent)
        {
            return iTintPercent < 0 ? 100 : Math.Min(iTintPercent, 100);
        }

        private static double[] MixReflectances(double[] paper, ColorData[] inks, int[] iTints)
        {
            var mixed = (double[])paper.Clone();
            for (int i = 0; i < inks.Length; i++)
            {
                double coverage = Coverage(iTints[i]) / 100.0;
                double[] ink = inks[i].GetRefls();
                for (int band = 0; band < mixed.Length && band < ink.Length; band++)
                {
                    double ratio = paper[band] > 1e-6 ? ink[band] / paper[band] : 0;
                    mixed[band] *= 1 - coverage + coverage * ratio;
                }
            }
            return mixed;
        }

        /// <summary>
        /// sRGB colour of a D50 L*a*b* (Bradford adaptation to D65), clipped to the screen gamut.
        /// </summary>
        internal static Color LabToDisplayColor(CIELABCOORD lab)
        {
            double fy = (lab.L + 16) / 116.0;
            double fx = fy + lab.a / 500.0;
            double fz = fy - lab.b / 200.0;
            double x = 0.96422 * InverseF(fx);
            double y = 1.00000 * InverseF(fy);
            double z = 0.82521 * InverseF(fz);

            // D50 to D65 (Bradford), then XYZ to linear sRGB.
            double x65 = 0.9555766 * x - 0.0230393 * y + 0.0631636 * z;
            double y65 = -0.0282895 * x + 1.0099416 * y + 0.0210077 * z;
            double z65 = 0.0122982 * x - 0.0204830 * y + 1.3299098 * z;
            double r = 3.2404542 * x65 - 1.5371385 * y65 - 0.4985314 * z65;
            double g = -0.9692660 * x65 + 1.8760108 * y65 + 0.0415560 * z65;
            double b = 0.0556434 * x65 - 0.2040259 * y65 + 1.0572252 * z65;
            return Color.FromArgb(ToByte(r), ToByte(g), ToByte(b));
        }

        private static double InverseF(double t)
        {
            return t > 6.0 / 29.0 ? t * t * t : 3 * (6.0 / 29.0) * (6.0 / 29.0) * (t - 4.0 / 29.0);
        }

        private static int ToByte(double linear)
        {
            linear = Math.Max(0, Math.Min(1, linear));
            double encoded = linear <= 0.0031308 ? 12.92 * linear : 1.055 * Math.Pow(linear, 1 / 2.4) - 0.055;
            return (int)Math.Round(encoded * 255);
        }
    }
}
