// Replacement for the maker's ATSIICore.Util.ColorCalculator, written from this program's calls.
using System;
using AlraLio.ColorEnumerations;
using AlraLio.ColorEnumerations.ColorStructs;
using AlraLio.ColorMath;

namespace ATSIICore.Util
{
    /// <summary>
    /// The press-side quantities computed from measured colour: densities, dot area and dot gain,
    /// print contrast, trap, hue error and grayness (GATF), brightness, colour differences, tone
    /// value (SCTV) and grey balance range. Densities are optical densities; percentages are 0-100.
    /// </summary>
    public class ColorCalculator
    {
        #region Densities

        /// <summary>
        /// Densities of a colour, relative to the paper when the paper is known (else to the
        /// perfect white): from the reflectances when the colour has them, else from the densities
        /// it holds less those of the paper.
        /// </summary>
        public virtual DENSITYSTRUCT_NS GetDensities(ColorData colorData, ColorData paper)
        {
            if (colorData.IsReflsAvailable())
            {
                double[] paperRefls = paper != null && paper.IsReflsAvailable() ? paper.GetRefls() : null;
                DENSITYSTRUCT d = ColorLib.ReflToDensities(colorData.GetRefls(), paperRefls, colorData.GetDensityStatus());
                return new DENSITYSTRUCT_NS(d.c, d.m, d.y, d.v, d.r, d.g, d.b, d.h1, d.h2, 0, 0);
            }
            DENSITYSTRUCT_NS density = colorData.GetDensity();
            if (paper != null && paper.IsDensityAvailable())
            {
                DENSITYSTRUCT_NS p = paper.GetDensity();
                density.c -= p.c;
                density.m -= p.m;
                density.y -= p.y;
                density.v -= p.v;
            }
            return density;
        }

        /// <summary>
        /// The density of a colour through one response, relative to the paper when it is known.
        /// </summary>
        public virtual double GetDensity(ColorData colorData, ColorData paper, EDensityResponse densityResponse)
        {
            if (colorData.IsReflsAvailable())
            {
                double[] paperRefls = paper != null && paper.IsReflsAvailable() ? paper.GetRefls() : null;
                return ColorLib.ReflToDensity(colorData.GetRefls(), paperRefls, colorData.GetDensityStatus(), densityResponse);
            }
            return GetDensityForResponse(GetDensities(colorData, paper), densityResponse);
        }

        /// <summary>
        /// The density at one wavelength (nm): the log of the paper's reflectance over the colour's
        /// there (the perfect white's when the paper is not known).
        /// </summary>
        public virtual double GetDensity(ColorData colorData, ColorData paper, int wavelength)
        {
            double[] refls = colorData.GetRefls();
            int band = (int)Math.Round((wavelength - FirstWavelength) / (double)WavelengthStep);
            if (refls == null || band < 0 || band >= refls.Length)
            {
                throw new ArgumentOutOfRangeException("wavelength", wavelength,
                    "The colour has no reflectance at this wavelength.");
            }
            double white = 100.0;
            if (paper != null && paper.IsReflsAvailable())
            {
                double[] paperRefls = paper.GetRefls();
                if (band < paperRefls.Length && paperRefls[band] > 0)
                {
                    white = paperRefls[band];
                }
            }
            return Math.Log10(white / Math.Max(refls[band], MinimumReflectance));
        }

        /// <summary>
        /// The density of one response out of a set of densities: the cyan, magenta, yellow or
        /// visual density; a response named after a status reads the dominant one (the highest of
        /// cyan, magenta and yellow).
        /// </summary>
        public virtual double GetDensityForResponse(DENSITYSTRUCT_NS densities, EDensityResponse densityResponse)
        {
            return SelectDensity(densities.c, densities.m, densities.y, densities.v, densityResponse);
        }

        public virtual double GetDensityForResponse(DENSITYSTRUCT densities, EDensityResponse densityResponse)
        {
            return SelectDensity(densities.c, densities.m, densities.y, densities.v, densityResponse);
        }

        /// <summary>
        /// The density of the response that dominates a zone (see GetDensityForResponse).
        /// </summary>
        public static double GetDominantDensity(DENSITYSTRUCT_NS densities, EDensityResponse dominantResponse)
        {
            return SelectDensity(densities.c, densities.m, densities.y, densities.v, dominantResponse);
        }

        public static double GetDominantDensity(DENSITYSTRUCT densities, EDensityResponse dominantResponse)
        {
            return SelectDensity(densities.c, densities.m, densities.y, densities.v, dominantResponse);
        }

        private static double SelectDensity(double c, double m, double y, double v, EDensityResponse response)
        {
            switch (response)
            {
                case EDensityResponse.Cyan:
                    return c;
                case EDensityResponse.Magenta:
                    return m;
                case EDensityResponse.Yellow:
                    return y;
                case EDensityResponse.Visual:
                    return v;
                default:
                    return Math.Max(c, Math.Max(m, y));
            }
        }

        #endregion

        #region Tone values

        /// <summary>
        /// The dot area (%) of a tint from its density and the solid's, both less the paper's
        /// (Murray-Davies; with a compensation factor n other than 1, Yule-Nielsen).
        /// </summary>
        public virtual double GetDotArea(double solidDensity, double tintDensity, double paperDensity, double compensationFactor)
        {
            double n = compensationFactor > 0 ? compensationFactor : 1.0;
            double solid = solidDensity - paperDensity;
            double tint = tintDensity - paperDensity;
            double denominator = 1.0 - Math.Pow(10.0, -solid / n);
            if (Math.Abs(denominator) < 1e-12)
            {
                return 0.0;
            }
            return 100.0 * (1.0 - Math.Pow(10.0, -tint / n)) / denominator;
        }

        /// <summary>
        /// Dot gain: the dot area printed less the tint's nominal percentage.
        /// </summary>
        public virtual double GetDotGain(double dotArea, int tintPercentage)
        {
            return dotArea - tintPercentage;
        }

        /// <summary>
        /// Print contrast (%): how much darker the solid is than the tint, relative to the solid.
        /// </summary>
        public virtual double GetPrintContrast(double solidDensity, double tintDensity)
        {
            return solidDensity == 0 ? 0.0 : 100.0 * (solidDensity - tintDensity) / solidDensity;
        }

        /// <summary>
        /// Print contrast (%) with the paper's density taken off both densities.
        /// </summary>
        public virtual double GetPrintContrastMinusPaper(double solidDensity, double tintDensity, double paperDensity)
        {
            return GetPrintContrast(solidDensity - paperDensity, tintDensity - paperDensity);
        }

        /// <summary>
        /// Ink trap (%, Preucil): the density the second ink adds on top of the first, relative to
        /// its density on paper; all three densities are read through the second ink's filter.
        /// </summary>
        public virtual double GetTrap(double overprintDensity, double firstInkDensity, double secondInkDensity, double paperDensity)
        {
            double second = secondInkDensity - paperDensity;
            if (second == 0)
            {
                return 0.0;
            }
            return 100.0 * ((overprintDensity - paperDensity) - (firstInkDensity - paperDensity)) / second;
        }

        /// <summary>
        /// Relative tone value (SCTV, %) of a tint between paper (0) and solid (100), from the CIE
        /// lightness-like transforms of X, Y and Z.
        /// </summary>
        public virtual double CalculateCTV(CIELABCOORD solid, CIELABCOORD tint, CIELABCOORD paper)
        {
            double[] s = ToneVector(solid);
            double[] t = ToneVector(tint);
            double[] p = ToneVector(paper);
            double solidDistance = Distance(s, p);
            return solidDistance < 1e-12 ? 0.0 : 100.0 * Distance(t, p) / solidDistance;
        }

        private static double[] ToneVector(CIELABCOORD lab)
        {
            double fy = (lab.L + 16.0) / 116.0;
            return new[] { fy + lab.a / 500.0, fy, fy - lab.b / 200.0 };
        }

        private static double Distance(double[] u, double[] w)
        {
            double sum = 0;
            for (int i = 0; i < u.Length; i++)
            {
                sum += (u[i] - w[i]) * (u[i] - w[i]);
            }
            return Math.Sqrt(sum);
        }

        /// <summary>
        /// How far apart the three process inks' deviations from their grey balance targets are:
        /// the largest deviation less the smallest.
        /// </summary>
        public virtual double CalculateGrayBalanceRange(double cyan, double cyanTarget, double magenta, double magentaTarget,
            double yellow, double yellowTarget)
        {
            double dc = cyan - cyanTarget;
            double dm = magenta - magentaTarget;
            double dy = yellow - yellowTarget;
            return Math.Max(dc, Math.Max(dm, dy)) - Math.Min(dc, Math.Min(dm, dy));
        }

        #endregion

        #region Ink quality (GATF)

        /// <summary>
        /// Hue error (%): (middle - lowest) / (highest - lowest) of the ink's cyan, magenta and
        /// yellow densities less the paper's.
        /// </summary>
        public virtual double GetHueError(ColorData colorData, ColorData paper)
        {
            double low, middle, high;
            SortProcessDensities(GetDensities(colorData, paper), out low, out middle, out high);
            return high - low == 0 ? 0.0 : 100.0 * (middle - low) / (high - low);
        }

        /// <summary>
        /// Grayness (%): lowest / highest of the ink's cyan, magenta and yellow densities less the
        /// paper's.
        /// </summary>
        public virtual double GetGrayness(ColorData colorData, ColorData paper)
        {
            double low, middle, high;
            SortProcessDensities(GetDensities(colorData, paper), out low, out middle, out high);
            return high == 0 ? 0.0 : 100.0 * low / high;
        }

        private static void SortProcessDensities(DENSITYSTRUCT_NS d, out double low, out double middle, out double high)
        {
            double[] values = { d.c, d.m, d.y };
            Array.Sort(values);
            low = values[0];
            middle = values[1];
            high = values[2];
        }

        /// <summary>
        /// ISO brightness (R457, %) of a colour measured spectrally.
        /// </summary>
        public virtual double GetBrightness(ColorData colorData)
        {
            double brightness = 0;
            ColorLib.ReflToBrightness(colorData.GetRefls(), ref brightness);
            return brightness;
        }

        #endregion

        #region Colour differences

        public virtual double GetLabToDELab(ref CIELABCOORD measured, ref CIELABCOORD standard)
        {
            return ColorLib.LabToDE76(ref measured, ref standard);
        }

        public virtual double GetLabToDEab(CIELABCOORD measured, CIELABCOORD standard)
        {
            return ColorLib.LabToDE76(ref measured, ref standard);
        }

        /// <summary>
        /// ΔE94 of a measured colour against its standard, lightness weight first: the weights
        /// come in the order the job gives them (AttributeTraitFactory passes GetLDeltaECIE94, then
        /// GetCDeltaECIE94, through the trait).
        /// </summary>
        public virtual double GetLabToDE94(ref CIELABCOORD measured, ref CIELABCOORD standard, double kl, double kc)
        {
            return ColorLib.LabToDE94(ref standard, ref measured, kl, kc);
        }

        /// <summary>
        /// CIEDE2000 of a measured colour against its standard, with the weights in the order kL,
        /// kC, kH (AttributeTraitFactory passes GetKL, GetKC, GetKH through the trait).
        /// </summary>
        public virtual double GetLabToDE2000(ref CIELABCOORD measured, ref CIELABCOORD standard, double kl, double kc, double kh)
        {
            return ColorLib.LabToDE2000(ref standard, ref measured, kl, kc, kh);
        }

        /// <summary>
        /// ΔE CMC(l:c) of a measured colour against its standard.
        /// </summary>
        public virtual double GetLabToDEcmc(ref CIELABCOORD measured, ref CIELABCOORD standard, double l, double c)
        {
            return ColorLib.LabToDECMC(ref standard, ref measured, l, c);
        }

        /// <summary>
        /// The colour difference the parameters name, with their weights.
        /// </summary>
        public virtual double GetDeltaE(CIELABCOORD measured, CIELABCOORD standard, IDeltaEParameters deltaEParameters)
        {
            switch (deltaEParameters.GetDefaultDeltaECalculation())
            {
                case EDeltaECalculation.CIE1994:
                    return GetLabToDE94(ref measured, ref standard, deltaEParameters.GetLDeltaECIE94(), deltaEParameters.GetCDeltaECIE94());
                case EDeltaECalculation.CIE2000:
                    return GetLabToDE2000(ref measured, ref standard, deltaEParameters.GetKL(), deltaEParameters.GetKC(), deltaEParameters.GetKH());
                case EDeltaECalculation.DeltaECMC:
                    return GetLabToDEcmc(ref measured, ref standard, deltaEParameters.GetLDeltaECMC(), deltaEParameters.GetCDeltaECMC());
                case EDeltaECalculation.DELTA_E_CMC_1_1:
                    return GetLabToDEcmc(ref measured, ref standard, 1.0, 1.0);
                default:
                    return GetLabToDELab(ref measured, ref standard);
            }
        }

        #endregion

        private const int FirstWavelength = 400;
        private const int WavelengthStep = 10;
        private const double MinimumReflectance = 1e-6;
    }
}
