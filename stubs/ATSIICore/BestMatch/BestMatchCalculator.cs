// Replacement for the maker's ATSIICore.BestMatch.BestMatchCalculator, written from this program's calls.
using System;
using AlraLio.ColorEnumerations;
using AlraLio.ColorEnumerations.ColorStructs;
using ATSIICore.Util;

namespace ATSIICore.BestMatch
{
    /// <summary>
    /// Finds the film thickness at which a measured ink comes closest to its Lab target. The ink
    /// is thinned or thickened on the paper it was measured on: with the paper's reflectance Rp
    /// and the ink's R, a film k times as thick reflects Rp * (R / Rp)^k at each wavelength. The
    /// thickness giving the smallest delta E (with the job's formula) is the best match; the
    /// density correlation is how much the ink's density (at its dominant response) changes from
    /// the measured thickness to the best one.
    /// </summary>
    public class BestMatchCalculator : IBestMatchCalculator
    {
        private const double MIN_THICKNESS = 0.2;
        private const double MAX_THICKNESS = 3.0;

        private readonly ColorCalculator m_colorCalculator;
        private readonly IDeltaEParameters m_deltaEParameters;
        private readonly EIllumObs m_eIllumObs;
        private readonly EDensityStatus m_eDensityStatus;
        private readonly ECalSpaceType m_eCalSpaceType;

        public BestMatchCalculator(ColorCalculator colorCalculator, IDeltaEParameters deltaEParameters, EIllumObs eIllumObs,
            EDensityStatus eDensityStatus, ECalSpaceType eCalSpaceType)
        {
            m_colorCalculator = colorCalculator;
            m_deltaEParameters = deltaEParameters;
            m_eIllumObs = eIllumObs;
            m_eDensityStatus = eDensityStatus;
            m_eCalSpaceType = eCalSpaceType;
        }

        public virtual IBestMatchResult Calculate(ColorData paper, CIELABCOORD targetLab, ColorData inkOnPaper)
        {
            double[] paperRefls = paper.GetRefls();
            double[] inkRefls = inkOnPaper.GetRefls();

            // Coarse search over the thickness range, then golden-section refinement around the best.
            double bestK = 1.0;
            double bestDeltaE = DeltaE(paperRefls, inkRefls, 1.0, targetLab);
            for (double k = MIN_THICKNESS; k <= MAX_THICKNESS + 1e-9; k += 0.05)
            {
                double deltaE = DeltaE(paperRefls, inkRefls, k, targetLab);
                if (deltaE < bestDeltaE)
                {
                    bestDeltaE = deltaE;
                    bestK = k;
                }
            }
            double low = Math.Max(MIN_THICKNESS, bestK - 0.05);
            double high = Math.Min(MAX_THICKNESS, bestK + 0.05);
            double ratio = (Math.Sqrt(5.0) - 1.0) / 2.0;
            for (int i = 0; i < 30; i++)
            {
                double k1 = high - ratio * (high - low);
                double k2 = low + ratio * (high - low);
                if (DeltaE(paperRefls, inkRefls, k1, targetLab) < DeltaE(paperRefls, inkRefls, k2, targetLab))
                {
                    high = k2;
                }
                else
                {
                    low = k1;
                }
            }
            double refinedK = (low + high) / 2.0;
            double refinedDeltaE = DeltaE(paperRefls, inkRefls, refinedK, targetLab);
            if (refinedDeltaE < bestDeltaE)
            {
                bestDeltaE = refinedDeltaE;
                bestK = refinedK;
            }

            ColorData best = Thicken(paperRefls, inkRefls, bestK);
            DENSITYSTRUCT_NS measured = m_colorCalculator.GetDensities(inkOnPaper, paper);
            EDensityResponse response = DominantResponse(measured);
            double correlation = m_colorCalculator.GetDensity(best, paper, response) - m_colorCalculator.GetDensity(inkOnPaper, paper, response);
            return new Result(bestDeltaE, correlation);
        }

        private double DeltaE(double[] paperRefls, double[] inkRefls, double k, CIELABCOORD targetLab)
        {
            return m_colorCalculator.GetDeltaE(Thicken(paperRefls, inkRefls, k).GetLab(), targetLab, m_deltaEParameters);
        }

        private ColorData Thicken(double[] paperRefls, double[] inkRefls, double k)
        {
            var refls = new double[inkRefls.Length];
            for (int i = 0; i < refls.Length; i++)
            {
                double rp = i < paperRefls.Length && paperRefls[i] > 0.0 ? paperRefls[i] : 1.0;
                double ratio = Math.Max(1e-6, inkRefls[i] / rp);
                refls[i] = rp * Math.Pow(ratio, k);
            }
            return new ColorData(refls, m_eIllumObs, m_eDensityStatus, m_eCalSpaceType);
        }

        private static EDensityResponse DominantResponse(DENSITYSTRUCT_NS densities)
        {
            EDensityResponse response = EDensityResponse.Cyan;
            double max = densities.c;
            if (densities.m > max)
            {
                max = densities.m;
                response = EDensityResponse.Magenta;
            }
            if (densities.y > max)
            {
                max = densities.y;
                response = EDensityResponse.Yellow;
            }
            if (densities.v > max)
            {
                response = EDensityResponse.Visual;
            }
            return response;
        }

        private sealed class Result : IBestMatchResult
        {
            public Result(double bestDeltaE, double densityCorrelation)
            {
                BestDeltaE = bestDeltaE;
                DensityCorrelation = densityCorrelation;
            }

            public double BestDeltaE { get; private set; }

            public double DensityCorrelation { get; private set; }
        }
    }
}
