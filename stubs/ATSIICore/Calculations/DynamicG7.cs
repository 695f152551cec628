// Replacement for the maker's ATSIICore.Calculations.DynamicG7, written from this program's calls.
using System;

namespace ATSIICore.Calculations
{
    /// <summary>
    /// The G7 calculations of targets relative to the paper and the shadow actually printed
    /// ("dynamic" G7): the neutral tone curve (neutral print density against dot) running from the
    /// paper to the shadow measured, gray a*b* targets moving from the paper's a*b* to neutral with
    /// the dot, and the weighted delta L and delta Ch a tone is scored with.
    ///
    /// Neutral density here is relative to the paper: ND = -log10(Y / Y paper), Y from L*. The
    /// neutral tone curve gives a tone of dot T the share (T/100)^1.5 of the shadow's density, the
    /// shape of the G7 neutral print density curve. Weighted values count fully from 50 % on and
    /// fall linearly to half weight at the paper, so highlight tones are scored more leniently.
    /// </summary>
    public class DynamicG7
    {
        private const double NPDC_EXPONENT = 1.5;

        /// <summary>
        /// The neutral density, relative to the paper, of a tone of lightness L*.
        /// </summary>
        public virtual double GetTargetNDFromTargetLValue(double dPaperL, double dTargetL)
        {
            return -Math.Log10(LToY(dTargetL) / LToY(dPaperL));
        }

        /// <summary>
        /// The L* target of a CMY gray tone of dot iTintPercent, on the neutral tone curve from the
        /// paper to the CMY shadow measured.
        /// </summary>
        public virtual double CalculateAdjustedLValForCMY(double dPaperL, double dShadowL, int iTintPercent)
        {
            return AdjustedL(dPaperL, dShadowL, iTintPercent);
        }

        /// <summary>
        /// The L* target of a black tone of dot iTintPercent, on the neutral tone curve from the
        /// paper to the black solid measured.
        /// </summary>
        public virtual double CalculateAdjustedKLValue(double dPaperL, double dBlackL, int iTintPercent)
        {
            return AdjustedL(dPaperL, dBlackL, iTintPercent);
        }

        /// <summary>
        /// The a* (or b*) target of a CMY gray tone: the paper's value, falling to neutral as the
        /// dot grows.
        /// </summary>
        public virtual double CalculateAdjustedABValForCMY(double dPaperAB, int iTintPercent)
        {
            return dPaperAB * (1.0 - Clamp(iTintPercent) / 100.0);
        }

        public virtual double CalculateWeightedDeltaLValue(double dMeasuredL, double dTargetL, int iTintPercent)
        {
            return (dMeasuredL - dTargetL) * Weight(iTintPercent);
        }

        /// <summary>
        /// The weighted chroma difference of two a*b* pairs (which one is measured doesn't matter).
        /// </summary>
        public virtual double CalculateWeightedDeltaChValue(double dA1, double dB1, double dA2, double dB2, int iTintPercent)
        {
            double da = dA1 - dA2;
            double db = dB1 - dB2;
            return Math.Sqrt(da * da + db * db) * Weight(iTintPercent);
        }

        private static double AdjustedL(double dPaperL, double dShadowL, int iTintPercent)
        {
            double dShadowND = -Math.Log10(LToY(dShadowL) / LToY(dPaperL));
            double dND = dShadowND * Math.Pow(Clamp(iTintPercent) / 100.0, NPDC_EXPONENT);
            return YToL(LToY(dPaperL) * Math.Pow(10.0, -dND));
        }

        private static double Weight(int iTintPercent)
        {
            return 0.5 + 0.5 * Math.Min(Clamp(iTintPercent), 50.0) / 50.0;
        }

        private static double Clamp(int iTintPercent)
        {
            return Math.Max(0.0, Math.Min(100.0, iTintPercent));
        }

        /// <summary>
        /// Relative luminance (0..1) of a lightness L* (CIE 1976).
        /// </summary>
        private static double LToY(double dL)
        {
            double fy = (dL + 16.0) / 116.0;
            return fy > 6.0 / 29.0 ? fy * fy * fy : 3.0 * (6.0 / 29.0) * (6.0 / 29.0) * (fy - 4.0 / 29.0);
        }

        private static double YToL(double dY)
        {
            double f = dY > Math.Pow(6.0 / 29.0, 3) ? Math.Pow(dY, 1.0 / 3.0) : dY / (3.0 * (6.0 / 29.0) * (6.0 / 29.0)) + 4.0 / 29.0;
            return 116.0 * f - 16.0;
        }
    }
}
