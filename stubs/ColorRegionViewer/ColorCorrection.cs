// Replacement for the maker's ColorRegionViewer.ColorCorrection, written from this program's calls.
using System;
using ATSIICore;
using AlraLio.ColorEnumerations;
using AlraLio.ColorEnumerations.ColorStructs;

namespace ColorRegionViewer
{
    /// <summary>
    /// Colours a densities-only measurement: in the channel the expected colour absorbs most, the
    /// measured density over the expected one tells how much more or less ink printed, and the
    /// expected colour is built again with that much ink.
    /// </summary>
    public class ColorCorrection : IColorCorrection
    {
        private readonly DensityToLabBuilder m_builder;

        public ColorCorrection(DensityToLabBuilder builder)
        {
            if (builder == null)
                throw new ArgumentNullException("builder");
            m_builder = builder;
        }

        public ColorData CorrectColor(ColorData expected, ColorData measured, ColorData paper, EIllumObs illumObs)
        {
            if (expected == null || measured == null || !expected.IsDensityAvailable() || !measured.IsDensityAvailable())
                return null;

            DENSITYSTRUCT_NS expectedDensity = expected.GetDensity();
            DENSITYSTRUCT_NS measuredDensity = measured.GetDensity();
            double exp = expectedDensity.v, meas = measuredDensity.v;
            if (expectedDensity.c >= exp) { exp = expectedDensity.c; meas = measuredDensity.c; }
            if (expectedDensity.m >= exp) { exp = expectedDensity.m; meas = measuredDensity.m; }
            if (expectedDensity.y >= exp) { exp = expectedDensity.y; meas = measuredDensity.y; }
            if (exp <= 1e-3)
                return expected;

            return m_builder.Build(expected, paper, Math.Max(0, meas / exp), illumObs);
        }
    }
}
