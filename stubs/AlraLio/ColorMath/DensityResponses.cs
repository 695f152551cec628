// Part of the replacement for the maker's AlraLio.ColorMath.ColorLib: the densitometer responses it computes with.
using System;
using AlraLio.ColorEnumerations;

namespace AlraLio.ColorMath
{
    /// <summary>
    /// Spectral responses of the density statuses at the 31 bands (400 to 700 nm). ISO 5-3 defines
    /// them by tables this code does not hold; each filter response here is a bell curve with the
    /// peak and width of the ISO one: Status T and E broad (E's blue set lower), Status A narrower,
    /// Status I (DIN 16536) narrow band. The visual response is the CIE y-bar under illuminant A.
    /// A density is -log10 of the response-weighted reflectance relative to the paper (or to the
    /// perfect white when no paper is given).
    /// </summary>
    internal static class DensityResponses
    {
        private static readonly object s_lock = new object();
        private static double[] s_visual;

        /// <summary>Peak wavelength and width (nm) of the red, green and blue filters.</summary>
        private static void FilterShape(EDensityStatus status, EDensityResponse response, out double peak, out double width)
        {
            bool statusE = status == EDensityStatus.StatusE;
            bool statusA = status == EDensityStatus.Status_A || status == EDensityStatus.StatusAT;
            bool statusI = status == EDensityStatus.eDensityStatus_DIN16536;
            switch (response)
            {
                case EDensityResponse.Cyan:
                    peak = statusI ? 625 : statusA ? 610 : 615;
                    width = statusI ? 8 : statusA ? 15 : 22;
                    return;
                case EDensityResponse.Magenta:
                    peak = statusI ? 535 : 540;
                    width = statusI ? 8 : statusA ? 20 : 28;
                    return;
                default:
                    peak = statusI ? 430 : statusE ? 430 : 440;
                    width = statusI ? 8 : statusE ? 20 : statusA ? 22 : 28;
                    return;
            }
        }

        /// <summary>The response of the status through that filter, at each band.</summary>
        internal static double[] Response(EDensityStatus status, EDensityResponse response)
        {
            if (response == EDensityResponse.Visual)
            {
                return Visual();
            }
            double peak;
            double width;
            FilterShape(status, response, out peak, out width);
            double[] weights = new double[ColorimetryTables.BANDS];
            for (int i = 0; i < weights.Length; i++)
            {
                double offset = (ColorimetryTables.Wavelength(i) - peak) / width;
                weights[i] = Math.Exp(-0.5 * offset * offset);
            }
            return weights;
        }

        /// <summary>Density of the spectrum through the response; relative to the paper spectrum
        /// when one is given. Reflectances are in percent.</summary>
        internal static double Density(double[] refls, double[] paperRefls, double[] weights)
        {
            double sample = Weighted(refls, weights) / 100.0;
            double reference = paperRefls == null ? 1.0 : Weighted(paperRefls, weights) / 100.0;
            if (sample <= 0 || reference <= 0)
            {
                throw new ArgumentException("A reflectance spectrum without light in the filter band has no density");
            }
            return -Math.Log10(sample / reference);
        }

        private static double Weighted(double[] refls, double[] weights)
        {
            ColorimetryTables.CheckSpectrum(refls);
            double sum = 0;
            double norm = 0;
            for (int i = 0; i < weights.Length; i++)
            {
                sum += weights[i] * refls[i];
                norm += weights[i];
            }
            return sum / norm;
        }

        private static double[] Visual()
        {
            lock (s_lock)
            {
                if (s_visual == null)
                {
                    double[] weights = new double[ColorimetryTables.BANDS];
                    for (int i = 0; i < weights.Length; i++)
                    {
                        weights[i] = ColorimetryTables.YBar2(i) * ColorimetryTables.IlluminantA(i);
                    }
                    s_visual = weights;
                }
                return s_visual;
            }
        }
    }
}
